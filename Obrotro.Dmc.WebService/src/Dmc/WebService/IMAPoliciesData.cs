/*
 * Collects the policy names applied to one farm session into a single serializable list, tagged
 * with farm and session ids.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using Obrotro.Dmc.WebService.Wmi;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class IMAPoliciesData
    {
        public IMAPoliciesData()
        {
        }

        public IMAPoliciesData(string farmId, string sessionId, ObrotroPolicyData policyData)
        {
            FarmId = farmId;
            SessionId = sessionId;
            // Computer policies come first, then user policies. A null list on either side is
            // skipped, so both null gives an empty collection rather than null. Names appearing in
            // both lists are kept twice.
            var list = new List<string>();
            if (policyData.ComputerPolicies != null)
            {
                list.AddRange(policyData.ComputerPolicies);
            }
            if (policyData.UserPolicies != null)
            {
                list.AddRange(policyData.UserPolicies);
            }
            Policies = new Collection<string>(list);
        }

        [DataMember]
        public string FarmId { get; set; }

        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public Collection<string> Policies { get; set; }
    }
}
