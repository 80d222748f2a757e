/*
 * Declares a media-server event as a subclass of CGenericEvent that adds nothing, and a server
 * event that holds a single message text.
 */
using System.Windows;

namespace Telvirex.TWS.GenericClass
{
     public class CGenericMediaServerEvent : CGenericEvent
    {
        

        public CGenericMediaServerEvent()
        {
        }

    }

    public class CGenericServerEvent
    {
        public string message;
    }
}
