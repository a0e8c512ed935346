using System;
using System.IO;

namespace BootStrapper
{
    /// <summary>
    /// Works out which product package to fetch and from where. The version is the last part of
    /// the URL= folder when one was given, else the forced build, else the latest online version;
    /// the bitness is the forced one, else the operating system's.
    /// </summary>
    class DownloadSource
    {
        public const string PACKAGE_FILE_32 = "X1Search32.msi";
        public const string PACKAGE_FILE_64 = "X1Search64.msi";

        /// <summary>
        /// Set when URL= was given and its last part is not a build version; Version then holds
        /// that last part as it was.
        /// </summary>
        public bool invalidCommandLineVersion;

        public string Version { get; private set; }
        public Bitness Bitness { get; private set; }

        /// <summary>
        /// True when URL= named a local (or network share) folder, i.e. anything that is not an
        /// http or https address.
        /// </summary>
        public bool IsLocal { get; private set; }

        /// <summary>
        /// The full address of the package, or its full path when IsLocal.
        /// </summary>
        public string PackageUrl { get; private set; }

        public string PackageFileName
        {
            get { return Bitness == Bitness.X64 ? PACKAGE_FILE_64 : PACKAGE_FILE_32; }
        }

        /// <summary>
        /// restartUrl is the URL= folder ("" when not given); rootUrl must end with "/", since
        /// the version folder is appended to it as it is.
        /// </summary>
        public DownloadSource(Bitness forceBitness, string restartUrl, string latestVersion, BuildVersion forceBuildVersion, string rootUrl)
        {
            if (forceBitness != Bitness.NONE)
            {
                Bitness = forceBitness;
            }
            else
            {
                Bitness = Environment.Is64BitOperatingSystem ? Bitness.X64 : Bitness.X32;
            }

            if (!string.IsNullOrEmpty(restartUrl))
            {
                string folder = restartUrl.TrimEnd('/', '\\');
                Version = folder.Substring(folder.LastIndexOfAny(new[] { '/', '\\' }) + 1);
                try
                {
                    new BuildVersion(Version);
                }
                catch (Exception)
                {
                    invalidCommandLineVersion = true;
                }

                IsLocal = Utils.IsLocalPath(restartUrl);
                PackageUrl = IsLocal ? Path.Combine(folder, PackageFileName) : folder + "/" + PackageFileName;
            }
            else
            {
                Version = forceBuildVersion != null ? forceBuildVersion.ToString() : latestVersion;
                PackageUrl = rootUrl + Version + "/" + PackageFileName;
            }
        }
    }
}
