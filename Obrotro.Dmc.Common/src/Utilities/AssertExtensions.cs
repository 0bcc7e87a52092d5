using System;
using System.Linq.Expressions;

namespace Obrotro.Dmc.Common.Utilities
{
    /// <summary>
    /// Argument checks written as extension methods.
    /// </summary>
    public static class AssertExtensions
    {
        /// <summary>
        /// Throws when an object, or the member the selector reads from it, is null or an empty string.
        /// </summary>
        /// <typeparam name="T">The object type.</typeparam>
        /// <param name="obj">The object.</param>
        /// <param name="selector">Reads the member to check, e.g. <c>p => p.User</c>.</param>
        /// <exception cref="ArgumentNullException">The object or the member is null.</exception>
        /// <exception cref="ArgumentException">The member is an empty string.</exception>
        public static void AssertNotNullOrEmpty<T>(this T obj, Expression<Func<T, object>> selector)
        {
            if (obj == null)
            {
                throw new ArgumentNullException(typeof(T).Name);
            }

            string name = selector.Body.ToString();
            object value = selector.Compile()(obj);
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }

            if (value is string && ((string)value).Length == 0)
            {
                throw new ArgumentException("The value is empty.", name);
            }
        }
    }
}
