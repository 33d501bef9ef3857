using System;
using System.IO;

namespace Solrevex.Model
{
    /// <summary>
    /// 本地保存的登录信息
    /// </summary>
    public class UserInfoModel
    {
        private static readonly string FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserInfo.txt");

        /// <summary>
        /// 保存最近一次登录的账号和 Session
        /// </summary>
        public void Update(string userId, string token)
        {
            File.WriteAllLines(FilePath, new string[] { userId, token });
        }
    }
}
