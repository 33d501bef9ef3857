using com.jalnetix.solrevex.Client;
using com.jalnetix.solrevex.Client.proto;
using Solrevex.Controller;
using Solrevex.Tap;

namespace psTools
{
    /// <summary>
    /// 加速用的服务器请求
    /// </summary>
    public static class NetWorkMgr
    {
        /// <summary>
        /// 请求游戏的路由，应答交给 TapController.GetAppRouteInfoResp
        /// </summary>
        public static void GetAppRouteInfoReq(GetAppRouteInfoReq req)
        {
            // The callback casts the reply to GetAppRouteInfoResp. A reply of any other type makes
            // the cast throw instead of reaching TapController.
            NetController.thisController.Request(MsgID.GetAppRouteInfoReqMessage_VALUE, req, message => TapController.GetAppRouteInfoResp((GetAppRouteInfoResp)message));
        }
    }
}
