namespace Obrotro.Dmc.Tests.DA
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.Remoting.Messaging;
    using System.Runtime.Remoting.Proxies;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Connector;
    using Unity;

    /// <summary>
    /// A service channel the tests hand to a connector. Every operation is answered by the test's
    /// handler, which gets the operation name and its arguments (out values are set in place) and
    /// returns the operation's ReturnRecord, or throws as a failing channel would.
    /// </summary>
    internal sealed class FakeChannel<TChannel> : RealProxy
    {
        private readonly Func<string, object[], object> handler;

        public FakeChannel(Func<string, object[], object> handler)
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
        /// Registers a channel factory that hands out this fake to the connector built next.
        /// </summary>
        public void Register()
        {
            Dependencies.Current.RegisterInstance<WcfChannelFactory<TChannel>>(new FakeChannelFactory(this));
        }

        /// <summary>
        /// Gets the addresses channels were asked for, in order.
        /// </summary>
        public List<string> Addresses { get; } = new List<string>();

        private sealed class FakeChannelFactory : WcfChannelFactory<TChannel>
        {
            private readonly FakeChannel<TChannel> fake;

            public FakeChannelFactory(FakeChannel<TChannel> fake)
            {
                this.fake = fake;
            }

            public override TChannel CreateChannel()
            {
                return (TChannel)this.fake.GetTransparentProxy();
            }

            public override TChannel CreateChannel(System.ServiceModel.EndpointAddress endpointAddress)
            {
                this.fake.Addresses.Add(endpointAddress.Uri.OriginalString);
                return (TChannel)this.fake.GetTransparentProxy();
            }
        }
    }
}
