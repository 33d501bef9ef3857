using com.jalnetix.solrevex.Client.proto;
using Solrevex.Method;

namespace Solrevex.Model
{
    /// <summary>
    /// 注册请求的消息体
    /// </summary>
    public class RegistReq_Body
    {
        private RegistReq req;

        public void SetRegistReq(string userId, string code, string newPWD)
        {
            // Call this before GetRegistReq. A later call replaces the request.
            this.req = new RegistReq { userId = userId, code = code, pwd = newPWD };
        }

        public byte[] GetRegistReq()
        {
            return NetData_Util.Serialize(this.req);
        }
    }
}
