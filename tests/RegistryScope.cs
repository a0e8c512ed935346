/*
 * Gives each test a disposable scope over registry writes, so registry state set in one test does
 * not carry into the next. The constructor first clears the product key under the current user and
 * the framework key under the local machine. Set then creates a key, writes one value and records
 * the root and path. Dispose passes every recorded pair back to Delete.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace BELDAFEN.Tests
{
    /// <summary>
    /// Writes registry values for a test (Mono's own registry) and deletes the keys it made.
    /// </summary>
    internal sealed class RegistryScope : IDisposable
    {
        internal const string UNINSTALL = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\";
        internal const string RUN = @"Software\Microsoft\Windows\CurrentVersion\Run";
        internal const string PRODUCT = @"Software\BELDAFEN Search";
        internal const string DOT_NET = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full";
        /// <summary>
        /// One entry is added per Set call, so a key written twice is listed twice; the second
        /// Delete finds nothing and, with throwOnMissingSubKey false, does not throw.
        /// </summary>
        private readonly List<KeyValuePair<RegistryKey, string>> made = new List<KeyValuePair<RegistryKey, string>>();

        internal RegistryScope()
        {
            // A key left over from an earlier run would change what the test sees.
            Delete(Registry.CurrentUser, PRODUCT);
            Delete(Registry.LocalMachine, DOT_NET);
        }

        internal void Set(RegistryKey root, string path, string name, object value)
        {
            using (RegistryKey key = root.CreateSubKey(path))
            {
                key.SetValue(name, value);
            }
            made.Add(new KeyValuePair<RegistryKey, string>(root, path));
        }

        internal static void Delete(RegistryKey root, string path)
        {
            // Under Run only the one named value is removed, because deleting the whole Run tree
            // would also drop every other startup entry stored there.
            if (path == RUN)
            {
                using (RegistryKey key = root.OpenSubKey(path, true))
                {
                    // The null check covers a Run key that is absent, and passing false makes
                    // DeleteValue quiet when the value is missing.
                    key?.DeleteValue(BootStrapper.Settings.RAPTOR_RUN_VALUE_NM, false);
                }
                return;
            }
            root.DeleteSubKeyTree(path, false);
        }

        public void Dispose()
        {
            foreach (var key in made)
            {
                Delete(key.Key, key.Value);
            }
        }
    }
}
