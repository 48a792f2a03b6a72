namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// This delegate represents an object that can encrypt or decrypt
    /// a block of bytes. A boolean parameter indicates whether the data is to be
    /// encrypted or decrypted. For example:
    /// <code>
    /// static byte[] Encrypt(bool encrypt, byte[] data) {
    ///     return encrypt ? EncryptData(data) : DecryptData(data);
    /// }
    /// </code>
    /// </summary>
    /// <param name="encrypt">If set to <c>true</c> encrypt.</param>
    /// <param name="data">Data to encrypt or decrypt.</param>
    public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);
}
