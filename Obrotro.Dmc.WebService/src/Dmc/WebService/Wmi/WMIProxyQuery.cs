/*
 * Sends WMI select queries and WMI method calls to a remote machine through a broker connector,
 * translating each WMI class (and method) into a command name read from an XML config file. The
 * constructor gets the broker for a site and, whenever either static map is still null, loads both
 * maps from that file. Each request becomes a payload that DataContractSerializer turns into
 * bytes, which are sent to the machine as a "WmiProxy" synchronous command; the reply bytes are
 * deserialized into the expected reply type. The Add methods gather several serialized commands
 * into one dictionary, which ExecuteSynchronousCommand(Dictionary) sends in a single broker call.
 * The two maps are static, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.Connector.Broker;
using System.Linq;
using Obrotro.WmiProxyPlugin;
using System.IO;
using System.Xml.Linq;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Globalization;

namespace Obrotro.Dmc.WebService.Wmi
{ 
    public class WMIProxyQuery
    {
        /// <summary>
        /// Used only when no logon session supplies a path; it is joined directly onto the
        /// assembly's directory, so the leading backslash is needed, and it points to a Config
        /// folder beside the bin folder.
        /// </summary>
        private const string wmiProxyConfigFile = "\\..\\Config\\WMIProxyConfig.xml";
            
        #region Private Members

        private int machineUid;
        private ConnectorWrapper<IBrokerConnector> bc;

        /// <summary>
        /// Keys are the config's Command values upper-cased; both maps are filled together by
        /// InitializeWmiProxyCommands and stay null until a load succeeds.
        /// </summary>
        private static Dictionary<string, WmiProxySelectCommandMap> SelectCommandMapping;
        private static Dictionary<string, WmiProxyCallCommandMap> CallCommandMapping;

        #endregion

        #region Constructor

        public WMIProxyQuery(string siteId,string machineId,SessionConnectorFactory connectorFactory)
        {
            // Parsing happens before the siteId check, so a null or non-numeric machineId throws
            // from int.Parse even when siteId is also null.
            machineUid = int.Parse(machineId, CultureInfo.InvariantCulture);
            if (siteId == null)
            {
                Log.TraceMsg("MachineData: SiteId cannot be null");
                throw new ArgumentNullException("siteId");
            }

            // This broker wrapper carries every remote call the instance makes.
            bc = connectorFactory.GetBroker(siteId);

            // initialize the WMIProxy Query commands only when they are first null
            if ((SelectCommandMapping == null) || (CallCommandMapping == null))
            {
                InitializeWmiProxyCommands();
            }
        }
        #endregion

        #region Private Methods
        private static string GetWmiProxyConfigFilePath()
        {
            // get the path to WMI proxy config file

            string wmiProxyConfigFilePath = null;
            // A path held by the current logon session wins; otherwise the path is built from
            // where this assembly is located.
            LogOnSession logon = LogOnSessionFactory.Instance.TryGetCurrent();
            if (logon != null && logon.WmiProxyConfigFilePath != null)
            {
                Obrotro.Dmc.Common.Utilities.Log.TraceMsg("GetWmiProxyConfigFilePath: WMIProxy Config File Path = {0}", logon.WmiProxyConfigFilePath);
                wmiProxyConfigFilePath = logon.WmiProxyConfigFilePath;
            }
            else
            {
                // CodeBase is a file URI, so Uri.LocalPath is needed to turn it into a normal
                // file-system path.
                string assemblyPath = new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath;

                string binDirectory = System.IO.Path.GetDirectoryName(assemblyPath);
                wmiProxyConfigFilePath = binDirectory + wmiProxyConfigFile;
            }
            return wmiProxyConfigFilePath;
        }
        private static void InitializeWmiProxyCommands()
        {
            try
            {
                string fileName = GetWmiProxyConfigFilePath();
                // A missing file, malformed XML, an element lacking Command, NameSpace, ClassName
                // or Method (.Value on a null element), or two commands that collide after
                // upper-casing (for example "getOS" and "GETOS", which ToDictionary rejects) all
                // land in the catch below.
                XDocument document = XDocument.Load(fileName);

                // Parse the Select strings from the WmiProxyConfig.xml file
                SelectCommandMapping = document.Descendants("WMISelect").ToDictionary(el => el.Element("Command").Value.ToUpperInvariant(),
                                                                el => new WmiProxySelectCommandMap
                                                                {
                                                                    Namespace = el.Element("NameSpace").Value,
                                                                    ClassName = el.Element("ClassName").Value
                                                                });
                // Parse the Call strings from the WmiProxyConfig.xml file
                CallCommandMapping = document.Descendants("WMICall").ToDictionary(el => el.Element("Command").Value.ToUpperInvariant(),
                                                            el => new WmiProxyCallCommandMap
                                                            {
                                                                Namespace = el.Element("NameSpace").Value,
                                                                ClassName = el.Element("ClassName").Value,
                                                                MethodName = el.Element("Method").Value
                                                            });
            }
            catch
            {
                // The bare throw keeps the original exception and stack; if the Select map was
                // built but the Call map failed, CallCommandMapping stays null, so the next
                // constructor call loads both again.
                Log.TraceErr("InitializeWmiProxyCommands: Failed to read WMIProxy config file");
                throw;
            }
        }

        /// <summary>
        /// Reverse lookup by linear scan: it compares className to each entry's ClassName with
        /// case-sensitive ordinal equality and returns the first matching upper-cased key in
        /// dictionary order, or null when no entry matches; className must not be null.
        /// </summary>
        private static string GetWmiProxySelectCommand(string className)
        {
            string ret = null;
            foreach(string key in SelectCommandMapping.Keys)
            {
                WmiProxySelectCommandMap val = SelectCommandMapping[key];
                if (className.Equals(val.ClassName))
                {
                    ret = key;
                    break;
                }
            }
            return ret;
        }

        private static string GetWmiProxyCallCommand(string className, string methodName)
        {
            string ret = null;
            foreach (string key in CallCommandMapping.Keys)
            {
                WmiProxyCallCommandMap val = CallCommandMapping[key];
                // Both the class and the method must match exactly, case included; a class match
                // with a different method keeps scanning.
                if (className.Equals(val.ClassName) && methodName.Equals(val.MethodName))
                {
                    ret = key;
                    break;
                }
            }
            return ret;
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Serialize payloads used in WMI query
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="payload"></param>
        /// <returns></returns>
        public static byte[] SerializePayload<T>(T payload)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                MemoryStream msInput = new MemoryStream();
                DataContractSerializer ser = new DataContractSerializer(typeof(T));
                ser.WriteObject(msInput, payload);
                // GetBuffer returns the whole internal buffer, which can be larger than the data
                // written, so only Length bytes are copied; for example 300 bytes written into a
                // 512-byte buffer yields a 300-byte array.
                byte[] byteMessage = new byte[msInput.Length];
                Array.Copy(msInput.GetBuffer(), byteMessage, byteMessage.Length);
                return byteMessage;
            }
        }

        /// <summary>
        /// Deserialize the input byte array created by the WMI proxy
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="commandResponse"></param>
        /// <returns></returns>
        public static T DeserializePayload<T>(Byte[] commandResponse)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                MemoryStream msOutput = new MemoryStream();
                // The stream must be rewound to position 0 after writing, or ReadObject would
                // start at the end and find nothing to read.
                msOutput.Write(commandResponse.ToArray(), 0, commandResponse.Length);
                msOutput.Position = 0;

                // Exception Types such as management and metadata exceptions may be send from the producer in
                // some of its reply function. The known type will ensure these types can be handled correctly by this 
                // deserialization process
                List<Type> knownTypes = new List<Type>();
                // Without these known types, a reply member declared as object that holds a string
                // or UInt16 array could not be deserialized.
                knownTypes.Add(typeof(string[]));
                knownTypes.Add(typeof(UInt16[]));

                DataContractSerializer deSer = new DataContractSerializer(typeof(T), knownTypes);
                return (T)deSer.ReadObject(msOutput);
            }
        }

        /// <summary>
        /// call this API to query on remote machine, this API should be used instead of WMI call
        /// in case WMI query to head machine is failed.
        /// </summary>
        /// <param name="className"></param>
        /// <param name="attributes"></param>
        /// <param name="whereClause"></param>
        /// <returns></returns>
        public List<WmiProxySelectReply> ExecuteSelectQuery(string className, string[] attributes, string whereClause)
        {
            WmiSelectPayload payload = new WmiSelectPayload();
            List<WmiProxySelectReply> replySet = null;
            // With null attributes, payload.Attributes keeps whatever default WmiSelectPayload
            // gives it.
            if (attributes != null)
            {
                payload.Attributes = new List<string>(attributes);
            }
            payload.WhereClause = whereClause;

            // The command is looked up before anything is serialized, so an unknown class fails
            // early without contacting the broker.
            string wmiProxyCommandName = GetWmiProxySelectCommand(className);

            if (wmiProxyCommandName != null)
            {
                byte[] commandData = SerializePayload(payload);
                // The call blocks until the remote machine replies; the returned bytes are
                // expected to be a serialized List<WmiProxySelectReply>.
                byte[] wmiResult = bc.Invoke<byte[]>(i => i.ExecuteSynchronousCommand(machineUid, "WmiProxy", wmiProxyCommandName, commandData, Guid.Empty));
                replySet = DeserializePayload<List<WmiProxySelectReply>>(wmiResult);
            }
            else
            {
                Log.TraceErr("Unknown WMIProxy command specified, check whether the WmiProxyConfig.xml file has the command specified for the class={0}", className);
                // Unlike AddSelectCommand, which skips unknown classes silently, the single-query
                // path treats an unmapped class as an error.
                throw new InvalidDataException(String.Format(CultureInfo.CurrentCulture, "Unknown WMIProxy command specified, check whether the WmiProxyConfig.xml file has the command specified for the class={0}", className));
            }
            return replySet;
        }


        /// <summary>
        /// Generic call command query for invoking WMI APIs for the method mentioned with the WMIProxyConfig.xml file
        /// <param name="className">WMI class of the WMI method</param>
        /// <param name="methodName">API to invoke from the WMI class</param>
        /// <param name="callData">List of parameters to the invoked API</param>
        /// <param name="instancePath">WMI Object path to which the API has to be invoked, should be null/empty if API is meant to be invoked without creating an instance of the class</param>
        /// </summary>
        /// <returns>WmiCallResultSet</returns>
        public WmiCallResultSet ExecuteCallQuery(string className, string methodName, Dictionary<string, object> callData, string instancePath)
        {
            WmiCallPayload payload = new WmiCallPayload();
            payload.callData = callData;
            payload.InstancePath = instancePath;
            // The command is chosen by both class and method, so one class can map to several call
            // commands.
            string wmiProxyCommandName = GetWmiProxyCallCommand(className, methodName);

            if (wmiProxyCommandName != null)
            {
                byte[] commandData = SerializePayload(payload);
                byte[] wmiResult = bc.Invoke<byte[]>(i => i.ExecuteSynchronousCommand(machineUid, "WmiProxy", wmiProxyCommandName, commandData, Guid.Empty));
                // The reply bytes must hold a serialized WmiCallResultSet, otherwise the
                // deserialization cast fails.
                WmiCallResultSet replySet = DeserializePayload<WmiCallResultSet>(wmiResult);
                return replySet;
            }
            else
            {
                Log.TraceErr("Unknown WMIProxy command specified, check whether the WmiProxyConfig.xml file has the command specified for the class={0} method={1}", className, methodName);
                throw new InvalidDataException(String.Format(CultureInfo.CurrentCulture, "Unknown WMIProxy command specified, check whether the WmiProxyConfig.xml file has the command specified for the class={0} method={1}", className, methodName));
            }
        }

        internal Collection<SynchronousCommandResponse> ExecuteSynchronousCommand(Dictionary<string, byte[]> commandList)
        {
           // Every entry in commandList, keyed by command name, travels in one broker call to the
           // same machine, and the raw responses are returned without being deserialized.
           return  bc.Invoke(i => i.ExecuteSynchronousCommand(machineUid, "WmiProxy", commandList, Guid.Empty));
        }

        internal static void AddSelectCommand(string className, string[] attributes, string whereClause, Dictionary<string, byte[]> commandList)
        {
            // An unmapped class adds nothing and raises nothing, so callers can only notice it by
            // the list not growing.
            string wmiProxyCommandName = GetWmiProxySelectCommand(className);
            if (wmiProxyCommandName != null)
            {
                WmiSelectPayload payload = new WmiSelectPayload();
                if (attributes != null)
                {
                    payload.Attributes = new List<string>(attributes);
                }
                payload.WhereClause = whereClause;
                byte[] commandData = SerializePayload(payload);
                // Dictionary.Add throws ArgumentException if the same command key is already
                // present, so each class can appear only once per batch.
                commandList.Add(wmiProxyCommandName, commandData);
            }
        }

        internal static void AddCallCommand(string className, string methodName, Dictionary<string, object> callData, string instancePath, Dictionary<string, byte[]> commandList)
        {
            // Same batching rule as AddSelectCommand: an unmapped class and method pair is skipped
            // silently.
            string wmiProxyCommandName = GetWmiProxyCallCommand(className, methodName);
            if (wmiProxyCommandName != null)
            {
                WmiCallPayload payload = new WmiCallPayload();
                payload.callData = callData;
                payload.InstancePath = instancePath;
                byte[] commandData = SerializePayload(payload);
                // A second call for the same class and method in one batch throws, because the
                // command name is the dictionary key.
                commandList.Add(wmiProxyCommandName, commandData);
            }
        }
    #endregion
    }
}
