using Solrevex.Tap;

namespace Solrevex.Controller
{
    /// <summary>
    /// 加速服务的状态
    /// </summary>
    public class AopController
    {
        /// <summary>
        /// 加速进程（OpenVPN 或 clash）是否在运行
        /// </summary>
        public bool isDaemonStarted()
        {
            return TapController.isProcStarted();
        }
    }
}
