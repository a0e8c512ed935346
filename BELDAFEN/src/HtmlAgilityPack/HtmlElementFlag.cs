using System;
using System.Runtime.InteropServices;

namespace HtmlAgilityPack
{
    /// <summary>
    /// Define flags for special nodes
    /// </summary>
    [Flags]
    [ComVisible(true)]
    public enum HtmlElementFlag
    {
        /// <summary>
        /// Defines a cdata node. Ex: 'script'
        /// </summary>
        CData = 1,
        /// <summary>
        /// Defines an empty node. Ex: 'img'
        /// </summary>
        Empty = 2,
        /// <summary>
        /// Defines a closed node. Ex: 'option'
        /// </summary>
        Closed = 4,
        /// <summary>
        /// Defines a node that can be overlapped. Like 'a' or 'font'.
        /// Special processing is made for those nodes, because people are
        /// messing up the use of those without any regards to w3c specifications.
        /// </summary>
        CanOverlap = 8,
    }
}
