using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Solrevex.Method;

namespace Solrevex.Controller
{
    /// <summary>
    /// 网络控制器：保持与服务器的 TCP 连接，发送数据包，并在界面线程把每个应答交给它的处理函数
    /// </summary>
    public class NetController
    {
        /// <summary>
        /// This holds the last instance constructed. SendMessage reaches the connection only
        /// through this field.
        /// </summary>
        public static NetController thisController;//这个Controller对象

        private readonly string host;
        private readonly int port;
        private readonly SynchronizationContext context;
        private TcpClient client;
        private NetworkStream stream;
        //按应答编号登记的处理函数（登录界面）
        private readonly Dictionary<int, KeyValuePair<Type, Action<object>>> handlers = new Dictionary<int, KeyValuePair<Type, Action<object>>>();
        //按应答编号排队等待应答的回调（主界面）
        private readonly Dictionary<int, Queue<KeyValuePair<Type, Action<object>>>> callbacks = new Dictionary<int, Queue<KeyValuePair<Type, Action<object>>>>();

        #region 构造初始化函数
        /// <summary>
        /// 在界面线程创建：应答都回到这个线程处理
        /// </summary>
        public NetController(string host, int port)
        {
            thisController = this;
            this.host = host;
            this.port = port;
            // The context is captured at construction, so responses are posted to the creating
            // thread. That thread must be the UI thread.
            this.context = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
        }
        #endregion

        #region 登记应答处理函数
        public void Register<T>(int msgType, Action<T> handler)
        {
            // Registering the same msgType again replaces the earlier handler. Registered handlers
            // are checked before queued callbacks in Receive.
            handlers[msgType] = new KeyValuePair<Type, Action<object>>(typeof(T), message => handler((T)message));
        }
        #endregion

        #region 发送
        /// <summary>
        /// 发送一个数据包；未连接或连接已断开时先连接服务器
        /// </summary>
        public void sendData(byte[] data)
        {
            // The lock keeps packets from different threads from interleaving on the stream.
            // Monitor is reentrant, so the nested call from Request does not block.
            lock (this)
            {
                if (client == null || !client.Connected)
                {
                    // If the server is unreachable, Connect throws and the exception reaches the
                    // caller.
                    Connect();
                }
                stream.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// 发送一个请求，应答（类型与请求同名，Req 换成 Resp）到达后调用 callback
        /// </summary>
        public void Request(int msgType, object msg, Action<object> callback)
        {
            Type reqType = msg.GetType();
            // The response type comes from the request's type name, for example LoginReq maps to
            // LoginResp in the same assembly.
            Type respType = reqType.Assembly.GetType(reqType.FullName.Substring(0, reqType.FullName.Length - "Req".Length) + "Resp");
            lock (this)
            {
                if (client == null || !client.Connected)
                {
                    Connect();
                }
                Queue<KeyValuePair<Type, Action<object>>> queue;
                // Responses arrive under msgType + 1, for example 1003 maps to 1004. Callbacks are
                // matched first in, first out, so responses of one type must come back in request
                // order.
                if (!callbacks.TryGetValue(msgType + 1, out queue))
                {
                    callbacks[msgType + 1] = queue = new Queue<KeyValuePair<Type, Action<object>>>();
                }
                // The callback is queued under the lock before sending, so Receive cannot take the
                // response before its callback is waiting.
                queue.Enqueue(new KeyValuePair<Type, Action<object>>(respType, callback));
                sendData(NetData_Util.AddHead(msgType, NetData_Util.Serialize(msg)));
            }
        }
        #endregion

        #region 接收
        private void Connect()
        {
            client = new TcpClient();
            client.Connect(host, port);
            stream = client.GetStream();
            //新连接上不会再有旧请求的应答
            callbacks.Clear();
            // There is one receiver thread per connection. It is a background thread, so it does
            // not keep the process alive.
            Thread receiver = new Thread(Receive);
            receiver.IsBackground = true;
            // The stream is passed in, so an older receiver keeps reading only its own stream
            // after a reconnect.
            receiver.Start(stream);
        }

        private void Receive(object netStream)
        {
            int msgType;
            byte[] body;
            try
            {
                while (NetData_Util.ReadPacket((Stream)netStream, out msgType, out body))
                {
                    KeyValuePair<Type, Action<object>> handler;
                    lock (this)
                    {
                        Queue<KeyValuePair<Type, Action<object>>> queue;
                        if (!handlers.TryGetValue(msgType, out handler))
                        {
                            if (!callbacks.TryGetValue(msgType, out queue) || queue.Count == 0)
                            {
                                // A packet with no handler and no waiting callback is dropped.
                                continue;
                            }
                            handler = queue.Dequeue();
                        }
                    }
                    // Decoding runs on the receiver thread outside the lock. Only the handler call
                    // is posted to the UI thread.
                    object message = NetData_Util.Deserialize(handler.Key, body);
                    context.Post(state => handler.Value(state), message);
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            //连接已断开，下次发送时重新连接
            lock (this)
            {
                // The client is cleared only if this receiver's stream is still current. A newer
                // connection must not be dropped by an old thread.
                if (stream == netStream)
                {
                    client = null;
                }
            }
        }
        #endregion
    }
}
