/*
 * Encrypts a string with DES into Base64 text and decrypts it back, with UTF-8 for the plain text;
 * a value only decodes with a key that shares its first 8 characters.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace 新版校级报名管理系统.Interface
{
    /// <summary>
    /// 字符串的DES加密与解密（数据库字段用），结果为Base64字符串
    /// </summary>
    public class DES
    {
        public static string EncodeDES(string key, string str)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            // Key and IV both get the ASCII bytes of the first 8 characters of key; a key shorter
            // than 8 characters makes Substring throw.
            des.Key = des.IV = Encoding.ASCII.GetBytes(key.Substring(0, 8));
            byte[] buffer = Encoding.UTF8.GetBytes(str);
            return Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(buffer, 0, buffer.Length));
        }

        public static string DecodeDES(string key, string str)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Key = des.IV = Encoding.ASCII.GetBytes(key.Substring(0, 8));
            // str must be Base64 text; anything else makes FromBase64String throw.
            byte[] buffer = Convert.FromBase64String(str);
            return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(buffer, 0, buffer.Length));
        }
    }
}
