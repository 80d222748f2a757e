/*
 * Holds the state of one application-sharing session: whether it has started, who is sharing, the
 * router, forward-to and local network endpoints, the screen size, and the remote-control status.
 * Only the session flags, the sharer identity and the remote-control properties raise
 * PropertyChanged, through CConferenceBase.RaisePropertyChanged. The endpoint, multicast and
 * screen-size setters store their value silently. IsNotStart, IsRemoteControlBySomeone and
 * CanRemoteControl are computed on each read. The setters of their inputs raise their names too,
 * so a bound view re-reads them whenever an input changes.
 */
using System;
using System.Xml.Serialization;

namespace Telvirex.TWS.GenericClass
{
    public class CApplicationSharing : CConferenceBase
    {
        private Boolean _isStart;
        private string _sharerGuid;
        private string _sharerLastname;
        private string _sharerFirstname;
        /// <summary>
        /// Router endpoint used for the share; set directly with no notification, so a view bound
        /// to these values does not refresh when they are reassigned.
        /// </summary>
        private string _routerAddr;
        private int _routerPort;
        //Join
        private string _remoteAddr;
        private int _remotePort;
        private string _localAddr;
        private int _localPort;
        private string _screenWidth;
        private string _screenHeight;
        private bool _useMulticast;
        private bool _allowRemoteControl;
        private string _remoteControlBySomeone;
        private bool _canStart;

        /// <summary>
        /// Each assignment raises both IsStart and IsNotStart, even when the value is unchanged,
        /// because IsNotStart has no setter of its own to announce the change.
        /// </summary>
        public Boolean IsStart
        {
            get { return _isStart; }
            set
            {
                _isStart = value;
                RaisePropertyChanged("IsStart");
                RaisePropertyChanged("IsNotStart");
            }
        }

        /// <summary>
        /// Computed from IsStart on every read; it has no backing field and is not stored.
        /// </summary>
        public Boolean IsNotStart { get { return !IsStart; } }

        public string SharerGuid 
        {
            get
            {
                return _sharerGuid;
            }
            set
            {
                _sharerGuid = value;
                RaisePropertyChanged("SharerGuid");
            }
        }

        public string SharerLastname
        {
            get
            {
                return _sharerLastname;
            }
            set
            {
                _sharerLastname = value;
                RaisePropertyChanged("SharerLastname");
            }
        }

        public string SharerFirstname
        {
            get
            {
                return _sharerFirstname;
            }
            set
            {
                _sharerFirstname = value;
                RaisePropertyChanged("SharerFirstname");
            }
        }

        /// <summary>
        /// This setter and the endpoint and screen setters that follow raise no PropertyChanged,
        /// unlike the sharer and remote-control properties.
        /// </summary>
        public bool UseMulticast
        {
            get
            {
                return _useMulticast;
            }
            set
            {
                _useMulticast = value;
            }
        }

        public string LocalAddr
        {
            get
            {
                return _localAddr;
            }
            set
            {
                _localAddr = value;
            }
        }

        public int LocalPort
        {
            get
            {
                return _localPort;
            }
            set
            {
                _localPort = value;
            }
        }

        public string RouterAddr
        {
            get
            {
                return _routerAddr;
            }
            set
            {
                _routerAddr = value;
            }
        }

        public int RouterPort
        {
            get
            {
                return _routerPort;
            }
            set
            {
                _routerPort = value;
            }
        }

        /// <summary>
        /// Exposes the _remoteAddr field under the ForwardTo name; ForwardToPort does the same for
        /// _remotePort.
        /// </summary>
        public string ForwardToAddr
        {
            get
            {
                return _remoteAddr;
            }
            set
            {
                _remoteAddr = value;
            }
        }

        public int ForwardToPort
        {
            get
            {
                return _remotePort;
            }
            set
            {
                _remotePort = value;
            }
        }

        /// <summary>
        /// Width and height are kept as strings exactly as assigned; nothing here parses or checks
        /// them as numbers.
        /// </summary>
        public string ScreenWidth
        {
            get
            {
                return _screenWidth;
            }
            set
            {
                _screenWidth = value;
            }
        }

        public string ScreenHeight
        {
            get
            {
                return _screenHeight;
            }
            set
            {
                _screenHeight = value;
            }
        }

        /// <summary>
        /// Also raises CanRemoteControl and IsRemoteControlBySomeone, because CanRemoteControl
        /// reads this flag on each get.
        /// </summary>
        public bool AllowRemoteControl
        {
            set
            {
                _allowRemoteControl = value;
                RaisePropertyChanged("AllowRemoteControl");
                RaisePropertyChanged("CanRemoteControl");
                RaisePropertyChanged("IsRemoteControlBySomeone");
            }
            get
            {
                return _allowRemoteControl;
            }
        }

        /// <summary>
        /// Both derived remote-control properties read this value, so they are raised together with
        /// it on every set.
        /// </summary>
        public string RemoteControlBySomeone
        {
            get
            {
                return _remoteControlBySomeone;
            }
            set
            {
                _remoteControlBySomeone = value;
                RaisePropertyChanged("RemoteControlBySomeone");
                RaisePropertyChanged("CanRemoteControl");
                RaisePropertyChanged("IsRemoteControlBySomeone");
            }
        }

        public bool IsRemoteControlBySomeone
        {
            get
            {
                // Null and the empty string both count as nobody being in control.
                if (string.IsNullOrEmpty(RemoteControlBySomeone))
                    return false;
                return true;
            }
        }

        /// <summary>
        /// True only when control is allowed and nobody holds it; for example AllowRemoteControl
        /// true with RemoteControlBySomeone "x" gives false, and with null or "" gives true.
        /// </summary>
        public bool CanRemoteControl
        {
            get
            {
                if (AllowRemoteControl && string.IsNullOrEmpty(RemoteControlBySomeone))
                {
                    return true;
                } 
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Stored on its own and not derived from IsStart; setting one does not change or raise the
        /// other.
        /// </summary>
        public bool CanStart
        {
            set
            {
                _canStart = value;
                RaisePropertyChanged("CanStart");
            }
            get
            {
                return _canStart;
            }
        }
    }
}
