using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Ionic.Zip
{
    /// <summary> 
    /// A pointer to a method that is invoked to write the stream.
    /// </summary> 
    [ComVisibleAttribute(true)]
    public delegate void WriteDelegate(String entryName, Stream stream);
}
