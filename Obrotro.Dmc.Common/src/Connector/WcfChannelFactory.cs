using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace Obrotro.Dmc.Common.Connector
{
    /// <summary>
    /// Ensures singleton connectors to a service, and maintains only one channel factory.
    /// </summary>
    /// <typeparam name="T">The service contract type.</typeparam>
    public class WcfChannelFactory<T> : IDisposable
    {
        private object factoryCreationLock = new object();
        private ChannelFactory<T> factory = null;
        
        /// <summary>
        /// Gets or sets EndpointConfigurationName.
        /// </summary>
        public string EndpointConfigurationName { get; set; }

        /// <summary>
        /// Gets or sets RemoteAddress.
        /// </summary>
        public EndpointAddress RemoteAddress { get; set; }

        /// <summary>
        /// Rarely used. Would otherwise need an override.
        /// </summary>
        /// <returns>A retrieved channel that is open.</returns>
        public virtual T CreateChannel()
        {
            // Double-checked creation: a single ChannelFactory is shared by all channels made
            // through this instance.
            if (this.factory == null)
            {
                lock (this.factoryCreationLock)
                {
                    if (this.factory == null)
                    {
                        this.factory = new ChannelFactory<T>(this.EndpointConfigurationName, this.RemoteAddress);
                        AddKnownTypes(this.factory);
                        this.factory.Open();
                        // On a fault the factory is dropped, so the next call builds a new one.
                        this.factory.Faulted += new EventHandler(this.FactoryFaulted);
                    }
                }
            }

            var chan = this.factory.CreateChannel();
            ((IClientChannel)chan).Open();
            return chan;
        }

        /// <summary>
        /// Creates an open channel to the given endpoint address.
        /// </summary>
        /// <param name="endpointAddress">The remote endpoint address to connect to.</param>
        /// <returns>A retrieved channel that is open.</returns>
        public virtual T CreateChannel(EndpointAddress endpointAddress)
        {
            if (this.factory == null)
            {
                lock (this.factoryCreationLock)
                {
                    if (this.factory == null)
                    {
                        // Only the first address used builds the factory; later calls reuse that
                        // factory and pass their own address to CreateChannel.
                        this.factory = new ChannelFactory<T>(this.EndpointConfigurationName, endpointAddress);
                        AddKnownTypes(this.factory);
                        this.factory.Open();
                        this.factory.Faulted += new EventHandler(this.FactoryFaulted);
                    }
                }
            }

            // The channel is opened before it is returned, so connection errors surface here
            // rather than on the first call.
            var chan = this.factory.CreateChannel(endpointAddress);
            ((IClientChannel)chan).Open();

            return chan;
        }
        
        /// <summary>
        /// Mono ignores [ServiceKnownType] on synchronous operations: it hands no known types to the
        /// serializer. Each data-contract operation gets a serializer behaviour that passes them on.
        /// </summary>
        private static void AddKnownTypes(ChannelFactory<T> channelFactory)
        {
            foreach (OperationDescription operation in channelFactory.Endpoint.Contract.Operations)
            {
                if (operation.Behaviors.Find<XmlSerializerOperationBehavior>() == null)
                {
                    operation.Behaviors.Remove<DataContractSerializerOperationBehavior>();
                    operation.Behaviors.Add(new KnownTypesSerializerBehavior(operation));
                }
            }
        }

        private sealed class KnownTypesSerializerBehavior : DataContractSerializerOperationBehavior
        {
            private readonly OperationDescription operation;

            public KnownTypesSerializerBehavior(OperationDescription operation)
                : base(operation)
            {
                this.operation = operation;
            }

            public override XmlObjectSerializer CreateSerializer(Type type, string name, string ns, IList<Type> knownTypes)
            {
                return base.CreateSerializer(type, name, ns, knownTypes.Union(this.operation.KnownTypes).ToList());
            }

            public override XmlObjectSerializer CreateSerializer(Type type, XmlDictionaryString name, XmlDictionaryString ns, IList<Type> knownTypes)
            {
                return base.CreateSerializer(type, name, ns, knownTypes.Union(this.operation.KnownTypes).ToList());
            }
        }

        private void FactoryFaulted(object sender, EventArgs args)
        {
            var faultedFactory = (ChannelFactory)sender;
            lock (this.factoryCreationLock)
            {
                // Abort and reset happen under the creation lock so they cannot race with a new
                // factory being built.
                faultedFactory.Abort();
                this.factory = null;
            }
        }

        #region IDisposable

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposing && this.factory != null)
            {
                // dispose managed resources
                try
                {
                    // Close can throw on a faulted factory; Abort then releases it without a clean
                    // shutdown.
                    this.factory.Close();
                }
                catch
                {
                    this.factory.Abort();
                }
            }
        }

        #endregion
    }
}
