/*
 * Carries an agent event as four plain strings: the agent's ID, group and device, and a cause
 * text.
 */
using System.Windows;



namespace Telvirex.TWS.GenericClass
{
    public class CGenericAgentEvent
    {
        public string AgentID { get; set; }
        public string AgentGroup { get; set; }
        public string AgentDevice { get; set; }
        public string Cause { get; set; }
    }
}
