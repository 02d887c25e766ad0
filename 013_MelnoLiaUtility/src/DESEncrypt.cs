/*
 * Turns text into uppercase hex DES ciphertext and back again. Both directions get the DES key and
 * IV from CreateDes. The key string is either passed in or read from the "safetykey" app setting,
 * which becomes empty when the setting is absent. A value therefore decrypts only with the same
 * key string, and Encrypt's output is exactly the input Decrypt expects.
 */
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace MelnoLia.Utility
{
    /// <summary>
    /// DES 加密与解密，密文为十六进制字符串
    /// </summary>
    public static class DESEncrypt
    {
        /// <summary>
        /// 用网站的密钥(appSettings "safetykey")加密
        /// </summary>
        public static string Encrypt(string text)
        {
            return Encrypt(text, ConfigurationManager.AppSettings["safetykey"] ?? string.Empty);
        }

        /// <summary>
        /// 加密
        /// </summary>
        public static string Encrypt(string text, string key)
        {
            byte[] input = Encoding.UTF8.GetBytes(text ?? string.Empty);
            // The default CBC mode and PKCS7 padding round the input up to the next whole 8-byte
            // block. For example, "abc" (3 bytes) becomes 8 bytes, or 16 hex digits. Null or empty
            // text still yields one full padding block.
            using (DES des = CreateDes(key))
            using (MemoryStream ms = new MemoryStream())
            {
                // The final padded block is written only when the CryptoStream is disposed, so the
                // bytes are read after this block closes. MemoryStream.ToArray still works on the
                // closed stream.
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(input, 0, input.Length);
                }
                StringBuilder sb = new StringBuilder();
                foreach (byte b in ms.ToArray())
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// 用网站的密钥(appSettings "safetykey")解密
        /// </summary>
        public static string Decrypt(string text)
        {
            return Decrypt(text, ConfigurationManager.AppSettings["safetykey"] ?? string.Empty);
        }

        /// <summary>
        /// 解密；text 为空时为空字符串
        /// </summary>
        public static string Decrypt(string text, string key)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            // Each byte comes from two hex digits in either case. A non-hex pair makes
            // Convert.ToByte throw FormatException.
            byte[] input = new byte[text.Length / 2];
            for (int i = 0; i < input.Length; i++)
            {
                input[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
            }
            using (DES des = CreateDes(key))
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(input, 0, input.Length);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        /// <summary>
        /// 密钥与向量取密钥字符串 MD5 的前 8 个字节
        /// </summary>
        private static DES CreateDes(string key)
        {
            byte[] hash;
            using (MD5 md5 = MD5.Create())
            {
                hash = md5.ComputeHash(Encoding.UTF8.GetBytes(key ?? string.Empty));
            }
            // MD5 yields 16 bytes and DES takes exactly 8, so the first 8 serve as both key and
            // IV. A null key hashes the same as an empty one.
            byte[] keyBytes = new byte[8];
            Array.Copy(hash, keyBytes, 8);
            DES des = DES.Create();
            des.Key = keyBytes;
            des.IV = keyBytes;
            return des;
        }
    }
}
