/*
 * Holds one conference chat message: the author's identity and picture, the text, a timestamp and
 * a free-form type string. Each stored property raises PropertyChanged under its own name when
 * set. DisplayDateTime is the only computed value, and it formats the timestamp on each read.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Threading;

namespace Telvirex.TWS.GenericClass
{
    public class CConferenceMessage : CConferenceBase
    {
        private String _userGuid;
        private String _displayName;
        private String _lastname;
        private String _firstname;
        private String _picture;
        private String _message;
        private DateTime _dateTime;
        private String _type;

        public String UserGuid
        {
            get { return _userGuid; }
            set
            {
                _userGuid = value;
                RaisePropertyChanged("UserGuid");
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

        public String Picture
        {
            get { return _picture; }
            set
            {
                _picture = value;
                RaisePropertyChanged("Picture");
            }
        }


        public String Message
        {
            get { return _message; }
            set
            {
                _message = value;
                RaisePropertyChanged("Message");
            }
        }

        /// <summary>
        /// Setting this raises only "DateTime"; bindings to DisplayDateTime are not notified and
        /// see the new text only when they read it again.
        /// </summary>
        public DateTime DateTime
        {
            get { return _dateTime; }
            set
            {
                _dateTime = value;
                RaisePropertyChanged("DateTime");
            }
        }

        /// <summary>
        /// Formats with the culture of the calling thread at read time, so the same message can
        /// show differently on threads with different cultures.
        /// </summary>
        public String DisplayDateTime { get { return DateTime.ToString(Thread.CurrentThread.CurrentCulture); } }

        /// <summary>
        /// Kept as a plain string; nothing in this class restricts which values it can hold.
        /// </summary>
        public String Type
        {
            get { return _type; }
            set
            {
                _type = value;
                RaisePropertyChanged("Type");
            }
        }
    }
}
