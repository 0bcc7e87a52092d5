/*
 * Maps a command name from the command line to a new ICommand instance. The name is uppercased
 * with invariant rules first, so "/ddc" and "/DDC" reach the same case. Each call returns a fresh
 * object whose Data the caller fills in afterwards. Unknown names raise a CommandException instead
 * of returning null.
 */
using System;
using System.Globalization;
using System.Security;
using System.Security.Permissions;

namespace Obrotro.Dmc.Config.Tool
{
    /// <summary>
    /// Defines the <see cref="CommandFactory" />
    /// </summary>
    public sealed class CommandFactory
    {
        /// <summary>
        /// Prevents a default instance of the <see cref="CommandFactory"/> class from being created.
        /// </summary>
        CommandFactory()
        {
        }

        /// <summary>
        /// The GetInstance
        /// </summary>
        /// <param name="name">The <see cref="string"/></param>
        /// <returns>The <see cref="ICommand"/></returns>
        public static ICommand GetInstance(string name)
        {
            // Because of this, an unknown name is reported in uppercase: "/foo" gives "Command FOO
            // is not supported".
            name = name.ToUpperInvariant();

            ICommand command = null;

            // DEFAULT has a constant but no case here, so naming it on the command line ends in
            // "not supported"; the chain appends it itself.
            switch (name)
            {
                // A name needs both a constant in CommandConstant and a case here to be accepted.
                case CommandConstant.UpgradeCommand:

                    command = new UpgradeCommand();

                    break;
                case CommandConstant.BrokerCommand:

                    command = new BrokerCommand();

                    break;
                case CommandConstant.XenAppCommand:

                    command = new XenAppCommand();

                    break;
                case CommandConstant.RemoveCommand:

                    command = new RemoveCommand();

                    break;
                case CommandConstant.UninstallCommand:

                    command = new UninstallCommand();

                    break;
                case CommandConstant.SiteCommand:

                    command = new SiteCommand();

                    break;
                case CommandConstant.DisableHdxCommand:
                    command = new DisableHdxCommand();

                    break;
                case CommandConstant.RegisterDotNetCommand:

                    command = new RegisterDotNetCommand();

                    break;
                case CommandConstant.ConfigureNetScalerInsightCommand:

                    // Both NetScaler names build the same class, and the constant passed to the
                    // constructor is the only difference between the two instances.
                    command = new ConfigureNetScalerInsightCommand(CommandConstant.ConfigureNetScalerInsightCommand);
                    break;
                case CommandConstant.UnConfigureNetScalerInsightCommand:

                    command = new ConfigureNetScalerInsightCommand(CommandConstant.UnConfigureNetScalerInsightCommand);
                    break;
                case CommandConstant.RemoteAssistanceCommand:

                    command = new RemoteAssistanceCommand();

                    break;
                case CommandConstant.CreateSiteGroupsCommand:

                    command = new CreateSiteGroupsCommand();

                    break;
                default:

                    var exception = string.Format(CultureInfo.CurrentCulture, "Command {0} is not supported", name);

                    throw new CommandException(exception);
            }

            // Never null here: every case assigns an instance and the default case throws.
            return command;
        }
    }
}
