using com.jalnetix.solrevex.Client.proto;
using Solrevex.Method;

namespace Solrevex.Model
{
    /// <summary>
    /// 检查更新请求的消息体
    /// </summary>
    public class CheckVersionReq_Body
    {
        private CheckVersionReq req;

        public void SetCheckVersionReq(string channel, string version)
        {
            // Call this before GetCheckVersionReq. A later call replaces the request.
            this.req = new CheckVersionReq { channel = channel, version = version };
        }

        public byte[] GetCheckVersionReq()
        {
            return NetData_Util.Serialize(this.req);
        }
    }
}
