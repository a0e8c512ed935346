using System;
using System.Runtime.InteropServices;

namespace HtmlAgilityPack
{
    /// <summary>
    /// Represents the attribute value quote character.
    /// </summary>
    [ComVisible(true)]
    public enum AttributeValueQuote
    {
        /// <summary>
        /// Single quote character(').
        /// </summary>
        SingleQuote,
        /// <summary>
        /// Double quote character(").
        /// </summary>
        DoubleQuote,
    }
}
