using com.jalnetix.solrevex.Client.proto;
using Solrevex.Method;

namespace Solrevex.Model
{
    /// <summary>
    /// 修改密码请求的消息体
    /// </summary>
    public class ChangePasswordReq_Body
    {
        private ChangePasswordReq req;

        public void SetChangePasswordReq(string userId, string code, string newPWD)
        {
            // Call this before GetChangePasswordReq. A later call replaces the request.
            this.req = new ChangePasswordReq { userId = userId, code = code, pwd = newPWD };
        }

        public byte[] GetChangePasswordReq()
        {
            return NetData_Util.Serialize(this.req);
        }
    }
}
