/*
 * Checks the bootstrapper's rules that need no window. It covers how BuildVersion parses and
 * orders build names, and how DownloadSource picks the version, bitness and package address from
 * its arguments. XmlSettingsReader is tested by loading temporary files through file URIs.
 * DotNetMMIO's shared memory section is tested by opening the section and event it creates by
 * name, as the .NET installer would, and reading and writing raw bytes at fixed offsets.
 */
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Text;
using System.Threading;
using BootStrapper;
using BootStrapper.MMIO;
using Xunit;

namespace BELDAFEN.Tests
{
    public class BootStrapperRulesTests
    {
        /// <summary>
        /// Web root that DownloadSource joins with the version folder and the package file name
        /// when no URL argument is given.
        /// </summary>
        private const string ROOT_URL = "http://download.vendor.example/downloads/pro/";

        // ---- BuildVersion ----

        [Theory]
        [InlineData("5003fx", true)]
        [InlineData("", false)]
        [InlineData("fx5003", false)]
        [InlineData("5003fx1", false)]
        [InlineData("5003", false)]
        [InlineData("99999999999999999999fx", false)]
        [InlineData(null, false)]
        public void BuildVersionAcceptsOnlyDigitsThenLetters(string text, bool valid)
        {
            // Record.Exception gives null when the constructor succeeds and the thrown exception
            // otherwise, so the same line serves valid and invalid cases.
            Exception ex = Record.Exception(() => new BuildVersion(text));

            if (valid)
            {
                Assert.Null(ex);
                // A valid build name round-trips: ToString gives back exactly the text it was
                // parsed from.
                Assert.Equal(text, new BuildVersion(text).ToString());
            }
            else
            {
                // Every bad case, including null, empty, letters first, a trailing digit and 20
                // nines that overflow any 64-bit integer, must surface as one of these two types.
                // An OverflowException or NullReferenceException would fail here.
                Assert.True(ex is ArgumentException || ex is FormatException, "unexpected: " + ex);
            }
        }

        /// <summary>
        /// The number compares first, so 999zz &lt; 1000aa although "9" sorts after "1" as text. A
        /// prefix sorts first (5000g &lt; 5000gk). Letters compare ordinally, so 5000Z &lt; 5000a
        /// because 'Z' is 90 and 'a' is 97.
        /// </summary>
        [Theory]
        [InlineData("999zz", "1000aa")]
        [InlineData("5000gk", "5000gl")]
        [InlineData("5000g", "5000gk")]
        [InlineData("5000Z", "5000a")]
        public void BuildVersionOrdersByNumberThenLettersOrdinal(string lower, string higher)
        {
            BuildVersion low = new BuildVersion(lower);
            BuildVersion high = new BuildVersion(higher);

            // Each operator is checked in both directions, so a wrongly mirrored < or > fails.
            Assert.True(low < high);
            Assert.True(high > low);
            Assert.False(high < low);
            Assert.False(low > high);
            Assert.True(low != high);
            Assert.False(low == high);
        }

        [Fact]
        public void BuildVersionsWithTheSameNumberAndLettersAreEqual()
        {
            BuildVersion a = new BuildVersion("5000gk");
            BuildVersion b = new BuildVersion("5000gk");

            Assert.True(a == b);
            Assert.False(a != b);
            Assert.False(a < b || a > b);
            Assert.True(a.Equals(b));
            // Equal values must hash alike, or they would be lost as dictionary or set keys.
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
            // Equality is case-sensitive on the letters, and Equals with a string of the same text
            // is false, so it compares only with BuildVersion objects.
            Assert.False(a.Equals(new BuildVersion("5000GK")));
            Assert.False(a.Equals("5000gk"));
        }

        [Fact]
        public void NullBuildVersionIsLowerThanAnyAndEqualOnlyToNull()
        {
            // The operators are called with null operands and must not throw: null ranks below any
            // build.
            BuildVersion none = null;
            BuildVersion alsoNone = null;
            BuildVersion v = new BuildVersion("1aa");

            Assert.True(none == null);
            Assert.False(none != null);
            Assert.True(none < v);
            Assert.True(v > none);
            Assert.False(v < none);
            Assert.False(none > v);
            // Two nulls are equal, so neither is lower or higher than the other.
            Assert.False(none < alsoNone || none > alsoNone);
            Assert.True(none == alsoNone);
            Assert.True(v != none);
            Assert.False(v.Equals(null));
            // As Program.ShowRemovableDriveWarning uses it: nothing installed counts as older.
            Assert.True(none < new BuildVersion("5000gk") || none == new BuildVersion("5000gk"));
        }

        // ---- DownloadSource ----

        [Fact]
        public void DownloadVersionIsUrlFolderThenForcedBuildThenLatest()
        {
            // Forced build, used only when the URL argument gives no version.
            BuildVersion forced = new BuildVersion("4999ab");

            // Precedence, traced: a URL argument whose last folder is a build wins (5003fx),
            // whether it is a local path or an http address. With an empty URL the forced 4999ab
            // wins, and with neither, the latest 5010aa is used.
            Assert.Equal("5003fx", new DownloadSource(Bitness.NONE, "/tmp/pkgs/5003fx", "5010aa", forced, ROOT_URL).Version);
            Assert.Equal("5003fx", new DownloadSource(Bitness.NONE, "http://host.example/pkgs/5003fx", "5010aa", forced, ROOT_URL).Version);
            Assert.Equal("4999ab", new DownloadSource(Bitness.NONE, "", "5010aa", forced, ROOT_URL).Version);
            Assert.Equal("5010aa", new DownloadSource(Bitness.NONE, "", "5010aa", null, ROOT_URL).Version);
        }

        [Fact]
        public void BitnessIsForcedElseTheOperatingSystems()
        {
            // The expected value depends on the machine that runs the test.
            Bitness os = Environment.Is64BitOperatingSystem ? Bitness.X64 : Bitness.X32;

            // Bitness.NONE means not forced, so the operating system's bitness is used; X32 and
            // X64 override it even on the other kind of system.
            Assert.Equal(os, new DownloadSource(Bitness.NONE, "", "5003fx", null, ROOT_URL).Bitness);
            Assert.Equal(Bitness.X32, new DownloadSource(Bitness.X32, "", "5003fx", null, ROOT_URL).Bitness);
            Assert.Equal(Bitness.X64, new DownloadSource(Bitness.X64, "", "5003fx", null, ROOT_URL).Bitness);
        }

        [Fact]
        public void PackageAddressIsRootUrlPlusVersionPlusBitnessFile()
        {
            DownloadSource s32 = new DownloadSource(Bitness.X32, "", "5003fx", null, ROOT_URL);
            DownloadSource s64 = new DownloadSource(Bitness.X64, "", "5003fx", null, ROOT_URL);

            // The address is the root, the version, a slash, and the file name constant for the
            // bitness; the two constants must differ or both bitnesses would fetch one package.
            Assert.Equal(ROOT_URL + "5003fx/" + DownloadSource.PACKAGE_FILE_32, s32.PackageUrl);
            Assert.Equal(ROOT_URL + "5003fx/" + DownloadSource.PACKAGE_FILE_64, s64.PackageUrl);
            Assert.NotEqual(DownloadSource.PACKAGE_FILE_32, DownloadSource.PACKAGE_FILE_64);
            Assert.False(s32.IsLocal);
        }

        [Fact]
        public void PackageAddressFromUrlArgumentIsThatFolderPlusFile()
        {
            // Path.Combine makes a local path in the running system's form, which DownloadSource
            // must treat as local.
            string folder = Path.Combine(Path.GetTempPath(), "pkgs", "5003fx");
            DownloadSource local = new DownloadSource(Bitness.X64, folder, "5010aa", null, ROOT_URL);
            DownloadSource web = new DownloadSource(Bitness.X32, "https://host.example/pkgs/5003fx", "5010aa", null, ROOT_URL);

            Assert.True(local.IsLocal);
            // A local folder is joined with Path.Combine, while a web folder keeps its URL and
            // gets a "/" before the file name.
            Assert.Equal(Path.Combine(folder, DownloadSource.PACKAGE_FILE_64), local.PackageUrl);
            Assert.False(web.IsLocal);
            Assert.Equal("https://host.example/pkgs/5003fx/" + DownloadSource.PACKAGE_FILE_32, web.PackageUrl);
        }

        [Fact]
        public void InvalidVersionFlagIsSetOnlyForAUrlFolderThatIsNotABuild()
        {
            // "latest" and "v5003" are not build names, so the flag is set. A build-named folder
            // clears it, and with an empty URL even an unparsable latest version leaves it false,
            // because the flag speaks only for the URL argument.
            Assert.True(new DownloadSource(Bitness.NONE, "/tmp/pkgs/latest", "5010aa", null, ROOT_URL).invalidCommandLineVersion);
            Assert.True(new DownloadSource(Bitness.NONE, "http://host.example/pkgs/v5003", "5010aa", null, ROOT_URL).invalidCommandLineVersion);
            Assert.False(new DownloadSource(Bitness.NONE, "/tmp/pkgs/5003fx", "5010aa", null, ROOT_URL).invalidCommandLineVersion);
            Assert.False(new DownloadSource(Bitness.NONE, "", "not a build", null, ROOT_URL).invalidCommandLineVersion);
        }

        // ---- XmlSettingsReader ----

        private static string WriteTempFile(string text)
        {
            // A GUID in "N" form (32 hex digits, no dashes) gives each file a unique name, so
            // leftovers from an earlier run cannot be read by mistake.
            string path = Path.Combine(Path.GetTempPath(), "bs-settings-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void SettingsFileGivesTheSetupExeAddress()
        {
            string path = WriteTempFile(
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" +
                "<setup>\n" +
                "  <exeUrl>http://download.vendor.example/downloads/pro/X1SearchSetup.exe</exeUrl>\n" +
                "</setup>\n");
            try
            {
                XmlSettingsReader reader = new XmlSettingsReader(new Uri(path).AbsoluteUri);

                Assert.True(reader.IsXmlLoaded());
                // GetExeUrl trims the element text, so the indentation and line breaks around it
                // in the file do not reach the address.
                Assert.Equal("http://download.vendor.example/downloads/pro/X1SearchSetup.exe", reader.GetExeUrl());
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SettingsAreNotLoadedWhenMissingOrNotASettingsFile()
        {
            // This file is never written, so only the other two are deleted in the finally block.
            string missing = Path.Combine(Path.GetTempPath(), "bs-missing-" + Guid.NewGuid().ToString("N") + ".xml");
            // The unclosed exeUrl element makes LoadXml throw. The next file is well-formed XML
            // but has the wrong root, so it takes the other not-loaded branch.
            string badXml = WriteTempFile("<setup><exeUrl>http://x.example/a.exe</setup>");
            string otherRoot = WriteTempFile("<html><exeUrl>http://x.example/a.exe</exeUrl></html>");
            try
            {
                foreach (string path in new[] { missing, badXml, otherRoot })
                {
                    XmlSettingsReader reader = new XmlSettingsReader(new Uri(path).AbsoluteUri);

                    Assert.False(reader.IsXmlLoaded(), path);
                    // IsNullOrEmpty accepts the null that GetExeUrl returns when nothing was
                    // loaded.
                    Assert.True(string.IsNullOrEmpty(reader.GetExeUrl()), path);
                }
            }
            finally
            {
                File.Delete(badXml);
                File.Delete(otherRoot);
            }
        }

        // ---- DotNetMMIO ----

        // Offsets of Microsoft's documented MmioDataStructure.
        private const int DOWNLOAD_ABORT = 2;
        private const int INSTALL_ABORT = 3;
        private const int DOWNLOAD_SO_FAR = 536;
        private const int INSTALL_SO_FAR = 537;
        /// <summary>
        /// Start of the event name, which the section stores as UTF-16 text ending in a NUL
        /// character.
        /// </summary>
        private const int EVENT_NAME = 538;

        [Fact]
        public void ProgressIsReadFromTheInstallersSection()
        {
            // Unique names keep this test's named section and event apart from any left by another
            // test or run.
            string section = "BsTestSection" + Guid.NewGuid().ToString("N");
            string eventName = "BsTestEvent" + Guid.NewGuid().ToString("N");
            // The constructor creates the section and the event; the test then opens both by name
            // from the installer's side.
            DotNetMMIO mmio = new DotNetMMIO(section, eventName);

            using (MemoryMappedFile map = MemoryMappedFile.OpenExisting(section))
            using (MemoryMappedViewAccessor view = map.CreateViewAccessor())
            {
                Assert.True(mmio.IsMapInitialized());
                // Two bytes per UTF-16 character plus two for the terminating NUL.
                byte[] name = new byte[eventName.Length * 2 + 2];
                view.ReadArray(EVENT_NAME, name, 0, name.Length);
                Assert.Equal(eventName + "\0", Encoding.Unicode.GetString(name));

                // 255 is the largest byte value. The total is the plain sum, 255 + 40 = 295,
                // neither averaged nor capped at 100 or 255.
                view.Write(DOWNLOAD_SO_FAR, (byte)255);
                view.Write(INSTALL_SO_FAR, (byte)40);
                Assert.Equal(255, mmio.GetDownloadProgress(true));
                Assert.Equal(40, mmio.GetInstallProgress(true));
                Assert.Equal(295, mmio.GetTotalProgress(true));

                // false keeps the values of the last read
                view.Write(INSTALL_SO_FAR, (byte)41);
                Assert.Equal(40, mmio.GetInstallProgress(false));
                // Passing true re-reads the section and picks up the new value 41.
                Assert.Equal(41, mmio.GetInstallProgress(true));
            }
        }

        [Fact]
        public void CancelSetsBothAbortFlagsAndSignalsTheEvent()
        {
            string section = "BsTestSection" + Guid.NewGuid().ToString("N");
            string eventName = "BsTestEvent" + Guid.NewGuid().ToString("N");
            DotNetMMIO mmio = new DotNetMMIO(section, eventName);

            using (MemoryMappedFile map = MemoryMappedFile.OpenExisting(section))
            using (MemoryMappedViewAccessor view = map.CreateViewAccessor())
            using (EventWaitHandle ev = EventWaitHandle.OpenExisting(eventName))
            {
                // A fresh section reads as zero and the event starts unsignalled; WaitOne(0)
                // checks the event without blocking.
                Assert.Equal(0, view.ReadByte(DOWNLOAD_ABORT));
                Assert.Equal(0, view.ReadByte(INSTALL_ABORT));
                Assert.False(ev.WaitOne(0));

                // Cancelling must set both abort bytes and signal the event, so the installer
                // stops whether it is downloading or installing.
                mmio.CancelInstallation();

                Assert.Equal(1, view.ReadByte(DOWNLOAD_ABORT));
                Assert.Equal(1, view.ReadByte(INSTALL_ABORT));
                Assert.True(ev.WaitOne(0));
            }
        }
    }
}
