using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Windows.Forms;




namespace Solrevex.Util
{
    /// <summary>
    /// 加密工具类 <Solrevex.Util;RASTool >
    /// </summary>
    public static class RASTool
    {

        #region 方法
        #region Methods

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="express">待加密字段</param>
        public static string Encryption(string express)
        {


            // Returns null for every input, as does Decrypt, so callers must handle a null result.
            return null;
        }
        /// <summary>
        /// 解码
        /// </summary>
        public static string Decrypt(string ciphertext)
        {


            return null;

        }



        #endregion
        #endregion
    }
}
