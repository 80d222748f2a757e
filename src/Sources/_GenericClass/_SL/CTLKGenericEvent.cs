/*
 * Event envelopes that share the type, user and object fields of an abstract base. Each subclass
 * adds one payload, either a CCo array, a supervision object, a presence array or a DTMF object.
 */
namespace Telvirex.TWS.GenericClass
{
    public abstract class CTLKGenericEvent
    {
        public string eventType;
        public string userGuid;
        public string objectGuid;
        public string objectName;

        /// <summary>
        /// Protected so that only the subclasses below can create instances; the fields stay null
        /// until a caller sets them.
        /// </summary>
        protected CTLKGenericEvent()
        {
        }
    }

    public class CTLKCallEvent : CTLKGenericEvent
    {
        public CGenericCCo[] genericCCOs;

        public CTLKCallEvent() : base()
        {
        }
    }

    public class CTLKConnectionSupervisionEvent : CTLKGenericEvent
    {
        public CGenericConnectionSupervision genericConnectionSupervision;

        public CTLKConnectionSupervisionEvent() : base()
        {
        }
    }

    public class CTLKPresenceEvent : CTLKGenericEvent
    {
        /// <summary>
        /// May hold several presence entries in one event; it is null until assigned.
        /// </summary>
        public CGenericPresence[] genericPresences;

        public CTLKPresenceEvent() : base()
        {
        }
    }

    public class CTLKGenericDTMFEvent : CTLKGenericEvent
    {
        public CGenericDTMFEvent genericDTMF;

        public CTLKGenericDTMFEvent() : base()
        {
        }
    }
}
