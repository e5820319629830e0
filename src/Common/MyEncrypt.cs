/*
 * Hashes text to a lowercase hexadecimal MD5 digest of its UTF-8 bytes.
 */
using System.Security.Cryptography;
using System.Text;

namespace Com.Velvirio.Common
{
    /// <summary>
    /// 加密
    /// </summary>
    public class MyEncrypt
    {
        /// <summary>
        /// MD5加密，返回32位十六进制字符串
        /// </summary>
        public static string Md5Encrypt(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                {
                    // Two hex digits per byte turn the 16-byte hash into 32 characters.
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
