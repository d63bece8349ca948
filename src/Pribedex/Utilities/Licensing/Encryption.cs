using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Pribedex.Utilities.Licensing
{
    /// <summary>
    /// Symmetric encryption of short strings (saved passwords, contract keys) with a pass phrase.
    /// </summary>
    public static class Encryption
    {
        private static readonly byte[] s_salt = Encoding.ASCII.GetBytes("Pribedex.Selmezo");

        /// <summary>
        /// Encrypts or decrypts a string with the given pass phrase. Encrypted text is Base64.
        /// </summary>
        /// <param name="text">The plain text to encrypt, or the Base64 text to decrypt.</param>
        /// <param name="key">The pass phrase.</param>
        /// <param name="encrypt">True to encrypt, false to decrypt.</param>
        /// <returns>The result; an empty string when the input is empty or cannot be decrypted
        /// with this key.</returns>
        public static string EncryptDecrypt(string text, string key, bool encrypt)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }

            try
            {
                using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(key ?? "", s_salt, 1000))
                using (Aes aes = Aes.Create())
                {
                    aes.Key = derive.GetBytes(32);
                    aes.IV = derive.GetBytes(16);
                    ICryptoTransform transform = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor();
                    byte[] input = encrypt ? Encoding.UTF8.GetBytes(text) : Convert.FromBase64String(text);
                    byte[] output;
                    using (MemoryStream stream = new MemoryStream())
                    {
                        using (CryptoStream crypto = new CryptoStream(stream, transform, CryptoStreamMode.Write))
                        {
                            crypto.Write(input, 0, input.Length);
                        }
                        output = stream.ToArray();
                    }
                    return encrypt ? Convert.ToBase64String(output) : Encoding.UTF8.GetString(output);
                }
            }
            catch (FormatException)
            {
                return "";
            }
            catch (CryptographicException)
            {
                return "";
            }
        }
    }
}
