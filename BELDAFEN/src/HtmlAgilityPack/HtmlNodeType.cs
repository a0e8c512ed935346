using System.Runtime.InteropServices;

namespace HtmlAgilityPack
{
    /// <summary>
    /// Represents the type of the node.
    /// </summary>
    [ComVisible(true)]
    public enum HtmlNodeType
    {
        /// <summary>
        /// The root of the document.
        /// </summary>
        Document,
        /// <summary>
        /// An element.
        /// </summary>
        Element,
        /// <summary>
        /// A comment.
        /// </summary>
        Comment,
        /// <summary>
        /// A text node.
        /// </summary>
        Text,
    }
}
