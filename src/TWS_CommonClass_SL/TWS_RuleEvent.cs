/*
 * Defines rule event payloads. SRuleState is a value snapshot of one rule's id, name, forward
 * number and activation state. CGenericRuleEvent groups, for one user, the rule states, the rules
 * to add and the GUIDs of rules to delete, plus an UpdateAll flag.
 */
using System.Collections.Generic;
using TWS_Database;
using TWS_Constants;

namespace Telvirex.TWS.GenericClass
{
    public struct SRuleState
    {
        public string RuleGuid;
        public string Name;
        public string ForwardNunber;
        public ERuleActivationState ActivationState;

        public SRuleState(string ruleGuid, string name, string forwardNunber, ERuleActivationState activationState)
        {
            RuleGuid = ruleGuid;
            Name = name;
            ForwardNunber = forwardNunber;
            ActivationState = activationState;
        }
    }

    public class CGenericRuleEvent
    {
        public string UserGuid { get; set; }
        public bool UpdateAll { get; set; }

        /// <summary>
        /// None of the lists is created here, so each stays null until assigned.
        /// </summary>
        public List<SRuleState> RuleStates { get; set; }
        public List<CRule> RulesToAdd { get; set; }
        public List<string> RuleGuidsToDelete { get; set; }
    }
}
