/*
 * One redirection rule's name and description for serialization; the constructor's description
 * argument becomes RuleDescription, and ChannelRedirectionRulesData collects these.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Hdx
{
    [DataContract]
    public class RedirectionRuleData
    {
        public RedirectionRuleData(string ruleName, string description)
        {
            RuleName = ruleName;
            RuleDescription = description;
        }

        [DataMember]
        public string RuleName { get; set; }

        [DataMember]
        public string RuleDescription { get; set; }
    }
}
