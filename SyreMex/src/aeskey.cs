using System;
using System.Security.Cryptography;
using System.Text;

namespace SyreMex
{
    /// <summary>
    /// Decrypts the licence key text: base64 of AES-CBC ciphertext, with the key and IV derived
    /// from the passphrase. Text or a passphrase that does not fit throws.
    /// </summary>
    public class aeskey
    {
        private static readonly byte[] salt = Encoding.ASCII.GetBytes("pipossimple-salt");

        public string Decrypt(string text, string pass)
        {
            byte[] cipher = Convert.FromBase64String(text);
            using (var derive = new Rfc2898DeriveBytes(pass, salt, 1000))
            using (Aes aes = Aes.Create())
            {
                aes.Key = derive.GetBytes(32);
                aes.IV = derive.GetBytes(16);
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
                }
            }
        }
    }
}
