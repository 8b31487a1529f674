/*
 * EncryptFile streams the source through the cipher in 4096-byte reads and ends with DoFinal,
 * which pads and writes the held-back last block; every call uses the same FileKey.
 */
using System;
using System.IO;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace Talvolia.Encryption
{
    /// <summary>
    /// Encrypts a spooled document before it is uploaded.
    /// </summary>
    /// <remarks>
    /// Blowfish in CBC mode with PKCS#7 padding under the application's file key; the 8-byte IV
    /// is written first in the encrypted file.
    /// </remarks>
    public class EncryptBlowfish
    {
        private EncryptBlowfish()
        {
        }

        public static void EncryptFile(string sourcePath, string destinationPath)
        {
            // Blowfish blocks are 8 bytes, so CBC needs an 8-byte IV; a new one per call makes two
            // encryptions of one file differ.
            byte[] iv = new byte[8];
            new SecureRandom().NextBytes(iv);

            PaddedBufferedBlockCipher cipher = new PaddedBufferedBlockCipher(new CbcBlockCipher(new BlowfishEngine()), new Pkcs7Padding());
            cipher.Init(true, new ParametersWithIV(new KeyParameter(FileKey), iv));

            using (FileStream source = File.OpenRead(sourcePath))
            using (FileStream destination = File.Create(destinationPath))
            {
                destination.Write(iv, 0, iv.Length);
                byte[] buffer = new byte[4096];
                // GetOutputSize(4096) gives 4104 here, room for what one ProcessBytes call or
                // DoFinal writes.
                byte[] output = new byte[cipher.GetOutputSize(buffer.Length)];
                int read;
                while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
                {
                    // The padded cipher holds back the last block until DoFinal, so fewer bytes
                    // than read may come out.
                    int written = cipher.ProcessBytes(buffer, 0, read, output, 0);
                    destination.Write(output, 0, written);
                }
                // An empty source still gives one full 8-byte padding block after the IV.
                int last = cipher.DoFinal(output, 0);
                destination.Write(output, 0, last);
            }
        }

        private static readonly byte[] FileKey = Encoding.ASCII.GetBytes("Talvolia.Belmevel.KDF");
    }
}
