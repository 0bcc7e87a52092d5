/*
 * Three ADEntry subclasses built from a path and a result property collection, both passed
 * unchanged to the base constructor; only UserEntry adds members, reading named attributes through
 * GetAttribute.
 */
using System;
using System.DirectoryServices;
using Obrotro.Dmc.Common;
namespace Obrotro.Dmc.Connector
{
    public class UserEntry : ADEntry
    {
        public UserEntry(string path, IResultPropertyCollection rpc) :
            base(path, rpc)
        {

        }

        public String DisplayName
        {
            get
            {
                return GetAttribute("displayName");
            }
        }
        public String Upn
        {
            get
            {
                // Looked up through GetAttribute on every read; nothing is cached here.
                return GetAttribute("userPrincipalName");
            }
        }
    }

    public class ComputerEntry : ADEntry
    {
        public ComputerEntry(string path, IResultPropertyCollection rpc) :
            base(path, rpc)
        {

        }
    }

    /// <summary>
    /// Adds no members of its own.
    /// </summary>
    public class SecurityGroupEntry : ADEntry
    {
        public SecurityGroupEntry(string path, IResultPropertyCollection rpc) :
            base(path, rpc)
        {

        }
    }
}
