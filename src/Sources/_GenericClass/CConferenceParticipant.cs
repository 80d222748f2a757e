/*
 * Models one conference participant: their identity and contact details, presence, call
 * connection, application-sharing state, per-media authorization flags, media state, and
 * connection identifiers. Most setters raise PropertyChanged through CConferenceBase. PresenceTWS
 * and IsConnected also raise the computed CanInvite and CanCall, because those getters read them.
 * Connection is created on first read, so callers never get null from it; ApplicationSharing and
 * PhoneNumbers stay null until they are assigned. IsMyself, CanInvite and CanCall carry XmlIgnore,
 * so XmlSerializer leaves them out.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.ComponentModel;
using TWS_Database;

namespace Telvirex.TWS.GenericClass
{
    public class CConferenceParticipant : CConferenceBase
    {
        private String _Guid;
        private String _domainGuid;
        private String _channelSessionId;
        private String _personGuid;
        private String _lastname;
        private String _firstname;
        private String _company;
        private String _picture;
        private String _phoneNumber;
        private ObservableCollection<String> _phoneNumbers;
        private CPresenceInfo _presenceTWS;
        private CConferenceConnection _connection;
        private CApplicationSharing _applicationSharing;
        private Boolean _isUser;
        private Boolean _isMaster;
        private Boolean _isAuthorizedChat;
        private Boolean _isAuthorizedVideo;
        private Boolean _isAuthorizedAudio;
        private Boolean _isAuthorizedApplicationSharing;
        private Boolean _isChat;
        private Boolean _isVideo;
        private Boolean _isMute;
        private Boolean _isConnected;
        private Boolean _isMyself;
        /// <summary>
        /// Starts at -1 rather than the int default of 0, so a participant with no RTMP connection
        /// assigned reads as -1.
        /// </summary>
        private int _rtmpConnectionId = -1;
        private string _genericConnectionId;
        private String _automateNumber;
        private String _ip;
        private String _displayName;
        private Boolean _isDeleted;
        private String _displayNameChange;

        public String Guid
        {
            get { return _Guid; }
            set
            {
                _Guid = value;
                RaisePropertyChanged("Guid");
            }
        }

        public String DomainGuid
        {
            get { return _domainGuid; }
            set
            {
                _domainGuid = value;
                RaisePropertyChanged("DomainGuid");
            }
        }

        public String ChannelSessionId
        {
            get { return _channelSessionId; }
            set
            {
                _channelSessionId = value;
                RaisePropertyChanged("ChannelSessionId");
            }
        }

        public String PersonGuid
        {
            get { return _personGuid; }
            set
            {
                _personGuid = value;
                RaisePropertyChanged("PersonGuid");
            }
        }

        public String Lastname
        {
            get { return _lastname; }
            set
            {
                _lastname = value;
                RaisePropertyChanged("Lastname");
            }
        }

        public String Firstname
        {
            get { return _firstname; }
            set
            {
                _firstname = value;
                RaisePropertyChanged("Firstname");
            }
        }

        public String DisplayName
        {
            get { return _displayName; }
            set
            {
                _displayName = value;
                RaisePropertyChanged("DisplayName");
            }
        }

        public String DisplayNameChange
        {
            get { return _displayNameChange; }
            set
            {
                _displayNameChange = value;
                RaisePropertyChanged("DisplayNameChange");
            }
        }

        public String Company
        {
            get { return _company; }
            set
            {
                _company = value;
                RaisePropertyChanged("Company");
            }
        }


        public String Picture
        {
            get { return _picture; }
            set
            {
                _picture = value;
                RaisePropertyChanged("Picture");
            }
        }

        /// <summary>
        /// Single number kept apart from PhoneNumbers; setting either one does not update the
        /// other.
        /// </summary>
        public String PhoneNumber
        {
            get { return _phoneNumber; }
            set
            {
                _phoneNumber = value;
                RaisePropertyChanged("PhoneNumber");
            }
        }

        /// <summary>
        /// Null until assigned; this class never creates the collection.
        /// </summary>
        public ObservableCollection<String> PhoneNumbers
        {
            get { return _phoneNumbers; }
            set
            {
                _phoneNumbers = value;
                RaisePropertyChanged("PhoneNumbers");
            }
        }

        /// <summary>
        /// Also raises CanInvite and CanCall, since CanInvite reads PresenceTWS.StatusBusy and
        /// CanCall depends on CanInvite.
        /// </summary>
        public CPresenceInfo PresenceTWS
        {
            get { return _presenceTWS; }
            set
            {
                _presenceTWS = value;
                RaisePropertyChanged("PresenceTWS");
                RaisePropertyChanged("CanInvite");
                RaisePropertyChanged("CanCall");
            }
        }

        /// <summary>
        /// The getter creates an empty connection when the field is null, so assigning null only
        /// resets it and the next read returns a new instance.
        /// </summary>
        public CConferenceConnection Connection
        {
            get
            {
                if (_connection == null)
                {
                    _connection = new CConferenceConnection();
                }
                return _connection;
            }
            set
            {
                _connection = value;
                RaisePropertyChanged("Connection");
            }
        }

        /// <summary>
        /// Unlike Connection, this has no lazy creation and returns null until set.
        /// </summary>
        public CApplicationSharing ApplicationSharing
        {
            get { return _applicationSharing; }
            set
            {
                _applicationSharing = value;
                RaisePropertyChanged("ApplicationSharing");
            }
        }

        public Boolean IsUser
        {
            get { return _isUser; }
            set
            {
                _isUser = value;
                RaisePropertyChanged("IsUser");
            }
        }

        public Boolean IsMaster
        {
            get { return _isMaster; }
            set
            {
                _isMaster = value;
                RaisePropertyChanged("IsMaster");
            }
        }

        public Boolean IsAuthorizedChat
        {
            get { return _isAuthorizedChat; }
            set
            {
                _isAuthorizedChat = value;
                RaisePropertyChanged("IsAuthorizedChat");
            }
        }

        public Boolean IsAuthorizedVideo
        {
            get { return _isAuthorizedVideo; }
            set
            {
                _isAuthorizedVideo = value;
                RaisePropertyChanged("IsAuthorizedVideo");
            }
        }

        public Boolean IsAuthorizedAudio
        {
            get { return _isAuthorizedAudio; }
            set
            {
                _isAuthorizedAudio = value;
                RaisePropertyChanged("IsAuthorizedAudio");
                RaisePropertyChanged("Mute");
            }
        }

        public Boolean IsAuthorizedApplicationSharing
        {
            get { return _isAuthorizedApplicationSharing; }
            set
            {
                _isAuthorizedApplicationSharing = value;
                RaisePropertyChanged("IsAuthorizedApplicationSharing");
            }
        }
        
        public Boolean IsChat
        {
            get { return _isChat; }
            set
            {
                _isChat = value;
                RaisePropertyChanged("IsChat");
            }
        }

        public Boolean IsVideo
        {
            get { return _isVideo; }
            set
            {
                _isVideo = value;
                RaisePropertyChanged("IsVideo");
            }
        }

        public Boolean IsMute
        {
            get { return _isMute; }
            set
            {
                _isMute = value;
                RaisePropertyChanged("IsMute");                                
            }
        }

        /// <summary>
        /// Raises CanInvite and CanCall as well, because both getters test IsConnected.
        /// </summary>
        public Boolean IsConnected
        {
            get { return _isConnected; }
            set
            {
                _isConnected = value;
                RaisePropertyChanged("IsConnected");
                RaisePropertyChanged("CanInvite");
                RaisePropertyChanged("CanCall");
            }
        }

        public int RtmpConnectionId
        {
            get
            {
                return _rtmpConnectionId;
            }
            set
            {
                _rtmpConnectionId = value;
                RaisePropertyChanged("RtmpConnectionId");
            }
        }

        /// <summary>
        /// XmlIgnore keeps this local-only flag out of XmlSerializer output, so a deserialized
        /// participant always starts with false.
        /// </summary>
        [XmlIgnore]
        public Boolean IsMyself
        {
            get { return _isMyself; }
            set
            {
                _isMyself = value;
                RaisePropertyChanged("IsMyself");
            }
        }


        /// <summary>
        /// The setter raises no PropertyChanged, unlike most properties of this class.
        /// </summary>
        public string GenericConnectionId
        {
            get
            {
                return _genericConnectionId;
            }
            set
            {
                _genericConnectionId = value;
            }
        }

        public String AutomateNumber
        {
            get { return _automateNumber; }
            set
            {
                _automateNumber = value;
                RaisePropertyChanged("AutomateNumber");
            }
        }

        public String Ip
        {
            get { return _ip; }
            set
            {
                _ip = value;
                RaisePropertyChanged("Ip");
            }
        }
        /// <summary>
        /// True only for a user with presence information who is not connected and whose StatusBusy
        /// is not exactly "OFFLINE". The comparison is case-sensitive, so "offline" or a null
        /// StatusBusy still allows the invite.
        /// </summary>
        [XmlIgnore]
        public Boolean CanInvite
        {
            get
            {
                if (IsUser && PresenceTWS != null && PresenceTWS.StatusBusy != "OFFLINE" &&  !IsConnected)
                {
                    return true;
                }
                return false;
            }
        }
        [XmlIgnore]
        public Boolean CanCall
        {
            get
            {
                // True when connected, or when an invite is not possible. For example, an
                // unconnected user who is "ONLINE" can be invited, so CanCall is false; an
                // unconnected non-user cannot be invited, so it passes this test.
                if (IsConnected || !CanInvite)
                {
                    // Reading Connection here creates an empty connection if none exists; a new
                    // connection is not communicating, so the result is then true.
                    if (!Connection.IsCommunicating)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public Boolean IsDeleted
        {
            get { return _isDeleted; }
            set
            {
                _isDeleted = value;
                RaisePropertyChanged("IsDeleted");
            }
        }
        
    }
}
