using System.Runtime.InteropServices;

namespace HtmlAgilityPack
{
    /// <summary>
    /// Error code
    /// </summary>
    [ComVisible(true)]
    public enum HtmlParseErrorCode
    {
        /// <summary>
        /// Indicates that a tag was opened, but never closed.
        /// </summary>
        TagNotClosed = 0,
        /// <summary>
        /// Indicates that an end tag was found, but never opened.
        /// </summary>
        TagNotOpened = 1,
        /// <summary>
        /// Indicates a charset mismatch.
        /// </summary>
        CharsetMismatch = 2,
        /// <summary>
        /// Indicates that an end tag was found in an empty tag.
        /// </summary>
        EndTagNotRequired = 3,
        /// <summary>
        /// Indicates that an end tag is not valid at this position.
        /// </summary>
        EndTagInvalidHere = 4,
    }
}
