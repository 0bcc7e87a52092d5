namespace Obrotro.Dmc.WebService.Wmi
{
    using System.Collections.Generic;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Vda.Command;

    /// <summary>
    /// Maps the values the VDA reports to the console's values.
    /// </summary>
    internal static class Converters
    {
        /// <summary>
        /// The kind of a running application, as the VDA plug-in reports it.
        /// </summary>
        public static readonly SdkValueConverter<AppType, RunningApplicationType> RunningApplicationTypeEnum = new SdkValueConverter<AppType, RunningApplicationType>
        {
            Mapping = new Dictionary<AppType, RunningApplicationType>
            {
                { AppType.Local, RunningApplicationType.Local },
                { AppType.Hosted, RunningApplicationType.Hosted },
                { AppType.AppV, RunningApplicationType.AppV }
            }
        };
    }
}
