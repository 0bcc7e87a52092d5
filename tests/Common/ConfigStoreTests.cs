/*
 * Checks ConfigStore's typed reads against this assembly's appSettings, in the "Settings"
 * collection: each getter returns the stored value or, for a missing key or one that doesn't
 * convert, the default passed in.
 */
namespace Obrotro.Dmc.Tests.Common
{
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Utilities;
    using Xunit;

    [Collection("Settings")]
    public class ConfigStoreTests
    {
        [Fact]
        public void TypedReadsFallBackToDefaultWhenAbsentOrInvalid()
        {
            Assert.Equal(42, ConfigStore.GetIntValue("Ct.Int", 7));
            // Both the unparsable key and the missing key are expected to give back the default 7.
            Assert.Equal(7, ConfigStore.GetIntValue("Ct.BadInt", 7));
            Assert.Equal(7, ConfigStore.GetIntValue("Ct.Missing", 7));
            Assert.True(ConfigStore.GetBooleanValue("Ct.Bool", false));
            Assert.False(ConfigStore.GetBooleanValue("Ct.Missing", false));
            Assert.Equal(ConnectorIdentityMode.Explicit, ConfigStore.GetEnumValue("Ct.Enum", ConnectorIdentityMode.User));
            // An enum key that doesn't convert falls back to the default User.
            Assert.Equal(ConnectorIdentityMode.User, ConfigStore.GetEnumValue("Ct.BadEnum", ConnectorIdentityMode.User));
            Assert.Equal("dflt", ConfigStore.GetStringValue("Ct.Missing", "dflt"));
            // Without a default, a missing string reads as null.
            Assert.Null(ConfigStore.GetStringValue("Ct.Missing"));
        }
    }
}
