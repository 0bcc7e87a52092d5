/*
 * Tests SdkValueConverter, which maps service-side strings to a local enum through a dictionary
 * and converts back by reverse lookup. Null is handled only when HasConversionForNull is set, and
 * then it maps to DmcValueForNull.
 */
namespace Obrotro.Dmc.Tests.Common
{
    using System;
    using System.Collections.Generic;
    using Obrotro.Dmc.Common;
    using Xunit;

    public class SdkValueConverterTests
    {
        private enum DmcState
        {
            Unknown,
            On,
            Off
        }

        /// <summary>
        /// Both directions use the same two-entry mapping; hasNull decides whether a null service
        /// value converts or throws.
        /// </summary>
        private static SdkValueConverter<string, DmcState> Converter(bool hasNull)
        {
            return new SdkValueConverter<string, DmcState>
            {
                Mapping = new Dictionary<string, DmcState> { { "PoweredOn", DmcState.On }, { "PoweredOff", DmcState.Off } },
                HasConversionForNull = hasNull,
                DmcValueForNull = DmcState.Unknown
            };
        }

        [Fact]
        public void MapsBothWaysAndNullWhenAllowed()
        {
            var converter = Converter(true);

            Assert.Equal(DmcState.Off, converter["PoweredOff"]);
            Assert.Equal(DmcState.Unknown, converter[null]);
            Assert.Equal("PoweredOn", converter.ConvertToSdkValue(DmcState.On));
        }

        [Fact]
        public void UnmappedValuesThrow()
        {
            var converter = Converter(false);

            Assert.Throws<KeyNotFoundException>(() => converter["Suspended"]);
            Assert.Throws<ArgumentNullException>(() => converter[null]);
            // Unknown is only the null value, not a mapping entry, so it has no service string to
            // convert back to.
            Assert.Throws<ArgumentException>(() => converter.ConvertToSdkValue(DmcState.Unknown));
        }
    }
}
