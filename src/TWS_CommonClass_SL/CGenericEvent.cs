/*
 * Defines the common event envelope: a type string, user and object GUIDs, an object name and a
 * creation time. It adds one reference field for each payload kind, from server messages, calls,
 * queues and supervision through RTP, sound, DTMF, presence, rules, notes and media to
 * notifications and application events. Nothing here sets these fields, so any payload the sender
 * doesn't fill stays null.
 */
using System;
using System.Windows;
using TWS_Database ;


namespace Telvirex.TWS.GenericClass
{
    public class CGenericEvent
    {
        public string           eventType;
        public string           userGuid;
        public string           objectGuid;
        public string           objectName;
        public DateTime         creationDate;
        public CGenericServerEvent genericServerEvent;
        /// <summary>
        /// Calls, queued calls and presence arrive as arrays; the other payloads are single
        /// objects.
        /// </summary>
        public CGenericCCo[] genericCallEvent;
        public CGenericQueuedCCo[] genericCallQueueEvent;
        public CGenericConnectionSupervision genericCallSupervisionEvent;
        public CGenericForwardEvent genericForwardEvent;
        public CGenericRTPEvent genericRTPEvent;
        public CGenericSoundEvent genericSoundEvent;
        public CGenericDTMFEvent genericDTMFEvent;
        public CGenericDTMFToPlay genericDTMFToPlayEvent;
        public CGenericPresence[] genericPresenceEvent;
        public CGenericMessageEvent genericMessageEvent;

        public CGenericRuleEvent genericRuleEvent;
        public CGenericNoteEvent genericNoteEvent;

        public CGenericMediaServerFileEvent genericMediaServeFileEvent;
        public CGenericMediaServerEvent genericMediaServerEvent;
        public CGenericMediaDeviceEvent genericMediaDeviceEvent;

        public CGenericMediaConferenceEvent genericMediaConferenceEvent;

        public CNotification genericNotificationEvent;
        public CGenericApplicationEvent genericApplicationEvent;



    }
}
