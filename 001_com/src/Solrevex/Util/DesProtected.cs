using System;
using System.Security.Cryptography;
using System.Text;

namespace Solrevex.Util
{
    /// <summary>
    /// 加密解密：用当前 Windows 用户的数据保护 (DPAPI) 加密，只有同一用户能解开；key 为附加熵
    /// </summary>
    public class DesProtected
    {
        /// <summary>
        /// The UTF-8 bytes of key, used as entropy. Decrypt needs the same key.
        /// </summary>
        private readonly byte[] entropy;

        public DesProtected(string key)
        {
            entropy = Encoding.UTF8.GetBytes(key);
        }

        //加密，结果为 Base64
        public string Encrpytion(string plain)
        {
            // The result is tied to the current Windows user, and another user cannot unprotect
            // it.
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(plain), entropy, DataProtectionScope.CurrentUser));
        }

        //解密
        public string Decrypt(string cipher)
        {
            // Throws FormatException on bad Base64 and CryptographicException when the user or the
            // entropy differs.
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(cipher), entropy, DataProtectionScope.CurrentUser));
        }
    }
}
