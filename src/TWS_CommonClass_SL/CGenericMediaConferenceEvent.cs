/*
 * Describes one device's place in a media conference: its call state and connection state, the
 * displayed contact, session and conference ids, and whether it is the active talker and in the
 * conference. One constructor builds its own conference-type CGenericMediaDeviceEvent from a
 * CGenericCCo. The other takes an existing device event, which can override the isInConference
 * argument. Both read the connection state only from the first connection.
 */
using System.Windows;

using TWS_Constants;

namespace Telvirex.TWS.GenericClass
{
    public class CGenericMediaConferenceEvent
    {
        public CGenericMediaDeviceEvent mediaDeviceEvent { get; set; }
        public ECCoState deviceState { get; set; }
        public EConnectionState connectionState { get; set; }
        public bool isTheActiveTalker { get; set; }
        public string contact { get; set; }
        public string mediaSessionId { get; set; }
        public string conferenceId { get; set; }
        public bool isInConference { get; set; }

        /// <summary>
        /// These defaults describe no call: a null call state, no connection state, an empty
        /// contact and empty ids.
        /// </summary>
        public CGenericMediaConferenceEvent()
        {
            mediaDeviceEvent = null;
            deviceState = ECCoState.kCCoStateNull;
            connectionState = EConnectionState.kStateNone;
            isTheActiveTalker = false;
            isInConference = false;
            contact = string.Empty;
            mediaSessionId = string.Empty;
            conferenceId = "";
        }

        public CGenericMediaConferenceEvent(CGenericCCo cco, string pmediaSessionId, string pconferenceId, bool pisInConference)
        {
            // With a null cco, no device event is created, the states are set to null and none,
            // and contact stays null; the three arguments are still stored at the end.
            if (cco != null)
            {
                mediaDeviceEvent = new CGenericMediaDeviceEvent(true, EGenericMediaDeviceEventType.kEventDevConference, cco);
                if (mediaDeviceEvent._cco != null)
                {
                    CGenericCCo cc = mediaDeviceEvent._cco;
                    deviceState = cc.m_ccoState;
                    // Each level is null-checked: the connection array, the first connection, its
                    // users and the first user. A call with no connections leaves connectionState
                    // unassigned and contact null.
                    if(cc.m_Connections != null && cc.m_Connections.Length >0 && cc.m_Connections[0] != null)
                    {
                        connectionState = cc.m_Connections[0].m_currentState;
                        if (cc.m_Connections[0].m_Users != null && cc.m_Connections[0].m_Users.Length > 0 && cc.m_Connections[0].m_Users[0] != null)
                        {
                            contact = cc.m_Connections[0].m_Users[0].m_UserDisplay;
                        }
                    }
                }
                else
                {
                    deviceState = ECCoState.kCCoStateIdle;
                    connectionState = EConnectionState.kStateNone;
                }
                // True only when the created device event reports a call-control event whose
                // conference event is talking.
                if (mediaDeviceEvent._eventType == EGenericMediaDeviceEventType.kEventDevCCEvent &&
                    mediaDeviceEvent._confEvent == EGenericConferenceEvent.kConferenceCalltalking)
                {
                    isTheActiveTalker = true;
                }
                else
                {
                    isTheActiveTalker = false;
                }
            }
            else
            {
                deviceState = ECCoState.kCCoStateNull;
                connectionState = EConnectionState.kStateNone;
                isTheActiveTalker = false;
            }
            conferenceId = pconferenceId;
            mediaSessionId = pmediaSessionId;
            isInConference = pisInConference;
        }

        /// <summary>
        /// Unlike the cco constructor, this one never sets contact, so it stays null.
        /// </summary>
        public CGenericMediaConferenceEvent(CGenericMediaDeviceEvent pmediaDeviceEvent, string pmediaSessionId, string pconferenceId, bool pisInConference)
        {
            mediaDeviceEvent = pmediaDeviceEvent;
            
            if (mediaDeviceEvent != null && mediaDeviceEvent._cco != null)
            {
                CGenericCCo cc = mediaDeviceEvent._cco;
                deviceState = cc.m_ccoState;
                if (cc.m_Connections != null && cc.m_Connections.Length > 0 && cc.m_Connections[0] != null)
                {
                    connectionState = cc.m_Connections[0].m_currentState;
                }
            }
            else
            {
                deviceState = ECCoState.kCCoStateNull;
                connectionState = EConnectionState.kStateNone;
            }

            // For call-control events, the event decides membership. Added sets isInConference
            // true; talking marks the active talker and leaves isInConference false; any other
            // conference event sets it false. pisInConference is used only when the event is null
            // or not call-control. Example: a talking event with pisInConference true still gives
            // isInConference false.
            if (mediaDeviceEvent != null && mediaDeviceEvent._eventType == EGenericMediaDeviceEventType.kEventDevCCEvent)
            {
                if (mediaDeviceEvent._confEvent == EGenericConferenceEvent.kConferenceCalltalking)
                {
                    isTheActiveTalker = true;
                }
                else if (mediaDeviceEvent._confEvent == EGenericConferenceEvent.kConferenceAdded)
                {
                    isInConference = true;
                }
                else
                {
                    isInConference = false;
                }
            }
            else
            {
                isInConference = pisInConference;
            }

            conferenceId = pconferenceId;
            mediaSessionId = pmediaSessionId;
        }
    }
}
