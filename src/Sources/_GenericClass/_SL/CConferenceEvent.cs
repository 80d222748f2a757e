/*
 * Holds one conference event as plain settable strings: the conference's identity, a type and
 * message, and the master user's guid and names.
 */
using System;

namespace Telvirex.TWS.GenericClass
{
    public class CConferenceEvent
    {
        public string ConferenceId { get; set; }
        public string Uri { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string Message { get; set; }
        public string MasterGuid { get; set; }
        public string MasterLastname { get; set; }
        public string MasterFirstname { get; set; }

    }
}
