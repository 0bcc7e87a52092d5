using Unity;

namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// Class which acts as a central container for dependency injection across Obrotro.Dmc.
    /// </summary>
    /// <seealso cref="http://msdn.microsoft.com/en-us/library/ff647108.aspx">Why Use an IoC Container?</seealso>
    public static class Dependencies
    {
        /// <summary>
        /// The default unity container for required dependencies across Obrotro.Dmc.
        /// </summary>
        private static IUnityContainer defaultContainer = new UnityContainer();

        /// <summary>
        /// The current container for required dependencies across Obrotro.Dmc.
        /// </summary>
        private static IUnityContainer currentContainer = defaultContainer.CreateChildContainer();

        /// <summary>
        /// Gets an instance of the default unity container.
        /// </summary>
        /// <returns>The unity container instance.</returns>
        public static IUnityContainer Default
        {
            // The root container, which is shared by every consumer in the process.
            get { return defaultContainer; }
        }

        /// <summary>
        /// Gets an instance of the current unity container.
        /// </summary>
        /// <returns>The child unity container instance.</returns>
        public static IUnityContainer Current
        {
            // Registrations made in the child container override those of the root without
            // changing it, and unresolved types fall back to the root.
            get { return currentContainer; }
        }
    }
}
