using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Ionic.Zip
{
    /// <summary> 
    /// A pointer to a method that is invoked when a ZipEntry is about to be closed. 
    /// </summary> 
    [ComVisibleAttribute(true)]
    public delegate void CloseDelegate(String entryName, Stream stream);
}
