using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Talvolia.Encryption
{
    /// <summary>
    /// Creates the encryption used for the numbers stored in order, recent-list and commercial
    /// configuration files.
    /// </summary>
    public class EncryptionFactory
    {
        public EncryptionFactory()
        {
        }

        public IEncryption Create()
        {
            return new AesEncryption();
        }

        /// <summary>
        /// AES with the application's own key, so that any user of the install can read what
        /// another wrote (a commercial configuration is written by its administrator and read by
        /// every user). Each text gets a random IV, stored in front of the cipher text; the result
        /// is Base64.
        /// </summary>
        private class AesEncryption : IEncryption
        {
            public string Encrypt(string plainText)
            {
                using (Aes aes = Aes.Create())
                {
                    aes.Key = _key;
                    aes.GenerateIV();
                    byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
                    using (MemoryStream result = new MemoryStream())
                    {
                        result.Write(aes.IV, 0, aes.IV.Length);
                        using (CryptoStream crypto = new CryptoStream(result, aes.CreateEncryptor(), CryptoStreamMode.Write))
                        {
                            crypto.Write(plainBytes, 0, plainBytes.Length);
                        }
                        return Convert.ToBase64String(result.ToArray());
                    }
                }
            }

            public string Decrypt(string cipherText)
            {
                byte[] cipherBytes = Convert.FromBase64String(cipherText);
                using (Aes aes = Aes.Create())
                {
                    byte[] iv = new byte[aes.BlockSize / 8];
                    Array.Copy(cipherBytes, iv, iv.Length);
                    using (ICryptoTransform decryptor = aes.CreateDecryptor(_key, iv))
                    {
                        byte[] plainBytes = decryptor.TransformFinalBlock(cipherBytes, iv.Length, cipherBytes.Length - iv.Length);
                        return Encoding.UTF8.GetString(plainBytes);
                    }
                }
            }

            private static readonly byte[] _key = Encoding.ASCII.GetBytes("Talvolia.Belmevel.Encryption.Key");
        }
    }
}
