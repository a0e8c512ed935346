using System.Runtime.InteropServices;

namespace HtmlAgilityPack
{
    /// <summary>
    /// Represents the type of a mixed fragment.
    /// </summary>
    [ComVisible(true)]
    public enum MixedCodeDocumentFragmentType
    {
        /// <summary>
        /// A code fragment.
        /// </summary>
        Code,
        /// <summary>
        /// A text fragment.
        /// </summary>
        Text,
    }
}
