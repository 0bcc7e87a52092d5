/*
 * Fakes the WS-Management automation objects for a single machine. CreateSession records the
 * connection URL and returns a Session tied to the same transport, so every session reads the
 * shared instance map and writes the shared Urls, Queries and Invocations lists. Enumerate turns
 * the stored instances of the queried class into XML items handed out one by one by an Enumerator.
 * Invoke forwards each method call to the replaceable Invoke handler.
 */
namespace Obrotro.Dmc.Tests.ServiceMachines
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Interop.WSManAutomation;

    /// <summary>
    /// A WS-Management transport (put in through the WinRM connector's IWSManEx2 seam) answering
    /// as one machine: WQL enumerations from instances kept by class, method invocations through
    /// the test's handler. It records the URLs, queries and invocations it receives.
    /// </summary>
    internal sealed class FakeMachineTransport : IWSManEx2
    {
        /// <summary>
        /// Keyed by WMI class name; each instance maps property names to their string values.
        /// </summary>
        public Dictionary<string, List<Dictionary<string, string>>> InstancesByClass = new Dictionary<string, List<Dictionary<string, string>>>();

        /// <summary>
        /// By default every call returns an output element named after the method, holding
        /// ReturnValue 0.
        /// </summary>
        public Func<string, string, string, string> Invoke = (resourceUri, method, input) => "<p:" + method + "_OUTPUT xmlns:p=\"" + resourceUri + "\"><p:ReturnValue>0</p:ReturnValue></p:" + method + "_OUTPUT>";

        public List<string> Urls = new List<string>();

        public List<string> Queries = new List<string>();

        public List<string> Invocations = new List<string>();

        /// <summary>
        /// Arguments alternate name and value; an odd count throws IndexOutOfRangeException on the
        /// last name. Each call adds one more instance of the class, so two calls give two
        /// instances.
        /// </summary>
        public void Add(string className, params string[] nameValuePairs)
        {
            List<Dictionary<string, string>> instances;
            if (!this.InstancesByClass.TryGetValue(className, out instances))
            {
                this.InstancesByClass[className] = instances = new List<Dictionary<string, string>>();
            }

            var instance = new Dictionary<string, string>();
            for (int i = 0; i < nameValuePairs.Length; i += 2)
            {
                instance[nameValuePairs[i]] = nameValuePairs[i + 1];
            }

            instances.Add(instance);
        }

        public object CreateConnectionOptions()
        {
            // Any caller asking for connection options gets NotSupportedException.
            throw new NotSupportedException();
        }

        public object CreateSession(string connection, int flags, object connectionOptions)
        {
            this.Urls.Add(connection);
            return new Session(this);
        }

        private sealed class Session : IWSManSession
        {
            private readonly FakeMachineTransport owner;

            public Session(FakeMachineTransport owner)
            {
                this.owner = owner;
            }

            public int Timeout { set { } }

            public string Invoke(string actionUri, object resourceUri, string parameters, int flags)
            {
                // Recorded as resource URI, action and parameters separated by spaces; the handler
                // receives the action as its method argument.
                this.owner.Invocations.Add(resourceUri + " " + actionUri + " " + parameters);
                return this.owner.Invoke((string)resourceUri, actionUri, parameters);
            }

            public object Enumerate(object resourceUri, string filter, string dialect, int flags)
            {
                this.owner.Queries.Add(resourceUri + " " + filter);
                // The class is the word after the first " FROM " or " from ", so "SELECT Size FROM
                // Win32_LogicalDisk WHERE DriveType = 3" gives Win32_LogicalDisk. A filter with
                // neither spelling throws IndexOutOfRangeException. The WHERE clause is never
                // applied, so every stored instance of the class is returned.
                string className = filter.Split(new[] { " FROM ", " from " }, StringSplitOptions.None)[1].Split(' ')[0];
                List<Dictionary<string, string>> instances;
                this.owner.InstancesByClass.TryGetValue(className, out instances);
                // An unknown class yields an empty enumeration. Each instance becomes one element
                // with a child per property, always in the cimv2 namespace whatever resourceUri
                // was.
                return new Enumerator((instances ?? new List<Dictionary<string, string>>()).Select(i =>
                    "<p:" + className + " xmlns:p=\"http://schemas.microsoft.com/wbem/wsman/1/wmi/root/cimv2/" + className + "\">" +
                    string.Concat(i.Select(p => "<p:" + p.Key + ">" + p.Value + "</p:" + p.Key + ">")) +
                    "</p:" + className + ">").ToList());
            }
        }

        private sealed class Enumerator : IWSManEnumerator
        {
            private readonly Queue<string> items;

            public Enumerator(List<string> items)
            {
                // ReadItem dequeues from this copy and AtEndOfStream turns true once it is empty;
                // reading past the end throws InvalidOperationException.
                this.items = new Queue<string>(items);
            }

            public bool AtEndOfStream => this.items.Count == 0;

            public string ReadItem()
            {
                return this.items.Dequeue();
            }
        }
    }
}
