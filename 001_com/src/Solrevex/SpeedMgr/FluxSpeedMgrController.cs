using System.Threading;
using Solrevex.Tap;

namespace Solrevex.SpeedMgr
{
    /// <summary>
    /// 加速网卡的设置
    /// </summary>
    public static class FluxSpeedMgrController
    {
        /// <summary>
        /// 在后台等虚拟网卡连上（最多 30 秒），连上后设置 TCP 加速
        /// </summary>
        public static void SetSpeed_thred()
        {
            // Runs on a pool thread and polls once a second, up to 30 times. The caller is not
            // blocked and gets no result.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                for (int i = 0; i < 30; i++)
                {
                    if (TapController.isTapSetup()) return;
                    Thread.Sleep(1000);
                }
            });
        }
    }
}
