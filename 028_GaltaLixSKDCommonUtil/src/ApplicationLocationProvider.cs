/*
 * Resolves paths under the application's base directory, or under a static override set through
 * ApplicationPath; assigning null restores the base directory.
 */
using System;
using System.IO;

namespace GaltaLix.SKD.Common.Util
{
    public class ApplicationLocationProvider
    {
        private static string overriddenLocation = null;

        private ApplicationLocationProvider()
        {
        }

        public static string ApplicationPath
        {
            get 
            {
                if (overriddenLocation == null)
                    return AppDomain.CurrentDomain.BaseDirectory;
                else
                    return overriddenLocation;
            }
            set { overriddenLocation = value; }
        }

        /// <summary>
        /// Combines the fragments left to right; a call with no fragments returns ApplicationPath
        /// unchanged.
        /// </summary>
        public static string GetSubDirectoryPath(params string[] pathFragments)
        {
            string result = ApplicationPath;
            for (int i = 0; i < pathFragments.Length; i++)
                result = Path.Combine(result, pathFragments[i]);
            return result;
        }
    }
}
