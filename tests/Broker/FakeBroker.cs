/*
 * Fakes the broker administration service channel for connector tests. FakeBroker is a RealProxy
 * over IBrokerAdminServiceMockable: every call except Dispose is wrapped in a BrokerCall, appended
 * to Calls and passed to Handler. The handler's ReturnRecord becomes the result, or a Success
 * record when it returns null or is unset, and any values it writes into the argument array flow
 * back as out parameters. Connect registers a channel factory that returns the transparent proxy
 * in Dependencies.Current before it builds the BrokerConnector. Because of that, Handler can be
 * swapped between calls on the same connector.
 */
namespace Obrotro.Dmc.Tests.Broker
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Remoting.Messaging;
    using System.Runtime.Remoting.Proxies;
    using System.Security.Principal;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Connector;
    using Obrotro.Dmc.Connector.Broker;
    using Obrotro.Dmc.Connector.Broker.Wcf;
    using Unity;

    /// <summary>
    /// One operation call received by the fake broker channel; out parameters are set by name.
    /// </summary>
    internal sealed class BrokerCall
    {
        /// <summary>
        /// Parameter metadata of the called method, kept so the indexer can map a parameter name to
        /// its position in Args.
        /// </summary>
        private readonly ParameterInfo[] parameters;

        public BrokerCall(MethodBase method, object[] args)
        {
            this.Name = method.Name;
            this.parameters = method.GetParameters();
            this.Args = args;
        }

        public string Name { get; private set; }

        public object[] Args { get; private set; }

        /// <summary>
        /// Reads or writes an argument by parameter name; writes land in the array the proxy
        /// returns as out values. A name the method lacks gives index -1 and so an
        /// IndexOutOfRangeException.
        /// </summary>
        public object this[string parameterName]
        {
            get { return this.Args[this.IndexOf(parameterName)]; }
            set { this.Args[this.IndexOf(parameterName)] = value; }
        }

        /// <summary>
        /// Casts the argument named "arguments", which throws InvalidCastException when it holds
        /// another type.
        /// </summary>
        public Dictionary<string, object> Arguments
        {
            get { return (Dictionary<string, object>)this["arguments"]; }
        }

        private int IndexOf(string parameterName)
        {
            return Array.FindIndex(this.parameters, p => p.Name == parameterName);
        }
    }

    /// <summary>
    /// The broker service channel the tests hand to the connector: records every call and answers
    /// through the test's handler (Success when the handler returns null).
    /// </summary>
    internal sealed class FakeBroker : RealProxy
    {
        public FakeBroker(Func<BrokerCall, ReturnRecord> handler)
            : base(typeof(IBrokerAdminServiceMockable))
        {
            this.Handler = handler;
            this.Calls = new List<BrokerCall>();
        }

        public Func<BrokerCall, ReturnRecord> Handler { get; set; }

        public List<BrokerCall> Calls { get; private set; }

        public IEnumerable<BrokerCall> Named(string name)
        {
            return this.Calls.Where(c => c.Name == name);
        }

        public override IMessage Invoke(IMessage msg)
        {
            var message = (IMethodCallMessage)msg;
            var method = (MethodInfo)message.MethodBase;
            // Dispose is answered with no return value and is not recorded, so Calls holds only
            // the service operations.
            if (method.Name == "Dispose")
            {
                return new ReturnMessage(null, null, 0, message.LogicalCallContext, message);
            }

            // The handler works on a clone of the arguments, and that clone is what the reply
            // carries back as out arguments.
            var call = new BrokerCall(method, (object[])message.Args.Clone());
            this.Calls.Add(call);
            try
            {
                // With no handler, or a handler that returns null, the call yields a ReturnRecord
                // whose ReturnValue is "Success".
                object result = (this.Handler == null ? null : this.Handler(call)) ?? new ReturnRecord { ReturnValue = "Success" };
                return new ReturnMessage(result, call.Args, call.Args.Length, message.LogicalCallContext, message);
            }
            catch (Exception exception)
            {
                // A handler exception becomes the exception the connector sees from the channel
                // call.
                return new ReturnMessage(exception, message);
            }
        }

        /// <summary>
        /// Builds a connector whose channel factory hands out this fake.
        /// </summary>
        public BrokerConnector Connect(Version brokerVersion)
        {
            // The transparent proxy routes each interface call through Invoke above.
            var channel = (IBrokerAdminServiceMockable)this.GetTransparentProxy();
            // RegisterInstance replaces any earlier registration of this factory type, so the most
            // recent Connect decides which fake the container hands out.
            Dependencies.Current.RegisterInstance<WcfChannelFactory<IBrokerAdminServiceMockable>>(new FakeChannelFactory(channel));
            var address = new ConnectorAddress(new Uri("http://broker.test/")) { Version = brokerVersion };
            return new BrokerConnector(address, new TestImpersonator());
        }

        private sealed class FakeChannelFactory : WcfChannelFactory<IBrokerAdminServiceMockable>
        {
            private readonly IBrokerAdminServiceMockable channel;

            public FakeChannelFactory(IBrokerAdminServiceMockable channel)
            {
                this.channel = channel;
            }

            public override IBrokerAdminServiceMockable CreateChannel()
            {
                return this.channel;
            }
        }

        /// <summary>
        /// Reports the current Windows identity, and its context's Dispose does nothing, so no
        /// impersonation takes place.
        /// </summary>
        private sealed class TestImpersonator : IUserImpersonator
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
}
