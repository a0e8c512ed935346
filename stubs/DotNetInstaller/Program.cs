// Stand-in for Microsoft's .NET 4.5.1 web installer (NDP451-KB2859818-Web.exe): installs nothing
// and exits with the integer in the environment setting DOTNET_INSTALLER_EXIT_CODE, 0 when unset.
using System;

namespace DotNetInstaller
{
    internal static class Program
    {
        private static int Main()
        {
            string code = Environment.GetEnvironmentVariable("DOTNET_INSTALLER_EXIT_CODE");
            return string.IsNullOrEmpty(code) ? 0 : int.Parse(code);
        }
    }
}
