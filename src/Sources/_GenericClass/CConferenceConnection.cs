/*
 * Holds the call state of one conference participant as four separate flags, each raising
 * PropertyChanged under its own name. The setters do not make the flags exclusive, so ringing,
 * communicating and waiting can all be true at once unless callers clear them.
 */
using System;
using System.Xml.Serialization;

namespace Telvirex.TWS.GenericClass
{
    public class CConferenceConnection : CConferenceBase
    {
        private Boolean _isRinging;
        private Boolean _isCommunicating;
        private Boolean _isWaiting;
        private Boolean _hangUp;

        public Boolean IsRinging
        {
            get { return _isRinging; }
            set
            {
                _isRinging = value;
                RaisePropertyChanged("IsRinging");
            }
        }

        
        /// <summary>
        /// CConferenceParticipant.CanCall reads this flag, but setting it raises only on this
        /// connection object and not on the participant.
        /// </summary>
        public Boolean IsCommunicating
        {
            get { return _isCommunicating; }
            set
            {
                _isCommunicating = value;
                RaisePropertyChanged("IsCommunicating");
            }
        }

        public Boolean IsWaiting
        {
            get { return _isWaiting; }
            set
            {
                _isWaiting = value;
                RaisePropertyChanged("IsWaiting");
            }
        }

        /// <summary>
        /// Stored like the other flags; setting it does not clear IsRinging, IsCommunicating or
        /// IsWaiting.
        /// </summary>
        public Boolean HangUp
        {
            get { return _hangUp; }
            set
            {
                _hangUp = value;
                RaisePropertyChanged("HangUp");
            }
        }

    }
}
