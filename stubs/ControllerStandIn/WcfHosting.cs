// Part of the delivery-controller stand-in: hosts each stand-in service on its connector's own WCF
// contract on Mono (known types passed to the serializer, operations dispatched to the service object).
namespace ControllerStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;
    using System.Xml;

    /// <summary>
    /// Hosts a service object on a connector's own service contract (the interface the client
    /// calls). Each operation of the contract is dispatched to the object's method of the same
    /// name and signature; an operation the object does not serve answers a fault. Calls of all
    /// services are serialized on one lock, the site model's.
    /// </summary>
    internal static class WcfHosting
    {
        /// <summary>
        /// Builds (unopened) a host of <paramref name="service"/> on <paramref name="contract"/> at
        /// each of <paramref name="addresses"/>.
        /// </summary>
        public static ServiceHost Create(Type contract, object service, Binding binding, object gate, params Uri[] addresses)
        {
            var host = new ContractHost(service, contract);
            var behaviour = host.Description.Behaviors.Find<ServiceBehaviorAttribute>();
            behaviour.InstanceContextMode = InstanceContextMode.Single;
            behaviour.ConcurrencyMode = ConcurrencyMode.Multiple;
            behaviour.IncludeExceptionDetailInFaults = true;
            behaviour.AddressFilterMode = AddressFilterMode.Any;

            foreach (Uri address in addresses)
            {
                host.AddServiceEndpoint(Endpoint(contract, service, binding, gate, address));
            }

            return host;
        }

        private static ServiceEndpoint Endpoint(Type contract, object service, Binding binding, object gate, Uri address)
        {
            var endpoint = new ServiceEndpoint(ContractDescription.GetContract(contract), binding, new EndpointAddress(address));
            foreach (OperationDescription operation in endpoint.Contract.Operations)
            {
                // Mono hands no [ServiceKnownType] to the serializer of a synchronous operation:
                // object-typed parts (the broker's records) need them passed on.
                if (operation.Behaviors.Find<XmlSerializerOperationBehavior>() == null)
                {
                    operation.Behaviors.Remove<DataContractSerializerOperationBehavior>();
                    operation.Behaviors.Add(new KnownTypesSerializerBehavior(operation));
                }

                MethodInfo method = service.GetType().GetMethod(operation.Name, BindingFlags.Public | BindingFlags.Instance);
                MethodInfo contractMethod = operation.SyncMethod;
                if (method != null && !method.GetParameters().Select(p => p.ParameterType).SequenceEqual(contractMethod.GetParameters().Select(p => p.ParameterType)))
                {
                    throw new InvalidOperationException(service.GetType().Name + "." + method.Name + " does not match the contract's signature");
                }

                operation.Behaviors.Add(new ReflectedOperation(service, method ?? contractMethod, method != null, gate));
            }

            return endpoint;
        }

        /// <summary>
        /// A host of a service object on a contract the object's type does not itself implement.
        /// </summary>
        private sealed class ContractHost : ServiceHost
        {
            private readonly Type contract;

            public ContractHost(object service, Type contract)
            {
                this.contract = contract;
                this.InitializeDescription(service, new UriSchemeKeyedCollection());
            }

            protected override ServiceDescription CreateDescription(out IDictionary<string, ContractDescription> implementedContracts)
            {
                var description = base.CreateDescription(out implementedContracts);
                var contractDescription = ContractDescription.GetContract(this.contract);
                implementedContracts[contractDescription.ConfigurationName] = contractDescription;
                return description;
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

        /// <summary>
        /// Puts an invoker calling the service object's method in place of the default one.
        /// </summary>
        private sealed class ReflectedOperation : IOperationBehavior, IOperationInvoker
        {
            private readonly object service;
            private readonly MethodInfo method;
            private readonly bool served;
            private readonly object gate;
            private readonly ParameterInfo[] parameters;

            public ReflectedOperation(object service, MethodInfo method, bool served, object gate)
            {
                this.service = service;
                this.method = method;
                this.served = served;
                this.gate = gate;
                this.parameters = method.GetParameters();
            }

            public bool IsSynchronous
            {
                get { return true; }
            }

            public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
            {
            }

            public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
            {
            }

            public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
            {
                dispatchOperation.Invoker = this;
            }

            public void Validate(OperationDescription operationDescription)
            {
            }

            public object[] AllocateInputs()
            {
                return new object[this.parameters.Count(p => !p.IsOut)];
            }

            public object Invoke(object instance, object[] inputs, out object[] outputs)
            {
                if (!this.served)
                {
                    throw new FaultException("The controller stand-in does not serve " + this.method.Name + ".");
                }

                var args = new object[this.parameters.Length];
                int next = 0;
                for (int i = 0; i < args.Length; i++)
                {
                    if (!this.parameters[i].IsOut)
                    {
                        args[i] = inputs[next++];
                    }
                }

                object result;
                try
                {
                    lock (this.gate)
                    {
                        result = this.method.Invoke(this.service, args);
                    }
                }
                catch (TargetInvocationException e)
                {
                    Console.Error.WriteLine("{0}: {1}", this.method.Name, e.InnerException);
                    throw e.InnerException is FaultException ? e.InnerException : new FaultException(e.InnerException.Message);
                }

                outputs = Enumerable.Range(0, args.Length).Where(i => this.parameters[i].ParameterType.IsByRef).Select(i => args[i]).ToArray();
                return result;
            }

            public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
            {
                throw new NotSupportedException();
            }

            public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
            {
                throw new NotSupportedException();
            }
        }
    }
}
