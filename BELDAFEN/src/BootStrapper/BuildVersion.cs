using System;
using System.Globalization;

namespace BootStrapper
{
    /// <summary>
    /// A product build such as "5003fx": one or more digits (0-9), then one or more letters (a-z,
    /// A-Z), nothing else. Versions order by the number, then by the letters compared ordinally;
    /// ToString gives back the string it was built from.
    /// </summary>
    class BuildVersion
    {
        private readonly string buildString;
        private readonly long number;
        private readonly string letters;

        /// <summary>
        /// Throws ArgumentNullException for null and FormatException for any text that is not
        /// digits followed by letters (empty, letters first, digits after letters, spaces, a
        /// number too large for a long).
        /// </summary>
        public BuildVersion(string build)
        {
            if (build == null)
            {
                throw new ArgumentNullException("build");
            }

            int digitsEnd = 0;
            while (digitsEnd < build.Length && build[digitsEnd] >= '0' && build[digitsEnd] <= '9')
            {
                digitsEnd++;
            }

            int lettersEnd = digitsEnd;
            while (lettersEnd < build.Length && IsAsciiLetter(build[lettersEnd]))
            {
                lettersEnd++;
            }

            if (digitsEnd == 0 || lettersEnd == digitsEnd || lettersEnd != build.Length)
            {
                throw new FormatException("Not a build version (digits, then letters): \"" + build + "\"");
            }

            if (!long.TryParse(build.Substring(0, digitsEnd), NumberStyles.None, CultureInfo.InvariantCulture, out number))
            {
                throw new FormatException("Build number too large: \"" + build + "\"");
            }

            letters = build.Substring(digitsEnd);
            buildString = build;
        }

        private static bool IsAsciiLetter(char c)
        {
            return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z');
        }

        // Null counts as lower than any version (nothing installed is older than everything),
        // and null equals only null.
        private static int Compare(BuildVersion a, BuildVersion b)
        {
            if (ReferenceEquals(a, b))
            {
                return 0;
            }
            if (ReferenceEquals(a, null))
            {
                return -1;
            }
            if (ReferenceEquals(b, null))
            {
                return 1;
            }
            if (a.number != b.number)
            {
                return a.number < b.number ? -1 : 1;
            }
            return Math.Sign(string.CompareOrdinal(a.letters, b.letters));
        }

        public static bool operator <(BuildVersion a, BuildVersion b)
        {
            return Compare(a, b) < 0;
        }

        public static bool operator >(BuildVersion a, BuildVersion b)
        {
            return Compare(a, b) > 0;
        }

        public static bool operator ==(BuildVersion a, BuildVersion b)
        {
            return Compare(a, b) == 0;
        }

        public static bool operator !=(BuildVersion a, BuildVersion b)
        {
            return Compare(a, b) != 0;
        }

        public override bool Equals(object obj)
        {
            BuildVersion other = obj as BuildVersion;
            return !ReferenceEquals(other, null) && Compare(this, other) == 0;
        }

        public override int GetHashCode()
        {
            return number.GetHashCode() ^ StringComparer.Ordinal.GetHashCode(letters);
        }

        public override string ToString()
        {
            return buildString;
        }
    }
}
