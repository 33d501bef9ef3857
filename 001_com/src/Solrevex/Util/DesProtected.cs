using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Solrevex.Util
{
    /// <summary>
    /// DES 加密解密：密钥与向量取自 key 的 MD5
    /// </summary>
    public class DesProtected
    {
        private readonly byte[] key = new byte[8];
        private readonly byte[] iv = new byte[8];

        public DesProtected(string key)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
                Array.Copy(hash, 0, this.key, 0, 8);
                Array.Copy(hash, 8, this.iv, 0, 8);
            }
        }

        //加密，结果为 Base64
        public string Encrpytion(string plain)
        {
            byte[] data = Encoding.UTF8.GetBytes(plain);
            using (DES des = DES.Create())
            {
                return Convert.ToBase64String(Transform(des.CreateEncryptor(key, iv), data));
            }
        }

        //解密
        public string Decrypt(string cipher)
        {
            byte[] data = Convert.FromBase64String(cipher);
            using (DES des = DES.Create())
            {
                return Encoding.UTF8.GetString(Transform(des.CreateDecryptor(key, iv), data));
            }
        }

        private static byte[] Transform(ICryptoTransform transform, byte[] data)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, transform, CryptoStreamMode.Write))
                {
                    cs.Write(data, 0, data.Length);
                }
                return ms.ToArray();
            }
        }
    }
}
