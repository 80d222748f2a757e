/*
 * Builds a queue snapshot of a CGenericConnection. It copies the id, state, reason, device number
 * and call-log id, and takes the last redirected and forwarded users by reference.
 */
using System.Windows;
using TWS_Constants;

namespace Telvirex.TWS.GenericClass
{
    public class CGenericQueueConnection
    {
        public string m_connectionId;
        public EConnectionState m_currentState;
        public EStateReason m_currentReason;
        public string m_deviceNumber;
        public string m_callLogId;
        public CGenericUser genericLastRedirectedUser;
        public CGenericUser genericForwardedUser;
        public CGenericUser m_Users = new CGenericUser();

        public CGenericQueueConnection()
        {
        }

        /// <summary>
        /// Requires a non-null m_Users with at least one element, because index 0 is read without a
        /// check.
        /// </summary>
        public CGenericQueueConnection(ref CGenericConnection genericConnection)
        {
            m_connectionId = genericConnection.m_connectionId;
            m_currentState = genericConnection.m_currentState;
            m_currentReason = genericConnection.m_currentReason;
            m_deviceNumber = genericConnection.m_deviceNumber;
            m_callLogId = genericConnection.m_callLogId;
            // This writes back to the source: a non-null first user replaces its m_QueueUsers.
            // Otherwise the source's earlier m_QueueUsers is kept and shared, so m_Users here may
            // be null even though the field initializer creates a CGenericUser.
            if (genericConnection.m_Users[0] != null)
                genericConnection.m_QueueUsers = genericConnection.m_Users[0];
            m_Users = genericConnection.m_QueueUsers;
            genericLastRedirectedUser = genericConnection.genericLastRedirectedUser;
            genericForwardedUser = genericConnection.genericForwardedUser;
        }
    }
}
