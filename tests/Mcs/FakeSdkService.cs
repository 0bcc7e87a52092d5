namespace Obrotro.Dmc.Tests.Mcs
{
    using System;
    using System.Reflection;
    using System.Runtime.Remoting.Messaging;
    using System.Runtime.Remoting.Proxies;
    using System.Security.Principal;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Connector;
    using Unity;

    /// <summary>
    /// An SDK service channel the tests hand to a connector. Every operation is answered by the
    /// test's handler, which gets the call's arguments (out values are set in place) and returns
    /// the operation's ReturnRecord, or throws as a failing channel would.
    /// </summary>
    internal sealed class FakeSdkService<TChannel> : RealProxy
    {
        private readonly Func<string, object[], object> handler;

        public FakeSdkService(Func<string, object[], object> handler)
            : base(typeof(TChannel))
        {
            this.handler = handler;
        }

        public override IMessage Invoke(IMessage msg)
        {
            var message = (IMethodCallMessage)msg;
            var method = (MethodInfo)message.MethodBase;
            if (method.Name == "Dispose")
            {
                return new ReturnMessage(null, null, 0, message.LogicalCallContext, message);
            }

            var args = (object[])message.Args.Clone();
            try
            {
                object result = this.handler(method.Name, args);
                return new ReturnMessage(result, args, args.Length, message.LogicalCallContext, message);
            }
            catch (Exception exception)
            {
                return new ReturnMessage(exception, message);
            }
        }

        /// <summary>
        /// Registers a channel factory that hands out this fake, for the connector built next.
        /// </summary>
        public void Register()
        {
            Dependencies.Current.RegisterInstance<WcfChannelFactory<TChannel>>(new FakeChannelFactory((TChannel)this.GetTransparentProxy()));
        }

        private sealed class FakeChannelFactory : WcfChannelFactory<TChannel>
        {
            private readonly TChannel channel;

            public FakeChannelFactory(TChannel channel)
            {
                this.channel = channel;
            }

            public override TChannel CreateChannel()
            {
                return this.channel;
            }
        }
    }

    /// <summary>
    /// Runs calls as the current process user.
    /// </summary>
    internal sealed class NoImpersonation : IUserImpersonator
    {
        public WindowsIdentity User
        {
            get { return WindowsIdentity.GetCurrent(); }
        }

        public IDisposable CreateContext()
        {
            return new Context();
        }

        private sealed class Context : IDisposable
        {
            public void Dispose()
            {
            }
        }
    }
}
