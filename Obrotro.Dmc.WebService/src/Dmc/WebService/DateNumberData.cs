namespace Obrotro.Dmc.WebService
{
    using System.Runtime.Serialization;

    /// <summary>
    /// The Date Number data.
    /// </summary>
    [DataContract]
    public class DateNumberData
    {
        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        [DataMember]
        public long Date { get; set; }

        /// <summary>
        /// Gets or sets the number
        /// </summary>
        [DataMember]
        public int Number { get; set; }
    }
}
