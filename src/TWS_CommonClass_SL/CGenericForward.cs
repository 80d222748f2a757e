/*
 * Wraps a single CForwardInfo as the payload of a forward event.
 */
using System.Windows;
using TWS_Database;


namespace Telvirex.TWS.GenericClass
{
    public class CGenericForwardEvent
    {
        public CForwardInfo ForwardInfo{ get; set; }
        
   }
}
