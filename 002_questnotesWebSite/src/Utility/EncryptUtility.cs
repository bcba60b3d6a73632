/*
 * Encrypts and decrypts strings with AES for storage on the device, using Base64 for the stored
 * text. Both methods build their AES instance through the same key derivation from a constant
 * passphrase and salt. That gives identical key and IV, so Decrypt reverses Encrypt.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace questnotesWebSite.Utility
{
    /// <summary>
    /// 端末に保存するパスワードの暗号化(AES)
    /// </summary>
    public static class EncryptUtility
    {
        /// <summary>
        /// PassPhrase and Salt feed every key. Changing either makes values stored earlier
        /// impossible to decrypt.
        /// </summary>
        private const string PassPhrase = "questnotesWebSite.IsolatedStorage";
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("QuestNotesSalt01");

        public static string Encrypt(string text)
        {
            using (var aes = CreateAes())
            using (var stream = new MemoryStream())
            {
                // The CryptoStream must be disposed before ToArray, because disposing writes the
                // final padded block; reading earlier would lose it.
                using (var crypto = new CryptoStream(stream, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    // Null is encrypted as an empty string, which still yields one 16-byte padding
                    // block, or 24 Base64 characters.
                    var data = Encoding.UTF8.GetBytes(text ?? "");
                    crypto.Write(data, 0, data.Length);
                }
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        public static string Decrypt(string text)
        {
            using (var aes = CreateAes())
            using (var stream = new MemoryStream())
            {
                using (var crypto = new CryptoStream(stream, aes.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    // Invalid Base64 throws here. Corrupted ciphertext throws a
                    // CryptographicException when the CryptoStream is disposed and the padding is
                    // checked.
                    var data = Convert.FromBase64String(text);
                    crypto.Write(data, 0, data.Length);
                }
                var result = stream.ToArray();
                return Encoding.UTF8.GetString(result, 0, result.Length);
            }
        }

        private static AesManaged CreateAes()
        {
            // Successive GetBytes calls continue one derived stream. With the default 256-bit key
            // and 128-bit block, the key takes the first 32 bytes and the IV the next 16, so
            // swapping the two lines changes both.
            var key = new Rfc2898DeriveBytes(PassPhrase, Salt);
            var aes = new AesManaged();
            aes.Key = key.GetBytes(aes.KeySize / 8);
            aes.IV = key.GetBytes(aes.BlockSize / 8);
            return aes;
        }
    }
}
