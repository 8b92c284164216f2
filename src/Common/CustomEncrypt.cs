using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using DraviLio.Properties;

namespace DraviLio.Common
{
    /// <summary>
    /// Encrypts the card fields of a purchase before they are sent to the API.
    /// </summary>
    public static class CustomEncrypt
    {
        /// <summary>
        /// AES-256-CBC with a key made from the API token of the selected environment and a new IV
        /// each call; gives Base64 of the IV followed by the cipher text. Null counts as empty.
        /// </summary>
        public static string Encrypt(string value)
        {
            string token = Settings.Default["API_TOKEN_" + Settings.Default.LANRIRIX_ENVIRONMENT_CODE].ToString();
            using (var aes = Aes.Create())
            using (var sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(token));
                aes.GenerateIV();
                using (var output = new MemoryStream())
                {
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] plain = Encoding.UTF8.GetBytes(value ?? "");
                        crypto.Write(plain, 0, plain.Length);
                    }
                    return Convert.ToBase64String(output.ToArray());
                }
            }
        }
    }
}
