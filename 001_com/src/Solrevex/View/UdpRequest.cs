using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using com.jalnetix.solrevex.Client;
using com.jalnetix.solrevex.Client.proto;
using Solrevex.Method;

namespace Solrevex.View
{
    /// <summary>
    /// UDP 请求：向服务器（ServerHost:ServerPort）要节点列表，一个数据报发出，一个数据报应答
    /// </summary>
    public class UdpRequest
    {
        /// <summary>
        /// 节点列表应答的处理函数
        /// </summary>
        public delegate void GetServerNodeInfoHander(GetServerNodeInfoResp resp);

        /// <summary>
        /// One shared instance, so the captured context is shared by every caller.
        /// </summary>
        public static UdpRequest instance = new UdpRequest();

        private SynchronizationContext context;

        #region 获取节点列表
        /// <summary>
        /// 发送节点列表请求（可以在任何线程调用），应答到达后在界面线程调用 handler
        /// </summary>
        public void GetServerNodeInfo(GetServerNodeInfoHander handler, byte[] data)
        {
            //记下界面线程：后台线程上发出的请求，应答也回到界面线程
            if (SynchronizationContext.Current != null)
            {
                // Replaced only when the caller has a context, so a later call from a background
                // thread reuses the UI context captured earlier.
                this.context = SynchronizationContext.Current;
            }
            // A context created here belongs to the calling thread, so posted handlers run only if
            // that thread pumps messages.
            SynchronizationContext uiContext = this.context ?? new WindowsFormsSynchronizationContext();
            // The frame is built on the caller's thread before the worker starts.
            byte[] frame = NetData_Util.AddHead(MsgID.GetServerNodeInfoReqMessage_VALUE, data);
            Thread request = new Thread(() =>
            {
                GetServerNodeInfoResp resp = Request(frame);
                // A null reply (timeout, wrong type or socket error) posts nothing, so the handler
                // never runs on failure.
                if (resp != null)
                {
                    uiContext.Post(state => handler((GetServerNodeInfoResp)state), resp);
                }
            });
            // Background, so a pending 5-second receive does not keep the process alive at exit.
            request.IsBackground = true;
            request.Start();
        }

        /// <summary>
        /// 发出请求并等待应答；5 秒内没有应答或应答不是节点列表时返回 null
        /// </summary>
        private static GetServerNodeInfoResp Request(byte[] frame)
        {
            using (UdpClient udp = new UdpClient())
            {
                try
                {
                    // When this expires, Receive throws SocketException, which is caught below and
                    // turned into null.
                    udp.Client.ReceiveTimeout = 5000;
                    // Connect fixes the remote end, so Send needs no endpoint and Receive accepts
                    // only datagrams from that host.
                    udp.Connect(ClientConfig.GetItem("ServerHost"), int.Parse(ClientConfig.GetItem("ServerPort")));
                    udp.Send(frame, frame.Length);
                    IPEndPoint from = null;
                    int msgType;
                    byte[] body;
                    // The reply type must be the request id plus one, and any other type is
                    // discarded.
                    if (!NetData_Util.ReadPacket(new MemoryStream(udp.Receive(ref from)), out msgType, out body)
                        || msgType != MsgID.GetServerNodeInfoReqMessage_VALUE + 1)
                    {
                        return null;
                    }
                    return (GetServerNodeInfoResp)NetData_Util.Deserialize(typeof(GetServerNodeInfoResp), body);
                }
                catch (SocketException)
                {
                    return null;
                }
            }
        }
        #endregion
    }
}
