using System;
using System.Security.Cryptography;
using System.Text;

namespace Talvolia.Belmevel.Common
{
    public abstract class Hashing
    {
        /// <summary>
        /// Hashes the source string to a base 64 encoded string. 
        /// </summary>
        /// <param name="rawString">Plain text string to hash.</param>
        /// <returns>The base 64 encoded string.</returns>
        public static string HashToBase64String(string rawString)
        {
            // Hash the string using the SHA1 message digest algorithm.
            SHA1 sha = SHA1.Create();
            // The UTF-8 bytes hash to a 20-byte SHA-1 digest, so the Base64 result is always 28
            // characters. Equal inputs always give equal output. A null rawString makes GetBytes
            // throw.
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] encChars = encoding.GetBytes(rawString);
            int encLen = encChars.Length;
            byte[] encHashBytes = sha.ComputeHash(encChars, 0, encLen);
            string encBase64Pwd = Convert.ToBase64String(encHashBytes);

            // Return the hashed Base64 string.
            return encBase64Pwd;
        }
    }
}
