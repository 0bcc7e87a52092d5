using System;
using System.Runtime.Serialization;
using Obrotro.Dmc.Connector.Broker;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class ServerIssueData
    {

        public ServerIssueData(){}

        /// <summary>
        /// Copies one hypervisor alert into the flat shape sent to the console.
        /// </summary>
        public ServerIssueData(HypervisorAlert alert)
        {
            this.ServerName = alert.HostingServerName;
            // The epoch is built with DateTimeKind.Unspecified, so the subtraction assumes TimeUtc
            // is already UTC.
            DateTime epoch = new DateTime(1970, 1, 1);
            // Gives milliseconds since the Unix epoch, e.g. 1970-01-01 00:00:01 gives 1000. The
            // cast truncates any fraction.
            this.Timestamp = (long) alert.TimeUtc.Subtract(epoch).TotalMilliseconds;

            // The cast truncates partial minutes, e.g. a 90-second period gives 1.
            this.TriggerPeriodMinutes = (int) alert.TriggerPeriod.TotalMinutes;

            double alertLevel = alert.TriggerLevel;

            // Only CPU and memory levels arrive as fractions, so they are scaled to percent, e.g.
            // 0.85 becomes 85. Other metrics pass through unscaled.
            if(alert.Metric == AlertMetric.Cpu || alert.Metric == AlertMetric.Memory)
            {
                alertLevel = alertLevel*100;
            }
            // The cast truncates toward zero, e.g. 85.9 becomes 85.
            this.TriggerValue = (int) alertLevel; 

            // Only Critical severity maps to Critical, and every other severity maps to Bad.
            this.Status =  ConvertToHypervisorStatus(alert.Severity); 
        }

        /// <summary>
        /// Workaround: default Json.Net serializer doesn't give a reference equivalent to Enum.Parse()
        /// </summary>
        [DataMember(Name = "Status")]
        public string StatusString
        {
            get
            {
                return this.Status.ToString();
            }

            set
            {
                this.Status = (HypervisorStatus) Enum.Parse(typeof(HypervisorStatus), value);
            }
        }

        /// <summary>
        /// Time in milliseconds since Unix Epoch. get/set used internally by pub/sub infrastructure 
        /// </summary>
        public long Timestamp { get; set;}

        [DataMember]
        public string ServerName { get; set;}

        [DataMember]
        public int TriggerValue { get; set;}
        
        [DataMember]
        public int TriggerPeriodMinutes { get; set;}

        public HypervisorStatus Status { get; set;}  



        /// <summary>
        /// This mapping only ever produces Critical or Bad, which IsHigherPriority relies on.
        /// </summary>
        private static HypervisorStatus ConvertToHypervisorStatus(AlertSeverity severity)
        {
            if(severity == AlertSeverity.Red)
            {
                return HypervisorStatus.Critical;
            }
            return HypervisorStatus.Bad;
        }

        /// <summary>
        /// Returns true if this issue should replace other. A null other always loses, Critical
        /// beats Bad, and with equal status the newer Timestamp wins. Bad against Critical, or
        /// equal timestamps, gives false.
        /// </summary>
        public bool IsHigherPriority(ServerIssueData other)
        {
            bool isHigherPriority = false;

            if (other == null)
            {
                isHigherPriority = true;
            }
            else if ((this.Status == HypervisorStatus.Critical) && (other.Status == HypervisorStatus.Bad))
            {
                isHigherPriority = true;
            }
            else if ((this.Status == other.Status) && (this.Timestamp > other.Timestamp))
            {
                isHigherPriority = true;
            }
 
            return isHigherPriority;
        }
    }



    /// <summary>
    /// Health of one site, combining hypervisor and broker statuses. The constructor stores the
    /// given collections without copying them.
    /// </summary>
    [DataContract]
    public class SiteInfrastructureData
    {
        public SiteInfrastructureData() { }

        public SiteInfrastructureData(string siteId, System.Collections.ObjectModel.Collection<HypervisorStatusData> hypervisorStatusList, System.Collections.ObjectModel.Collection<BrokerStatusData> brokerStatusList)
        {
            this.SiteId = siteId;
            this.HypervisorStatuses = hypervisorStatusList;
            this.BrokerStatuses = brokerStatusList;
        }

        /// <summary>
        /// Identifier of the site to which these statistics belong
        /// </summary>
        [DataMember]
        public string SiteId { get; set; }

        /// <summary>
        /// The list of critical hypervisor issues
        /// </summary>
        [DataMember]
        public System.Collections.ObjectModel.Collection<HypervisorStatusData> HypervisorStatuses { get; set; }

        /// <summary>
        /// The list of bad broker and agent statuses
        /// </summary>
        [DataMember]
        public System.Collections.ObjectModel.Collection<BrokerStatusData> BrokerStatuses { get; set; }

    }

    /// <summary>
    /// One page of results. Offset is where Items starts and TotalLength is the size of the whole
    /// result set.
    /// </summary>
    [DataContract]
    public class PagingResult<T>
    {
        [DataMember]
        public int Offset { get; set; }

        [DataMember]
        public string SiteId { get; set; }

        [DataMember]
        public int TotalLength { get; set; }

        [DataMember]
        public System.Collections.ObjectModel.Collection<T> Items { get; set; }

        /// <summary>
        /// Initializes a new instance of the PagingResult class
        /// </summary>
        public PagingResult()
        {
        }
    }

    [DataContract]
    public class LicenseData 
    {
        public LicenseData(){}

        [DataMember]
        public int TotalNumberOfLicenses { get; set; }

        [DataMember]
        public int NumberOfLicensesInUse { get; set; }
    }


    [DataContract]
    public class PoliciesData
    {
        public PoliciesData() { }

        public PoliciesData(string sessionId, string siteId,Wmi.ObrotroPolicyData obrotroPolicyData)
        {
            this.SessionId = sessionId;
            // A null or empty siteId leaves SiteId null rather than empty.
            if (!string.IsNullOrEmpty(siteId))
                this.SiteId = siteId;
            // Policies is always non-null after this constructor, even when obrotroPolicyData is
            // null.
            this.Policies = new System.Collections.ObjectModel.Collection<string>();

            // User policies are added before computer policies, and duplicates are kept.
            if (obrotroPolicyData != null)
            {
                if (obrotroPolicyData.UserPolicies != null)
                {
                    foreach (string userPolicy in obrotroPolicyData.UserPolicies)
                    {
                        Policies.Add(userPolicy);
                    }
                }

                if (obrotroPolicyData.ComputerPolicies != null)
                {
                    foreach (string computerPolicy in obrotroPolicyData.ComputerPolicies)
                    {
                        Policies.Add(computerPolicy);
                    }
                }
            }
        }      

        [DataMember]
        public string SiteId { get; set; }

        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public System.Collections.ObjectModel.Collection<string> Policies { get; set; }
    }

    [DataContract]
    public class SearchCriterion<T>
    {
        public T Field { get; set; }

        /// <summary>
        /// Workaround: default Json.Net serializer doesn't give a reference equivalent to Enum.Parse()
        /// </summary>
        [DataMember(Name = "Field")]
        public string FieldString
        {
            get
            {
                return this.Field.ToString();
            }

            set
            {
                // T must be an enum type, or Enum.Parse throws ArgumentException. A name that does
                // not match also throws.
                this.Field = (T)Enum.Parse(typeof(T), value);
            }
        }

        public FieldComparisonType ComparisonType { get; set; }

        /// <summary>
        /// Workaround: default Json.Net serializer doesn't give a reference equivalent to Enum.Parse()
        /// </summary>
        [DataMember(Name = "ComparisonType")]
        public string ComparisonTypeString
        {
            get
            {
                return this.ComparisonType.ToString();
            }

            set
            {
                this.ComparisonType = (FieldComparisonType)Enum.Parse(typeof(FieldComparisonType), value);
            }
        }

        [DataMember]
        public string Value { get; set; }
    }


    #region VirtualApplicationData

    /// <summary>
    /// Data for an IMA or a Hosted Central application
    /// </summary>
    [DataContract]
    public class VirtualApplicationData
    {
        public VirtualApplicationData(){}
        /// <summary>
        /// Does not keep siteId, which is used only to build IconUrl.
        /// </summary>
        public VirtualApplicationData(string siteId, string name, int iconId)
        {
            this.Name = name;
            this.SetIconUrl(siteId, iconId);
        }

        public void SetIconUrl(string siteId, int iconId)
        {
            // Neither siteId nor any other part of the URL is escaped, e.g. iconId 5 and site "s1"
            // give "/Director/IconService.aspx?iconId=5&siteId=s1".
            this.IconUrl = "/Director/IconService.aspx?iconId=" + iconId + "&siteId=" + siteId;
        }

        /// <summary>
        /// URL of application Icon
        /// </summary>       
        [DataMember]
        public string IconUrl { get; set; }

        [DataMember]
        public string Name { get; set; }
    }

    /// <summary>
    /// Data for all XenApp versions applications
    /// </summary>
    /// <remarks>
    /// Note that this class is meant to replace <see cref="VirtualApplicationData"/>, but is used only with XenApp 6.5
    /// and XenApp 7.x yet (for Hypervisor case), since XenApp 6.0 (IMA case) uses VirtualApplicationData only.
    /// </remarks>
    [DataContract(Name = "VirtualApplicationData")]
    public class XAApplicationData
    {
        /// <summary>
        /// BrowserName has no DataMember, so it is never serialized.
        /// </summary>
        public string BrowserName {get; set;}

        // [DataContract(Name)] is not enough, since JsonConvert.SerializeObject() works with default DataContractAttribute name.
        [DataMember(Name = "Name")]
        public string DisplayName {get; set;}

        [DataMember]
        public string IconUrl { get; set; }
    }


    #endregion
}
