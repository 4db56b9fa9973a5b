using System;
using System.Security.Cryptography;
using System.Text;

namespace Utilities
{
    /// <summary>
    /// Symmetric text encryption (TripleDES, ECB, PKCS7) with base64 output. With useHashing the
    /// key is the MD5 hash of the given text; without it the text's bytes are the key.
    /// </summary>
    public static class EncDec
    {
        public static string Encrypt(string toEncrypt, bool useHashing, string key)
        {
            byte[] data = Encoding.UTF8.GetBytes(toEncrypt);
            using (ICryptoTransform transform = Create(useHashing, key).CreateEncryptor())
                return Convert.ToBase64String(transform.TransformFinalBlock(data, 0, data.Length));
        }

        public static string Decrypt(string cipherString, bool useHashing, string key)
        {
            byte[] data = Convert.FromBase64String(cipherString);
            using (ICryptoTransform transform = Create(useHashing, key).CreateDecryptor())
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(data, 0, data.Length));
        }

        private static TripleDES Create(bool useHashing, string key)
        {
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            if (useHashing)
            {
                using (MD5 md5 = MD5.Create())
                    keyBytes = md5.ComputeHash(keyBytes);
            }
            TripleDES des = TripleDES.Create();
            des.Key = keyBytes;
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.PKCS7;
            return des;
        }
    }
}
