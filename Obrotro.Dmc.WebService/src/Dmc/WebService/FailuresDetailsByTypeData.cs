namespace Obrotro.Dmc.WebService
{
    using System;

    /// <summary>
    /// Data type used to supply session failures details by specific type
    /// such as AUTH, IMA and Other
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class FailuresDetailsByTypeData<T>
    {
        /// <summary>
        /// Gets or sets Site identifier
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string SiteId { get; set; }

        /// <summary>
        /// Gets or sets failure Type (InfoState/Base. enum) as DataMember and allows retrieval as string
        /// </summary>
        public T FailureType { get; set; }

        /// <summary>
        /// Gets or sets failure Type (InfoState/Base. enum) as string
        /// This is helpful for XML Serialization as they are wrapped as DataMember and needs to be converted to string
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "FailureType")]
        public string FailureTypeString
        {
            // T is meant to be an enum type. Nothing constrains it, so Enum.Parse throws
            // ArgumentException on a non-enum T.
            get { return this.FailureType.ToString(); }
            set { this.FailureType = (T)Enum.Parse(typeof(T), value); }
        }

        /// <summary>
        /// Gets or sets list of session failures DG based
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public System.Collections.ObjectModel.Collection<DeliveryGroupFailuresData> DeliveryGroupsFailuresData { get; set; }

        /// <summary>
        /// Gets or sets number of failures by mins
        /// This is used as sparkline data
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public System.Collections.ObjectModel.Collection<DateNumberData> NumberOfFailuresByMinute { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FailuresDetailsByTypeData{T}" /> class
        /// </summary>
        public FailuresDetailsByTypeData()
        {
        }
    }
}
