using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Ionic.Zip
{
    /// <summary> 
    /// A pointer to a method that is invoked to open the stream.
    /// </summary> 
    [ComVisibleAttribute(true)]
    public delegate System.IO.Stream OpenDelegate(String entryName);
}
