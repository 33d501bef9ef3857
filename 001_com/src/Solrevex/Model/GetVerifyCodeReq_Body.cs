using com.jalnetix.solrevex.Client.proto;
using Solrevex.Method;

namespace Solrevex.Model
{
    /// <summary>
    /// 获取验证码请求的消息体
    /// </summary>
    public class GetVerifyCodeReq_Body
    {
        private GetVerifyCodeReq req;

        public void SetGetVerifyCodeReq(string phone, int type)
        {
            // Call this before GetGetVerifyCodeReq. A later call replaces the request.
            this.req = new GetVerifyCodeReq { phone = phone, type = type };
        }

        public byte[] GetGetVerifyCodeReq()
        {
            return NetData_Util.Serialize(this.req);
        }
    }
}
