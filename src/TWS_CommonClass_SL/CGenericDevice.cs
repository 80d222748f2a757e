/*
 * Describes one device: id and name, a capabilities text, PBX and protocol types, a device type
 * text, and flags for CTI support and connection.
 */
using System.Windows;
using TWS_Constants;



namespace Telvirex.TWS.GenericClass
{
    public class CGenericDeviceSet
    {
        public string deviceId;
        public string deviceName;
        public string capabilities;
        public EPbxType   pbxType;
        public EProtocol   protocolType;
        public string deviceType;
        public bool      isCTIEnabled;
        public bool      isConnected;

        public CGenericDeviceSet()
        {
        }

        /// <summary>
        /// Sets every field except isConnected, which keeps its default of false.
        /// </summary>
        public CGenericDeviceSet(string _deviceId,string _deviceName, EPbxType _pbxType, EProtocol _protocolType, string _deviceType, bool _isCTIEnabled, string _capabilities)
        {
            deviceId = _deviceId;
            deviceName =_deviceName;
            pbxType = _pbxType;
            protocolType = _protocolType;
            deviceType =_deviceType;
            isCTIEnabled = _isCTIEnabled;
            capabilities = _capabilities;
        }
    }
}
