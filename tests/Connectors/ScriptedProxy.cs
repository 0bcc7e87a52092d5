namespace Obrotro.Dmc.Tests.Connectors
{
    using System;
    using System.Runtime.Remoting.Messaging;
    using System.Runtime.Remoting.Proxies;

    /// <summary>
    /// Test double for an interface: each call is answered by the handler, given the member name
    /// and the arguments; an exception the handler throws reaches the caller as it is.
    /// </summary>
    internal class ScriptedProxy<T> : RealProxy
    {
        private readonly Func<string, object[], object> handler;

        public ScriptedProxy(Func<string, object[], object> handler)
            : base(typeof(T))
        {
            this.handler = handler;
        }

        public T Instance
        {
            get { return (T)this.GetTransparentProxy(); }
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            try
            {
                return new ReturnMessage(this.handler(call.MethodName, call.InArgs), null, 0, call.LogicalCallContext, call);
            }
            catch (Exception e)
            {
                return new ReturnMessage(e, call);
            }
        }
    }
}
