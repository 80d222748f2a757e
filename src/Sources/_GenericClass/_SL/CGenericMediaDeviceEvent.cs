/*
 * Carries one event from a media device, such as a DTMF digit, a call-state change, a voice-record
 * result, PABX channel counts, a conference event or an error. Each constructor sets the event
 * type and fills only the properties for that kind of event; the others keep their default values.
 * Consumers should switch on _eventType before reading the other fields.
 */
using TWS_Constants;

namespace Telvirex.TWS.GenericClass
{
    public class CGenericMediaDeviceEvent
    {
        public bool _success { get; set; }
        public EGenericMediaDeviceEventType _eventType { get; set; }
        public ECCoState _deviceState { get; set; }
        public EConnectionState _connectionState { get; set; }
        public CGenericCCo _cco { get; set; }
        public EGenericVoiceEvent _voiceEvent { get; set; }
        public string _fileName { get; set; }
        public int _recordDuration { get; set; }
        public string _dtmfEvent { get; set; }
        public EGenericConferenceEvent _confEvent { get; set; }
        public bool _isConferencePrivate { get; set; }
        public string _device { get; set; }
        public string _conferenceId { get; set; }


        public int _numberOfFreeChannels { get; set; }
        public int _numberOfReservedChannels { get; set; }
        public int _numberOfAllChannels { get; set; }


        /// <summary>
        /// Only a DTMF event stores the digit string; for any other type, pdtmfEvent is ignored and
        /// _dtmfEvent stays null.
        /// </summary>
        public CGenericMediaDeviceEvent(bool psuccess, EGenericMediaDeviceEventType peventType, string pdtmfEvent)
        {
            _numberOfFreeChannels=0;
            _success = psuccess;
            _eventType = peventType;

            switch (_eventType)
            {
                case EGenericMediaDeviceEventType.DTMF:
                    _dtmfEvent = pdtmfEvent;
                    break;
            }
        }

        // constructor for CCO event having two participants (answered, release, failed, updated call)
        public CGenericMediaDeviceEvent(bool psuccess, EGenericMediaDeviceEventType peventType, CGenericCCo pcco)
        {
            _numberOfFreeChannels=0;

            _success = psuccess;
            _eventType = peventType;

            _cco = pcco;
            // Copies the device state and the first connection's state into the event, so handlers
            // can read them without walking the CCo.
            if (_cco != null)
            {
                // copy CCo param in event (useful to computer less)
                _deviceState = _cco.m_ccoState;

                // If the connection array is null, empty, or its first entry is null,
                // _connectionState keeps the enum's default value instead of kStateNone.
                if (_cco.m_Connections != null && _cco.m_Connections.Length > 0 && _cco.m_Connections[0] != null)
                {
                    _connectionState = _cco.m_Connections[0].m_currentState;
                }
            }
            else
            {
                _deviceState = ECCoState.kCCoStateNull;
                _connectionState = EConnectionState.kStateNone;
            }
        }



       /// <summary>
       /// Always a successful VOICE_RECORD event; the outcome itself is carried in pvoiceEvent, and
       /// the file name defaults to "".
       /// </summary>
       public CGenericMediaDeviceEvent(EGenericVoiceEvent pvoiceEvent,
                                      string pfileName=""
                                      )
        {
            _numberOfFreeChannels=0;

            _success = true;
            _eventType = EGenericMediaDeviceEventType.VOICE_RECORD;
            _voiceEvent = pvoiceEvent;
            _fileName = pfileName;
        }

        /// <summary>
        /// The parameters come in the order reserved, free, all, which differs from the order of
        /// the fields they fill.
        /// </summary>
        public CGenericMediaDeviceEvent(int numberOfChannelReserved, int numberOfFreeChannels, int numberOfAllChannel)
        {
            _numberOfFreeChannels = numberOfFreeChannels;
            _numberOfReservedChannels = numberOfChannelReserved;
            _numberOfAllChannels = numberOfAllChannel;

            _success = true;
            _eventType = EGenericMediaDeviceEventType.PABX_INFO;
            
        }

        /// <summary>
        /// The conference is public unless the caller passes true for the last argument.
        /// </summary>
        public CGenericMediaDeviceEvent(EGenericConferenceEvent pconfEvent, string conferenceId, bool isConferenceIdPrivate = false)
        {
            _numberOfFreeChannels= 0;

            _success = true;
            _eventType = EGenericMediaDeviceEventType.CONFERENCE;
            _confEvent = pconfEvent;
            _conferenceId = conferenceId;
            _isConferencePrivate = isConferenceIdPrivate;
            
        }

        /// <summary>
        /// The parameterless form builds a failed ERROR event and marks the voice outcome as
        /// RECORD_ERROR.
        /// </summary>
        public CGenericMediaDeviceEvent()
        {
            _numberOfFreeChannels=0;

            _success = false;
            _eventType = EGenericMediaDeviceEventType.ERROR;
            _voiceEvent = EGenericVoiceEvent.RECORD_ERROR;
        }
     }
}
