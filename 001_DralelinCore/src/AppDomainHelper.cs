/*
 * Static helpers that read the entry assembly's version from its file on disk and resolve a type
 * from its name string.
 */
using System;
using System.Reflection;

namespace Dralelin.Core
{
    public static class AppDomainHelper
    {
        public static Version Version
        {
            get
            {
                return AssemblyName.GetAssemblyName(Assembly.GetEntryAssembly().Location).Version;
            }
        }

        public static Type GetType(string aTypeName)
        {
            return Type.GetType(aTypeName);
        }
    }
}
