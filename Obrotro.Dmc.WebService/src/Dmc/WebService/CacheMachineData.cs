/*
 * Builds a flat snapshot of a broker Machine for caching: the constructor copies its fields,
 * parses the OS version text into a Version, and fills the DNS name when the machine lacks one.
 * GetDnsName reads the ipAddress and machineName fields, so they must be assigned before it runs.
 * It tries a reverse DNS lookup of the IP address first and falls back to the part of the machine
 * name after the backslash.
 */
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.Connector.Broker;
using Obrotro.Dmc.Resources.Service;
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;

namespace Obrotro.Dmc.WebService
{
    public class CacheMachineData
    {
        #region Internal Variables
        /// <summary>
        /// Used only by the DNS-name fallback in GetDnsName; not exposed as properties.
        /// </summary>
        private string ipAddress;
        private string machineName;
        #endregion Internal Variables

        #region Constructors
        public CacheMachineData() { }

        public CacheMachineData(Machine machine)
        {
            ipAddress = machine.IPAddress;
            machineName = machine.MachineName;
            IsPvd = machine.IsPvd;
            OSVersion = GetVersion(machine.OSVersion);
            Sid = machine.Sid;
            MachineId = machine.Id;
            StartTime = machine.StartTime;
            // SessionSupport is read through .Value, so the machine must carry a session support
            // value or this line throws; the enum is stored as its int value.
            SessionSupport = (int)machine.SessionSupport.Value;
            AgentVersion = machine.AgentVersion;
            FunctionalLevel = machine.FunctionalLevel; 
            // Runs last because GetDnsName depends on ipAddress and machineName being set above.
            DnsName = GetDnsName(machine.DnsName);
        }
        #endregion Constructors

        #region Public Variables
        public string MachineId { get; set; }
        public string DnsName { get; set; }
        public bool IsPvd { get; set; }
        public Version OSVersion { get; set; }
        public DateTime? StartTime { get; set; }
        public string Sid { get; set; }
        public int SessionSupport { get; set; }
        public string AgentVersion { get; set; }
        public VdaFunctionalLevel FunctionalLevel { get; set; }
        #endregion Public Variables

        #region Private Methods
        /// <summary>
        /// Returns null for null or blank input or when no token contains a dot. The fourth
        /// space-separated token is preferred, e.g. "OS Name Edition 6.3.9600" gives 6.3.9600 from
        /// index 3.
        /// </summary>
        private static Version GetVersion(string osVersion)
        {
            Version retVal = null;
            if (!string.IsNullOrWhiteSpace(osVersion))
            {
                string osVersionString = osVersion.Trim();
                string[] osVersionTokens = osVersionString.Split(' ');
                if (osVersionTokens.Length > 3 && osVersionTokens[3].Contains("."))
                {
                    retVal = new Version(osVersionTokens[3]);
                }
                if (retVal == null)
                {
                    // Reached when there are three or fewer tokens or the fourth has no dot; the
                    // first dotted token wins, so "Version 10.0" yields 10.0.
                    foreach (string token in osVersionTokens)
                    {
                        if (token.Contains("."))
                        {
                            retVal = new Version(token);
                            break;
                        }
                    }
                }
            }
            return retVal;
        }

        private string GetDnsName(string dnsName)
        {
            string retVal = dnsName;
            // A supplied DNS name is returned unchanged; resolution happens only when it is null
            // or empty.
            if (string.IsNullOrEmpty(retVal))
            {
                try
                {
                    retVal = Dns.GetHostEntry(ipAddress).HostName;
                }
                catch (ArgumentNullException)
                {
                    Log.TraceMsg("Caught exception while resolving IP address to DNS name, falling back to default method");
                }
                catch (SocketException)
                {
                    Log.TraceMsg("Caught exception while resolving IP address to DNS name, falling back to default method");
                }

                // The lookup failed or gave an empty name, so the name is derived from a
                // DOMAIN\NAME style machine name.
                if (string.IsNullOrEmpty(retVal))
                {
                    // A missing name, or one with no backslash, cannot be split, so
                    // NotFoundException is thrown.
                    if (string.IsNullOrEmpty(machineName) || -1 == machineName.IndexOf('\\'))
                    {
                        Log.TraceMsg("Machine name: {0} passed to get desktop name is not valid.", machineName);

                        //Format the exception and throw it
                        string message = string.Format(CultureInfo.CurrentCulture, ErrorMessages.InvalidMachineName);
                        throw new NotFoundException(message);
                    }
                    string[] nameParts = machineName.Split('\\');
                    // More than one backslash, e.g. "a\b\c" giving three parts, is rejected the
                    // same way.
                    if (2 < nameParts.Length)
                    {
                        Log.TraceMsg("Machine name: {0} passed to get desktop name is not valid.", machineName);

                        //Format the exception and throw it
                        string message = string.Format(CultureInfo.CurrentCulture, ErrorMessages.InvalidMachineName);
                        throw new NotFoundException(message);
                    }
                    // Exactly two parts remain here, so this is the name after the backslash:
                    // "DOMAIN\PC01" gives "PC01".
                    retVal = nameParts[nameParts.Length - 1];
                }
            }
            return retVal;
        }
        #endregion Private Methods
    }
}
