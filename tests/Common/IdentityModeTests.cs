/*
 * Checks how CachedConnectorFactory picks its impersonator and identity from the settings under
 * the connector key; it runs in the "Settings" collection because it reads appSettings.
 * IdentityFactory only exposes the protected UserImpersonator and UserIdentity, since construction
 * is all that is tested.
 */
namespace Obrotro.Dmc.Tests.Common
{
    using System.Collections.Generic;
    using System.Security.Principal;
    using Obrotro.Dmc.Common;
    using Xunit;

    [Collection("Settings")]
    public class IdentityModeTests
    {
        [Fact]
        public void IdentityModeComesFromConnectorSetting()
        {
            WindowsIdentity user = WindowsIdentity.GetCurrent();

            // The identity mode for each key is read from this assembly's appSettings when the
            // factory is constructed.
            var service = new IdentityFactory("CtService", user);
            Assert.IsType<VoidImpersonator>(service.Impersonator);
            Assert.Null(service.Identity);

            // No setting: the connector runs as the logged-on user.
            var asUser = new IdentityFactory("CtUser", user);
            Assert.IsType<Win32Impersonator>(asUser.Impersonator);
            Assert.Same(user, asUser.Identity);
            // In user mode the impersonator and the factory share the very identity object that
            // was passed in.
            Assert.Same(user, asUser.Impersonator.User);

            // Explicit mode without a password is a configuration error, not a log-on attempt.
            Assert.Throws<ConfigurationException>(() => new IdentityFactory("CtExplicit", user));
        }

        /// <summary>
        /// The empty address list and the null connector are there only to satisfy the abstract
        /// base; no connector is ever created.
        /// </summary>
        private sealed class IdentityFactory : CachedConnectorFactory<IFakeConnector>
        {
            public IdentityFactory(string key, WindowsIdentity user)
                : base(key, user, new ConnectorCache())
            {
            }

            public IUserImpersonator Impersonator
            {
                get { return UserImpersonator; }
            }

            public WindowsIdentity Identity
            {
                get { return UserIdentity; }
            }

            public override IEnumerable<ConnectorAddress> GetConnectionAddresses()
            {
                return new ConnectorAddress[0];
            }

            protected override IFakeConnector CreateConnector(ConnectorAddress connectionAddress)
            {
                return null;
            }
        }
    }
}
