/*
 * Builds a supervision snapshot of a CGenericConnection. It copies the id, state, reason and
 * device number and fixes the device type to the generic phone type. Each user is rebuilt as a new
 * CGenericUser from its domain GUID, direction and raw number.
 */
using System.Windows;
using Telvirex.TWS.GenericClass;
using TWS_Constants;



namespace Telvirex.TWS.GenericClass
{
    public class CGenericConnectionSupervision
    {
        public string m_connectionId;
        public EConnectionState m_currentState;
        public EStateReason m_currentReason;
        public string m_deviceNumber;
        public EDirectoryPhoneType m_deviceType;
        /// <summary>
        /// Starts as two null slots. The copying constructor replaces the array only when the
        /// source has at least one user, so a null or empty source list leaves these two nulls.
        /// </summary>
        public CGenericUser[] m_Users = new CGenericUser[2];

        public CGenericConnectionSupervision()
        {
        }

        public CGenericConnectionSupervision(ref CGenericConnection genericConnection)
        {
            m_connectionId = genericConnection.m_connectionId;
            // An outgoing connection that is alerting is reported as dialing; any other direction
            // or state passes through unchanged.
            m_currentState = (genericConnection.m_connectionDirection == EConnectionDirection.kTypeOutgoing && genericConnection.m_currentState == EConnectionState.kStateAlerting ?
                              EConnectionState.kStateDialing:
                              genericConnection.m_currentState);
            m_currentReason = genericConnection.m_currentReason;
            m_deviceNumber = genericConnection.m_deviceNumber;
            m_deviceType = EDirectoryPhoneType.kPhoneDirGeneric;
            if (genericConnection.m_Users != null && genericConnection.m_Users.Length > 0)
            {
                m_Users = new CGenericUser[genericConnection.m_Users.Length];
                for (int i = 0; i < genericConnection.m_Users.Length; i++)
                {
                    // The new array has the source's length, and null source entries stay null in
                    // it.
                    if (genericConnection.m_Users[i] != null)
                        m_Users[i] = new CGenericUser(genericConnection.m_Users[i].DomainGuid, genericConnection.m_Users[i].m_connectionDirection, genericConnection.m_Users[i].m_rawUserNumber);
                }
            }
        }
    }
}
