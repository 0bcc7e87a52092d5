using System;

namespace Obrotro.Dmc.Common.Utilities
{
    /// <summary>
    /// Tells code analysis that a parameter is checked for null before use.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class ValidatedNotNullAttribute : Attribute
    {
    }
}
