/*
 * Calls static and instance methods of the service assembly by reflection, public or not, so that
 * tests can reach internal helpers. Call finds the type by name under the Obrotro.Dmc.WebService
 * namespace, and CallOn uses the target's runtime type. Both cast the result to T.
 */
namespace Obrotro.Dmc.Tests.Trends
{
    using System;
    using System.Reflection;
    using System.Runtime.ExceptionServices;
    using Obrotro.Dmc.WebService;

    /// <summary>
    /// Calls the service's internal query helpers and chart writers the way its DAO does.
    /// </summary>
    internal static class Internals
    {
        /// <summary>
        /// LinqHelper only serves to locate the service assembly.
        /// </summary>
        private static readonly Assembly Service = typeof(LinqHelper).Assembly;

        internal static T Call<T>(string typeName, string method, params object[] args)
        {
            // Passing true makes GetType throw on a wrong type name instead of returning null.
            return (T)Invoke(Service.GetType("Obrotro.Dmc.WebService." + typeName, true), null, method, args);
        }

        internal static T CallOn<T>(object target, string method, params object[] args)
        {
            return (T)Invoke(target.GetType(), target, method, args);
        }

        private static object Invoke(Type type, object target, string method, object[] args)
        {
            var flags = BindingFlags.Public | BindingFlags.NonPublic | (target == null ? BindingFlags.Static : BindingFlags.Instance);
            try
            {
                // The method is looked up by name alone, so it must not be overloaded within the
                // chosen static or instance binding.
                return type.GetMethod(method, flags).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                // The helper's own exception is rethrown with its original stack, so Assert.Throws
                // sees its real type. The bare throw after it is never reached.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
