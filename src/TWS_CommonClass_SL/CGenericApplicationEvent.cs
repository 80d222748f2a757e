/*
 * Plain data for an application event: the target application, a token GUID, a filter command, and
 * arrays of event types and user GUIDs.
 */
using System.Windows;
using TWS_Constants;

namespace Telvirex.TWS.GenericClass
{
    public class CGenericApplicationEvent
    {
        public EApplication App { get; set; }
        public string TokenGuid { get; set; }
        public EFilterEventCommand Command { get; set; }
        public EEventType[] EventTypes { get; set; }
        public string[] UserGuids { get; set; }
    }
}
