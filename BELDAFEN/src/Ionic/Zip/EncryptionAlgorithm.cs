using System.Runtime.InteropServices;

namespace Ionic.Zip
{
    /// <summary> 
    /// An enum that specifies the type of encryption to use.
    /// </summary> 
    /// 
    /// <remarks> 
    /// <para>
    ///   The <c>enum</c> provides the possible values for the encryption to be used in
    ///   encrypting entries when creating or updating zip archives.  Those ciphers include
    ///   'traditional' Zip encryption (also sometimes called 'PKZip 2.0 encryption'),
    ///   AES 128 and AES 256.
    /// </para>
    /// </remarks> 
    [ComVisibleAttribute(true)]
    public enum EncryptionAlgorithm
    {
        /// <summary>
        /// No encryption at all.
        /// </summary> 
        None = 0,
        /// <summary>
        /// Traditional PKWARE encryption.
        /// </summary> 
        PkzipWeak,
        /// <summary>
        /// WinZip AES encryption (128 key bits).
        /// </summary> 
        WinZipAes128,
        /// <summary>
        /// WinZip AES encryption (256 key bits).
        /// </summary> 
        WinZipAes256,
        /// <summary>
        /// An encryption algorithm that is not supported by DotNetZip.
        /// </summary> 
        Unsupported,
    }
}
