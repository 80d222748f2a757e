/*
 * Two small DTMF carriers, each with a success flag and an event string. CGenericDTMFEvent wraps
 * them in properties and CGenericDTMFToPlay exposes public fields; in both, the string starts
 * empty rather than null.
 */
using System.Windows;
using Telvirex.TWS.GenericClass;

using TWS_Constants;

namespace Telvirex.TWS.GenericClass
{
   public class CGenericDTMFEvent
   {
       public bool success
       {
           get { return _success; }
           set { _success = value; }
       }

       public string dtmfEvent
       {
           get { return _dtmfEvent; }
           set { _dtmfEvent = value; }
       }


       private bool _success ;
       private string _dtmfEvent = string.Empty;
   }


   public class CGenericDTMFToPlay
   {
       public bool success;
       public string dtmfEvent = string.Empty; 
   }
}
