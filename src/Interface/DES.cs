/*
 * Encrypts and decrypts strings with AES under a key hashed from a text key. EncodeDES returns
 * Base64 of the random IV followed by the ciphertext, and DecodeDES splits that same layout back
 * apart, so both calls need the same key string.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace 新版校级报名管理系统.Interface
{
    /// <summary>
    /// 字符串的加密与解密（数据库字段用）：AES，每次加密用新的随机向量，向量放在密文之前，结果为Base64字符串
    /// </summary>
    public class DES
    {
        public static string EncodeDES(string key, string str)
        {
            Aes aes = Aes.Create();
            // SHA-256 always yields 32 bytes, so AES runs with a 256-bit key whatever the length
            // of the key string.
            aes.Key = new SHA256Managed().ComputeHash(Encoding.UTF8.GetBytes(key));
            byte[] buffer = Encoding.UTF8.GetBytes(str);
            byte[] data = aes.CreateEncryptor().TransformFinalBlock(buffer, 0, buffer.Length);
            byte[] result = new byte[aes.IV.Length + data.Length];
            aes.IV.CopyTo(result, 0);
            data.CopyTo(result, aes.IV.Length);
            return Convert.ToBase64String(result);
        }

        public static string DecodeDES(string key, string str)
        {
            Aes aes = Aes.Create();
            aes.Key = new SHA256Managed().ComputeHash(Encoding.UTF8.GetBytes(key));
            byte[] buffer = Convert.FromBase64String(str);
            byte[] iv = new byte[aes.IV.Length];
            // The first IV-length bytes (16 for AES) are the IV that EncodeDES wrote; the rest is
            // the ciphertext.
            Array.Copy(buffer, iv, iv.Length);
            aes.IV = iv;
            return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(buffer, iv.Length, buffer.Length - iv.Length));
        }
    }
}
