/*
 * Serializes a channel's RedirectionRuleData list as RedirectionRules; the property has a private
 * setter, so within this class only the constructor assigns it.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Hdx
{
    [DataContract]
    public class ChannelRedirectionRulesData
    {
        public ChannelRedirectionRulesData(Collection<RedirectionRuleData> rules)
        {
            RedirectionRules = rules;
        }

        [DataMember]
        public Collection<RedirectionRuleData> RedirectionRules { get; private set; }
    }
}
