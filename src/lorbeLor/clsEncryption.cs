using System;
using System.Security.Cryptography;
using System.Text;

namespace lorbeLor
{
    public class clsEncryption
    {
        /// <summary>
        /// Decrypts Base64 AES-128-CBC text with PKCS7 padding, a zero IV and the UTF-8 bytes of key.
        /// </summary>
        public string AesDecryptString(string cipherText, string key)
        {
            byte[] cipher = Convert.FromBase64String(cipherText);
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = Encoding.UTF8.GetBytes(key);
                aes.IV = new byte[16];
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
                }
            }
        }
    }
}
