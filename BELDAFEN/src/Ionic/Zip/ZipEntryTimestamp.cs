using System;
using System.Runtime.InteropServices;

namespace Ionic.Zip
{
    /// <summary> 
    /// Specifies which formats of timestamps are stored for an entry in a zip archive.
    /// </summary>
    [ComVisibleAttribute(true), Flags]
    public enum ZipEntryTimestamp
    {
        /// <summary>
        /// Value indicating that timestamps are unset (not stored.)
        /// </summary>
        None = 0x0,

        /// <summary>
        /// Value indicating that DOS timestamps were stored. DOS-format timestamps have
        /// a 2-second precision.
        /// </summary>
        DOS = 0x1,

        /// <summary>
        /// Value indicating that Windows timestamps were stored. 
        /// </summary>
        Windows = 0x2,

        /// <summary>
        /// Value indicating that Unix timestamps were stored.
        /// </summary>
        Unix = 0x4,

        /// <summary>
        /// Info-ZIP format: such timestamps are stored with 1-second precision, in 
        /// UTC.
        /// </summary>
        InfoZip1 = 0x8,
    }
}
