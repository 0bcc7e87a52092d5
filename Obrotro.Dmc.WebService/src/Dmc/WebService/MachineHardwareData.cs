/*
 * Serializable machine hardware snapshots in two layers. The dynamic base class carries the
 * changing disk counters. MachineHardwareData adds static specs as display strings: the CPU count,
 * memory rounded to whole megabytes and disk size rounded to whole gigabytes. The FMA variants add
 * a SiteId to either layer.
 */
using Obrotro.Dmc.Vda.Command;
using Obrotro.Dmc.WebService.Wmi;
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class MachineHardwareDynamicData
    {
        #region construction

        public MachineHardwareDynamicData()
        {
        }

        /// <summary>
        /// Takes the machine id plus two values read from the disk operation spec; a null spec
        /// throws.
        /// </summary>
        public MachineHardwareDynamicData(string machineId, DiskOperationSpec diskSpec)
        {
            MachineId = machineId;
            AverageDiskSecondsPerTransfer = diskSpec.AverageDiskTransfersPerSecond;
            DiskQueueLength = diskSpec.DiskQueueLength;
        }

        #endregion //construction

        #region properties

        [DataMember]
        public string MachineId { get; set; }

        [DataMember]
        public double AverageDiskSecondsPerTransfer { get; set; }

        [DataMember]
        public int DiskQueueLength { get; set; }

        #endregion //properties
    }

    [DataContract]
    public class MachineHardwareData : MachineHardwareDynamicData
    {
        #region construction

        public MachineHardwareData()
        {
        }

        #endregion //construction

        #region private methods

        /// <summary>
        /// Divides by 1024 squared and rounds half away from zero, then formats with the invariant
        /// culture so the number never uses a comma separator. For example, 3,221,225,472 bytes
        /// gives "3072 MB".
        /// </summary>
        private static string ConvertToMegabytes(ulong source)
        {
            double sourceFp = System.Convert.ToDouble(source);

            double converted = Math.Round(sourceFp / Math.Pow(1024, 2), MidpointRounding.AwayFromZero);

            return String.Format(CultureInfo.InvariantCulture, "{0} MB", converted);
        }

        /// <summary>
        /// Divides by 1024 cubed and rounds half away from zero. For example, 1.5 GiB
        /// (1,610,612,736 bytes) gives 2, and 128,849,018,880 bytes gives 120.
        /// </summary>
        private static double ConvertToGigabytes(ulong source)
        {
            double sourceFp = System.Convert.ToDouble(source);

            return Math.Round(sourceFp / Math.Pow(1024, 3), MidpointRounding.AwayFromZero);
        }

        private static string ConvertToGigabytesString(ulong source)
        {
            return String.Format(CultureInfo.InvariantCulture, "{0} GB", ConvertToGigabytes(source));
        }

        #endregion //private methods

        /// <summary>
        /// Runs the parameterless base constructor, then sets the inherited machine and disk values
        /// directly instead of using the disk-spec constructor.
        /// </summary>
        public MachineHardwareData(string machineId, HardwareSpec spec, double averageDiskSecondsPerTransfer, int diskQueueLength)
        {
            MachineId = machineId;
            // Invariant formatting keeps the CPU count free of culture-specific digit grouping.
            Cpu = spec.NumberOfCpus.ToString(CultureInfo.InvariantCulture);
            Memory = MachineHardwareData.ConvertToMegabytes(spec.MemoryInBytes);
            // When the spec has no disk size, HDDrive stays null rather than "0 GB".
            HDDrive = spec.DiskInBytes.HasValue ? MachineHardwareData.ConvertToGigabytesString(spec.DiskInBytes.Value) : null;
            AverageDiskSecondsPerTransfer = averageDiskSecondsPerTransfer;
            DiskQueueLength = diskQueueLength;
        }

        #region properties

        [DataMember]
        public string Cpu { get; set; }

        [DataMember]
        public string Memory { get; set; }

        [DataMember]
        public string HDDrive { get; set; }

        #endregion //properties
    }

    [DataContract]
    public class FMAMachineHardwareData : MachineHardwareData
    {
        #region construction

        public FMAMachineHardwareData() : base()
        {
        }

        /// <summary>
        /// Only SiteId is set; every hardware value stays at its default.
        /// </summary>
        public FMAMachineHardwareData(string siteId) : base()
        {
            SiteId = siteId;
        }

        public FMAMachineHardwareData(string siteId, string machineId, HardwareSpec spec, double averageDiskSecondsPerTransfer, int diskQueueLength)
            : base(machineId, spec, averageDiskSecondsPerTransfer, diskQueueLength)
        {
            SiteId = siteId;
        }

        #endregion //construction

        #region properties

        [DataMember]
        public string SiteId { get; set; }

        #endregion //properties
    }

    [DataContract]
    public class FMAMachineHardwareDynamicData : MachineHardwareDynamicData
    {
        #region construction

        public FMAMachineHardwareDynamicData() : base()
        {
        }

        /// <summary>
        /// Only SiteId is set; MachineId stays null and the disk counters stay 0.
        /// </summary>
        public FMAMachineHardwareDynamicData(string siteId) : base()
        {
            SiteId = siteId;
        }

        public FMAMachineHardwareDynamicData(string siteId, string machineId, DiskOperationSpec diskSpec) : base(machineId, diskSpec)
        {
            SiteId = siteId;
        }

        #endregion //construction

        #region properties

        [DataMember]
        public string SiteId { get; set; }

        #endregion //properties
    }
}
