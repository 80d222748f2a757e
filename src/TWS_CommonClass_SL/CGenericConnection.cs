/*
 * Holds one call connection's state as public fields and auto-properties: the users involved,
 * call-log and connection ids, state and reason, direction, media type, domain and start and end
 * times. The supervision and queue snapshots copy selected fields from it. It implements
 * INotifyPropertyChanged, but its auto-properties raise nothing by themselves, so a change is
 * announced only where RaisePropertyChanged is called.
 */
using System;
using System.ComponentModel;
using System.Windows;
using TWS_Constants;


namespace Telvirex.TWS.GenericClass
{
    public class CGenericConnection : INotifyPropertyChanged
    {
        public CGenericUser    genericAlertingUser;
        public CGenericUser    genericCalledUser;
        public CGenericUser    genericForwardedUser;
        public CGenericUser    genericLastRedirectedUser;
        public string          m_callLogId;
        public string          m_callLogIdRoot2;
        public string          m_ccoId;
        public string          m_connectionId;
        public EStateReason    m_currentReason;
        public EMediaType      m_mediaType;
        public string          m_domainGuid;
        public string          m_domainName;
        public EEventReason    m_eventReason;
        public EConnectionState m_lastState;
        public CGenericUser    m_QueueUsers;
        public DateTime        m_timeEnd;
        public DateTime        m_timeStart;

        public DateTime m_timeStart1;

        public EConnectionState m_currentState { get; set; }
        public EConnectionDirection m_connectionDirection { get; set; }
        public string  m_deviceNumber { get; set; }
        public string m_queueGuid { get; set; }
        public string m_userGuid { get; set; }
        public CGenericUser[] m_Users { get; set; }

        public CCallAction m_callAction { get ; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the delegate to a local before the null check, so a subscriber removed on another
        /// thread between the check and the call cannot cause a null invocation; with no
        /// subscribers it does nothing.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
