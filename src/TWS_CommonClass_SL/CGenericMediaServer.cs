/*
 * A plain payload naming a media-server file action and the media device it concerns.
 */
using System.Windows;


namespace Telvirex.TWS.GenericClass
{
     public class CGenericMediaServerFileEvent
    {
        public string action;
        public string mediaDeviceId;
    }
}
