namespace Ionic.Zip
{ 
    /// <summary> 
    /// Indicates whether data is being encrypted or decrypted. 
    /// </summary> 
    internal enum CryptoMode
    {
        /// <summary>
        /// Implicit values: Encrypt is 0 and Decrypt is 1, so keep this order.
        /// </summary>
        Encrypt,
        Decrypt
    }
}
