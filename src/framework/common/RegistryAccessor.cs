/*
 * Reads and writes string values under HKEY_LOCAL_MACHINE. Any exception is logged as a warning
 * and replaced by a neutral result: an empty string when reading, false when writing.
 */
using System;
using Microsoft.Win32;
using com.mivenia.framework.common.logging;

namespace com.mivenia.framework.common
{
    public static class RegistryAccessor
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(RegistryAccessor));

        public static string HKLMReadString(string key, string name)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    using (var registryKey = Registry.LocalMachine.OpenSubKey(key, false))
                    {
                        // A missing key gives an empty string. A missing value, or one that is not
                        // a string, gives null through the as cast, so callers can receive either.
                        return registryKey == null ? string.Empty : registryKey.GetValue(name) as string;
                    }
                }
                catch (Exception e)
                {
                    Logger.WarnFormat("Registry HKLM\\{0} {1} konnte nicht gelesen werden: {2}", key, name, e.Message);
                    return string.Empty;
                }
            }
        }

        public static bool HKLMWrite(string key, string name, string value)
        {
            using (LogManager.GetTracer(Logger))
            {
                try
                {
                    // CreateSubKey opens the key or creates it, which needs write access to HKLM.
                    // A failure such as missing rights lands in the catch and returns false.
                    using (var registryKey = Registry.LocalMachine.CreateSubKey(key))
                    {
                        // A null value is stored as an empty string.
                        registryKey.SetValue(name, value ?? string.Empty);
                        return true;
                    }
                }
                catch (Exception e)
                {
                    Logger.WarnFormat("Registry HKLM\\{0} {1} konnte nicht geschrieben werden: {2}", key, name, e.Message);
                    return false;
                }
            }
        }
    }
}
