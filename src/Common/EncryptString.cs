/*
 * DES encryption of short strings such as the saved password: the text's UTF-8 bytes are
 * encrypted with a fixed key and vector and written as Base64, and decryption reverses it.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace GameAssist.Common
{
    public class EncryptString
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("GaAs!Key");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("GaAs!Ivc");

        /// <summary>
        /// 加密
        /// </summary>
        public static string DESEncrypt(string text)
        {
            using (DES des = DES.Create())
            {
                return Convert.ToBase64String(Transform(des.CreateEncryptor(Key, IV), Encoding.UTF8.GetBytes(text)));
            }
        }

        /// <summary>
        /// 解密
        /// </summary>
        public static string DESDecrypt(string text)
        {
            using (DES des = DES.Create())
            {
                return Encoding.UTF8.GetString(Transform(des.CreateDecryptor(Key, IV), Convert.FromBase64String(text)));
            }
        }

        private static byte[] Transform(ICryptoTransform transform, byte[] data)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (CryptoStream crypto = new CryptoStream(stream, transform, CryptoStreamMode.Write))
                {
                    crypto.Write(data, 0, data.Length);
                }
                return stream.ToArray();
            }
        }
    }
}
