namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// Converts a DMC value to the equivalent SDK value.
    /// </summary>
    public interface ISdkValueConverter
    {
        /// <summary>
        /// Converts the DMC type value to the equivalent SDK type value.
        /// </summary>
        /// <param name="dmcValue">The DMC value.</param>
        /// <returns>The equivalent SDK value.</returns>
        object ConvertToSdkValue(object dmcValue);
    }
}
