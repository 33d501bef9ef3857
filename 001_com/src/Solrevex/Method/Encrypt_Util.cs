using System.Security.Cryptography;
using System.Text;

namespace Solrevex.Method
{
    /// <summary>
    /// 加密工具
    /// </summary>
    public static class Encrypt_Util
    {
        /// <summary>
        /// 字符串（UTF-8）的 MD5，32 位小写十六进制
        /// </summary>
        public static string GetMd5(string s)
        {
            // A null s throws here.
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(s)))
                {
                    // "x2" gives two lowercase hex digits per byte, so the 16 hash bytes become 32
                    // characters.
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
