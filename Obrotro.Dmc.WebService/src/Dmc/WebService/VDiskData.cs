/*
 * Builds a serializable view of a vDisk from a pool statistics object. The constructor maps the
 * numeric status code to VDiskState, turns byte counts into gigabytes, and keeps the status text
 * only for states other than Ok and UpdateInProgress. State reaches serialization only as its name
 * through StateString, and ResetVDiskEnabled is recomputed from State on every read. VersionData
 * is a separate plain container of version and build strings.
 */
using System;
using System.Runtime.Serialization;

using Obrotro.Dmc.WebService.Wmi;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Data that represents a VDisk
    /// </summary>
    [DataContract]
    public class VDiskData
    {
        public VDiskData() { }

        /// <summary>
        /// virtualDiskStatistics is dereferenced directly, so a null argument throws
        /// NullReferenceException.
        /// </summary>
        public VDiskData(ObrotroPvDPoolData virtualDiskStatistics, bool resetVDiskAuthorized)
        {
            Location = string.Empty;
            // State has to be assigned first because the ErrorMessage condition on the next line
            // reads it.
            State = VDiskData.ConvertToVDiskState(virtualDiskStatistics.Status);
            // The status text is dropped to null when it is empty or the state is Ok or
            // UpdateInProgress; status 0 (Unavailable) with non-empty text keeps that text.
            ErrorMessage = (string.IsNullOrEmpty(virtualDiskStatistics.StatusText) || State == VDiskState.UpdateInProgress || State == VDiskState.Ok) ? null : virtualDiskStatistics.StatusText;
            // A missing byte count becomes -1 rather than 0, so consumers can tell "unknown" from
            // an empty disk.
            TotalProfileSizeInGB = VDiskData.ConvertToGigabytes(virtualDiskStatistics.TotalProfSizeBytes);
            TotalAppsSizeInGB = VDiskData.ConvertToGigabytes(virtualDiskStatistics.TotalAppSizeBytes);
            UsedProfileSizeInGB = VDiskData.ConvertToGigabytes(virtualDiskStatistics.CurrentProfSizeBytes);
            UsedAppsSizeInGB = VDiskData.ConvertToGigabytes(virtualDiskStatistics.CurrentAppSizeBytes);
            ResetVDiskAuthorized = resetVDiskAuthorized;
        }

        /// <summary>
        /// Unused. Always equals an empty string
        /// </summary>
        [DataMember]
        public string Location { get; set; }

        public VDiskState State { get; set; }

        /// <summary>
        /// Unused. Always equals null
        /// </summary>
        [DataMember]
        public string Version { get; set; }

        /// <summary>
        /// Needed for a named serialization, to output a string even if VDiskState declared as an enum
        /// </summary>
        [DataMember(Name = "State")]
        public string StateString
        {
            get
            {
                return this.State.ToString();
            }
            set
            {
                // This Enum.Parse overload is case-sensitive and throws ArgumentException for a
                // name that is not a VDiskState member.
                this.State = (VDiskState) Enum.Parse(typeof(VDiskState), value);
            }
        }

        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public double TotalProfileSizeInGB { get; set; }

        [DataMember]
        public double UsedProfileSizeInGB { get; set; }

        [DataMember]
        public double TotalAppsSizeInGB { get; set; }

        [DataMember]
        public double UsedAppsSizeInGB { get; set; }

        [DataMember]
        public bool ResetVDiskAuthorized { get; set; }

        /// <summary>
        /// The empty setter lets deserialization accept the member while the value still follows
        /// State; reset is disabled only for Unavailable and UpdateInProgress.
        /// </summary>
        [DataMember]
        public bool ResetVDiskEnabled { get { return this.State != VDiskState.Unavailable && this.State != VDiskState.UpdateInProgress; } set { } }

        /// <summary>
        /// Divides by 1024^3, so 2147483648 bytes gives 2.0 and 536870912 bytes gives 0.5.
        /// </summary>
        private static double ConvertToGigabytes(ulong? source)
        {
            if (!source.HasValue)
            {
                return -1;
            }
            double sizeInBytes = Convert.ToDouble(source.Value);
            double sizeInGigabytes = sizeInBytes / (Math.Pow(1024, 3));
            return sizeInGigabytes;
        }

        /// <summary>
        /// Unrecognised codes such as 4 or -1 fall through to Unavailable, the same result as code
        /// 0.
        /// </summary>
        private static VDiskState ConvertToVDiskState(int status) 
        {
            switch (status)
            {
                case 0:
                    return VDiskState.Unavailable;
                case 1:
                    return VDiskState.Ok;
                case 2:
                    return VDiskState.UpdateInProgress;
                case 3:
                    return VDiskState.NotActive;
                default:
                    return VDiskState.Unavailable;
            }
        }
    }

    [DataContract]
    public class VersionData
    {
        public VersionData() { }

        /// <summary>
        /// The version of the resource
        /// </summary>
        [DataMember]
        public string Version { get; set; }

        /// <summary>
        /// The build number of the resource, or string empty if the build number is not available
        /// </summary>
        [DataMember]
        public string Build { get; set; }
    }
}
