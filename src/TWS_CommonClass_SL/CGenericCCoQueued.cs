/*
 * Describes a queued call by id, state and type, holding one queue connection object created with
 * it.
 */
using System.Windows;
using TWS_Constants;

namespace Telvirex.TWS.GenericClass
{
    /// <summary>
    /// Used for call in queue
    /// </summary>
    public class CGenericQueuedCCo
    {
        public CGenericQueueConnection m_QueueConnections = new CGenericQueueConnection();
        public string m_ccoId;
        public ECCoState m_ccoState;
        public ECCoType m_ccoType;
    }
}
