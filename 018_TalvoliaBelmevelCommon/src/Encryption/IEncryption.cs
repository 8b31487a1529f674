namespace Talvolia.Encryption
{
    /// <summary>
    /// Reversible encryption of short texts such as card and account numbers.
    /// </summary>
    public interface IEncryption
    {
        string Encrypt(string plainText);

        string Decrypt(string cipherText);
    }
}
