/*
 * Models a conference room as settable identity and channel-count values, plus participant,
 * message, application-sharing and media-address state. The two collections and the sharing object
 * are created on first read, so callers can add to them without a null check. Replacing any of
 * those three, or MediaIP, through a setter calls RaisePropertyChanged with the property's name.
 * The identity and channel-count properties raise no notification.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace Telvirex.TWS.GenericClass
{
    public class CConferenceRoom : CConferenceBase
    {
        private ObservableCollection<CConferenceParticipant> _allParticipants;
        private ObservableCollection<CConferenceMessage> _messages;
        private CApplicationSharing _applicationSharing;
        private string _mediaIP;
        
        public String ConferenceId { get; set; }
        public String DomainGuid { get; set; }
        public String Uri { get; set; }
        public String Name { get; set; }
        /// <summary>
        /// The channel counts are plain integers with no range check and no consistency check
        /// between the available, reserved and asked values.
        /// </summary>
        public int NumberOfAllChannelsAvailable { get; set; }
        public int NumberOfChannelsReserved { get; set; }
        public int NumberOfChannelsAsked { get; set; }
        /// <summary>
        /// Null may be assigned: the next read then creates and stores a fresh empty collection, so
        /// the getter never returns null, though the null assignment itself is still announced.
        /// </summary>
        public ObservableCollection<CConferenceParticipant> AllParticipants
        {
            get
            {
                if (_allParticipants == null)
                {
                    _allParticipants = new ObservableCollection<CConferenceParticipant>();
                }
                return _allParticipants;
            }
            set
            {
                _allParticipants = value;
                RaisePropertyChanged("AllParticipants");
            }
        }

        public ObservableCollection<CConferenceMessage> Messages
        {
            get
            {
                if (_messages == null)
                {
                    _messages = new ObservableCollection<CConferenceMessage>();
                }
                return _messages;
            }
            set
            {
                _messages = value;
                RaisePropertyChanged("Messages");
            }
        }

        public CApplicationSharing ApplicationSharing
        {
            get
            {
                if (_applicationSharing == null)
                    _applicationSharing = new CApplicationSharing();
                return _applicationSharing;
            }
            set
            {
                _applicationSharing = value;
                RaisePropertyChanged("ApplicationSharing");
            }
        }

        /// <summary>
        /// Unlike the properties above, no default is created here, so the value stays null until
        /// it is set.
        /// </summary>
        public string MediaIP
        {
            get
            {
                return _mediaIP;
            }
            set
            {
                _mediaIP = value;
                RaisePropertyChanged("MediaIP");
            }
        }
    }
}
