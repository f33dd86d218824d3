/*
 * Contains with a chosen comparison; a null source gives false, because a lifted comparison with
 * null is false.
 */
using System;

namespace Veldevik.ExtensibilityStudio.Deployment.Utilities
{
    internal static class StringExtensions
    {
        public static bool Contains(this string source, string toCheck, StringComparison comp)
        {
            return source?.IndexOf(toCheck, comp) >= 0;
        }
    }
}
