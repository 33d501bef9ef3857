using System.Diagnostics;
using System.Net.NetworkInformation;

namespace Solrevex.View
{
    /// <summary>
    /// 节点测速：向节点发一个 ICMP 回显请求，量出往返时间
    /// </summary>
    public class Pinger
    {
        /// <summary>
        /// 往返时间（毫秒）；超时、不可达或地址无效时返回 -1
        /// </summary>
        public float PingHost(string host, int timeoutMs)
        {
            using (Ping ping = new Ping())
            {
                try
                {
                    // The time is measured around Send, so it includes local overhead on top of
                    // the network round trip.
                    Stopwatch watch = Stopwatch.StartNew();
                    // Only PingException is caught below. Other exceptions from Send leave this
                    // method.
                    PingReply reply = ping.Send(host, timeoutMs);
                    watch.Stop();
                    if (reply.Status != IPStatus.Success)
                    {
                        // Any status other than Success, such as TimedOut, gives -1, never a time.
                        return -1f;
                    }
                    return (float)watch.Elapsed.TotalMilliseconds;
                }
                catch (PingException)
                {
                    return -1f;
                }
            }
        }
    }
}
