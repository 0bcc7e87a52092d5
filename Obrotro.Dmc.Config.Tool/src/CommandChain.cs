/*
 * Turns the command-line arguments into an ordered list of ICommand objects and runs them. Create
 * walks the tokens: a token starting with "/" or "-" names a command built by CommandFactory, and
 * any other token becomes the Data of the most recent command. Unless UNINSTALL or
 * CREATESITEGROUPS was named, DefaultCommand and RegisterDotNetCommand are appended at the end.
 * Execute then takes the target site from the SITE command and passes that one site to every
 * command in list order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;


namespace Obrotro.Dmc.Config.Tool
{
    /// <summary>
    /// Defines the <see cref="CommandChain" />
    /// </summary>
    public sealed class CommandChain
    {
        /// <summary>
        /// Prevents a default instance of the <see cref="CommandChain"/> class from being created.
        /// </summary>
        CommandChain ()
        {
        }

        /// <summary>
        /// The Create
        /// </summary>
        /// <param name="tokens">The <see cref="string[]"/></param>
        /// <returns>The <see cref="IList{ICommand}"/></returns>
        static IList<ICommand> Create (string[] tokens)
        {
            IList<ICommand> chain = new List<ICommand>();

            // Cleared by UNINSTALL or CREATESITEGROUPS at any position in the arguments.
            var appendDefaultCommand = true;

            foreach (var token in tokens)
            {
                if (true == token.StartsWith("/", true, CultureInfo.CurrentCulture) ||
                    true == token.StartsWith("-", true, CultureInfo.CurrentCulture))
                {
                    if (token.Length < 2)
                    {
                        var exception = string.Format(CultureInfo.CurrentCulture, "Invalid command {0}", token);

                        throw new CommandException(exception);
                    }

                    var name = token.Substring(1);
                    // REGISTERDOTNET on the command line adds nothing to the chain. A data token
                    // after it therefore attaches to the command before it, or throws if no
                    // command precedes it. It runs only through the append step below.
                    if (!name.ToUpperInvariant().Equals(CommandConstant.RegisterDotNetCommand, System.StringComparison.Ordinal))
                    {   
                        var command = CommandFactory.GetInstance(name);

                        chain.Add(command);
                    }

                    if (name.ToUpperInvariant().Equals(CommandConstant.UninstallCommand, System.StringComparison.Ordinal) || name.ToUpperInvariant().Equals(CommandConstant.CreateSiteGroupsCommand, System.StringComparison.Ordinal))
                    {
                        appendDefaultCommand = false;
                    }
                }
                else
                {
                    if (chain.Count > 0)
                    {
                        // A later data token overwrites an earlier one, so "/ddc a b" leaves Data
                        // as "b".
                        chain[chain.Count - 1].Data = token;
                    }
                    else
                    {
                        var exception = string.Format(CultureInfo.CurrentCulture, "Invalid command argument {0}", token);

                        throw new CommandException(exception);
                    }
                }
            }

            // always send /DEFAULT command if anything other than /UNINSTALL or /CREATESITEGROUPS is requested
            if (appendDefaultCommand)
            {
                chain.Add(new DefaultCommand());
                chain.Add(new RegisterDotNetCommand());
            }

            return chain;
        }

        /// <summary>
        /// The Execute
        /// </summary>
        /// <param name="commands">The <see cref="IList{ICommand}"/></param>
        static void Execute (IList<ICommand> commands)
        {
            // Stays "Director" unless a SITE command exists; with several, the last one wins. A
            // "/site" with no following token sets the site to null.
            var targetSite = CommandConstant.DefaultSiteName;

            foreach (var command in commands)
            {
                if (true == command.Name.Equals(CommandConstant.SiteCommand, System.StringComparison.Ordinal))
                {
                    targetSite = command.Data;
                }
            }

            foreach (var command in commands)
            {
                // Commands run in list order, and an exception from one stops the rest, including
                // the appended defaults. Example: "/site Foo /ddc host1" runs SiteCommand,
                // BrokerCommand, DefaultCommand and RegisterDotNetCommand, each with "Foo".
                command.Execute(targetSite);
            }
        }

        /// <summary>
        /// The CreateAndExecute
        /// </summary>
        /// <param name="args">The <see cref="string[]"/></param>
        /// <exception cref="CommandException">No arguments supplied!</exception>
        public static void CreateAndExecute(string[] args)
        {
            if (0 == args.Length)
            {
                throw new CommandException("No arguments supplied!");
            }

            var commands = CommandChain.Create(args);

            Execute(commands);
        }
    }
}
