// Stand-in for the maker's BELDAFEN.Common library: the product line's per-user data folder and
// the bootstrapper's log file in it.
using System;
using System.IO;

namespace BELDAFEN.Common
{
    public static class Settings
    {
        private static string productLine = "";

        public static string DataPath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), productLine);
            }
        }

        public static void Initialize(string productLine)
        {
            Settings.productLine = productLine ?? "";
            Directory.CreateDirectory(DataPath);
        }

        public static void InitializeBootstrapperLogging(string version)
        {
            Directory.CreateDirectory(DataPath);
            File.WriteAllText(Path.Combine(DataPath, "Bootstrapper.log"), version + Environment.NewLine);
        }
    }
}
