namespace TWS_Database
{
    // The database records that the common classes use, with only the members that the files read or set.

    public class CContact
    {
        public string DomainGuid { get; set; }
        public string Guid { get; set; }
        public string PersonGuid { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public string Company { get; set; }
    }

    public class CPresenceInfo
    {
        public string StatusBusy { get; set; }
    }

    // Used only as types.
    public class CDocument
    {
    }

    public class CForwardInfo
    {
    }

    public class CRule
    {
    }

    public class CNotification
    {
    }
}
