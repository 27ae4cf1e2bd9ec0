/*
 * Hashes text with MD5 and formats the 16-byte digest as 32 lowercase hex characters, two per
 * byte. A new MD5 instance is created and disposed on each call.
 */
using System.Security.Cryptography;
using System.Text;

namespace TaldaZo.Util
{
    public class SecureUtil
    {
        /// <summary>
        /// Lowercase hex MD5 of the UTF-8 bytes.
        /// </summary>
        public static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create()) {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text))) {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
