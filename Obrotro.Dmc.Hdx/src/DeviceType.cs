namespace Obrotro.Dmc.Hdx
{
    /// <summary>
    /// Monitor is the first member, so it is the default value.
    /// </summary>
    public enum DeviceType
    {
        /// <summary>
        /// These devices are monitor HDX.
        /// </summary>
        Monitor,

        /// <summary>
        /// These devices are Hdx Generic Devices.
        /// </summary>
        Generic
    }
}
