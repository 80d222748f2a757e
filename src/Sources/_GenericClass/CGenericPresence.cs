/*
 * Plain data record for one presence entry: its owning contact and object, busy and status
 * strings, presence type, summary, privacy flag, time window, and update and identifier strings.
 * Each property reads and writes a private field directly. The class does not derive from
 * CConferenceBase, so it raises no change notifications and does not check its values.
 */
using System;
using TWS_Constants;
using System.Xml.Serialization;

namespace Telvirex.TWS.GenericClass
{
    public class CGenericPresence
    {
        private String _guid;
        private String _contactGuid;
        private String _objectGuid;               // only user guid for now (can be another object in the future)
        private String _statusBusy;
        private String _status;                   // replace old Details
        private EPresenceType _presenceType;
        private String _summary;                  // replace old Comment
        private Boolean _isPrivate;
        private DateTime _timeStart;
        private DateTime _timeEnd;

        /// <summary>
        /// Stored as a string, not a DateTime; this class neither parses nor formats it.
        /// </summary>
        private String _updated;
        private String _uid;
        private String _userPresenceGuid;

        public String Guid { get { return _guid; } set { _guid = value; } }
        public String ContactGuid { get { return _contactGuid; } set { _contactGuid = value; } }
        public String ObjectGuid { get { return _objectGuid; } set { _objectGuid = value; } }
        public String StatusBusy { get { return _statusBusy; } set { _statusBusy = value; } }
        public String Status { get { return _status; } set { _status = value; } }
        public EPresenceType PresenceType { get { return _presenceType; } set { _presenceType = value; } }
        public String Summary { get { return _summary; } set { _summary = value; } }
        public Boolean IsPrivate { get { return _isPrivate; } set { _isPrivate = value; } }
        /// <summary>
        /// The start and end times are independent; nothing here requires TimeStart to come before
        /// TimeEnd.
        /// </summary>
        public DateTime TimeStart { get { return _timeStart; } set { _timeStart = value; } }
        public DateTime TimeEnd { get { return _timeEnd; } set { _timeEnd = value; } }

        public String Updated { get { return _updated; } set { _updated = value; } }
        public String Uid { get { return _uid; } set { _uid = value; } }
        public String UserPresenceGuid { get { return _userPresenceGuid; } set { _userPresenceGuid = value; } }
    }
}
