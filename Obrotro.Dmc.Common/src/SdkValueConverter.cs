using System;
using System.Collections.Generic;

namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// Converts DMC enumeration values to the equivalent XenApp SDK enumerations.
    /// </summary>
    public class SdkValueConverter<TSdk, TDmc> : ISdkValueConverter
    {
        /// <summary>
        /// Gets or sets Mapping.
        /// </summary>
        public Dictionary<TSdk, TDmc> Mapping { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether HasConversionForNull.
        /// </summary>
        public bool HasConversionForNull { get; set; }

        /// <summary>
        /// Gets or sets DmcValueForNull.
        /// </summary>
        public TDmc DmcValueForNull { get; set; }

        /// <summary>
        /// Gets the DMC value corresponding to the given SDK value.
        /// If passed <c>null</c> and <see cref="HasConversionForNull"/> is set to <c>true</c>, <see cref="DmcValueForNull"/> is returned.
        /// </summary>
        /// <exception cref="KeyNotFoundException">Throws <see cref="KeyNotFoundException"/> exception if the dmc value for the given sdk value is not defined.</exception> 
        /// <exception cref="ArgumentNullException">Throws <see cref="ArgumentNullException"/> exception if passed null and <see cref="HasConversionForNull"/> is not set to true.</exception> 
        /// <param name="sdkValue">The SDK value whose equivalent DMC value is required.</param>
        /// <returns>The equivalent DMC value.</returns>
        public TDmc this[TSdk sdkValue]
        {
            get
            {
                // For a non-nullable TSdk this check is always false.
                if (sdkValue == null)
                {
                    if (this.HasConversionForNull)
                    {
                        return this.DmcValueForNull;
                    }

                    throw new ArgumentNullException("sdkValue", "Null conversion not specified");
                }

                // An unmapped value throws KeyNotFoundException.
                return this.Mapping[sdkValue];

            }
        }

        /// <summary>
        /// Converts the DMC type value to the equivalent SDK type value.
        /// </summary>
        /// <remarks>There is no need for a [DefaultValue] sort of behaviour here as an exception is the recommended behaviour.</remarks>
        /// <exception cref="ArgumentException">Throws <see cref="ArgumentException"/> exception if the given DMC value is not defined.</exception> 
        /// <param name="dmcValue">The DMC value that needs to be converted to the SDK type.</param>
        /// <returns>The equivalent SDK value.</returns>
        public object ConvertToSdkValue(object dmcValue)
        {
            // Matches on ToString text, so two DMC values with the same text map to the first key
            // found. A null dmcValue throws NullReferenceException.
            foreach (TSdk key in this.Mapping.Keys)
            {
                if (this.Mapping[key].ToString().Equals(dmcValue.ToString()))
                {
                    return key;
                }
            }

            throw new ArgumentException("Unrecognised value", "dmcValue");
        }
    }
}
