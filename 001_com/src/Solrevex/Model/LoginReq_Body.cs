using com.jalnetix.solrevex.Client.proto;
using Solrevex.Method;

namespace Solrevex.Model
{
    /// <summary>
    /// 登录请求的消息体
    /// </summary>
    public class LoginReq_Body
    {
        private LoginReq req;

        public void SetLoginReq(int type, string thirdID, string token)
        {
            // Call this before GetLoginReq. thirdID is stored in the thirdId field.
            this.req = new LoginReq { type = type, thirdId = thirdID, token = token };
        }

        public byte[] GetLoginReq()
        {
            return NetData_Util.Serialize(this.req);
        }
    }
}
