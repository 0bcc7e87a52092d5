using System;

namespace Obrotro.Dmc.Config.Tool
{
    /// <summary>
    /// Defines the <see cref="Program" />, the entry of the configuration tool
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The Main hands the arguments to the command chain
        /// </summary>
        /// <param name="args">The <see cref="string[]"/> command line</param>
        /// <returns>0 on success, 1 when a command failed</returns>
        public static int Main (string[] args)
        {
            try
            {
                CommandChain.CreateAndExecute(args);
            }
            catch (CommandException exception)
            {
                Console.WriteLine(exception.Message);

                return 1;
            }

            return 0;
        }
    }
}
