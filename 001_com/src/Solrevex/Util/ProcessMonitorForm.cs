using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Windows;
using System.Management;

namespace Solrevex.Util
{
    /// <summary>
    /// 进程监控窗体 <Solrevex.Util.ProcessMonitorForm>
    /// </summary>
    public class ProcessMonitorForm
    {
        #region 构造
        #region Constructors

        /// <summary>
        /// Despite its name this class derives from nothing, so it is not a Windows Forms window.
        /// The constructor does no setup.
        /// </summary>
        public ProcessMonitorForm()
        {
        }

        #endregion
        #endregion
        #region 事件
        #region Events

        /// <summary>
        /// 启动按钮事件
        /// </summary>
        private void startButton_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Has no body, so calling it has no effect.
        /// </summary>
        private void CheckProcess()
        {

        }

        /// <summary>
        /// 退出事件
        /// </summary>
        public event ProcessMonitor ProcessExit;

        /// <summary>
        /// 退出事件
        /// </summary>
        private void ProExit(object sender, EventArgs strEventArg)
        {
        }
        #endregion

        #region 内部类

        /// <summary>
        /// 代理
        /// </summary>
        public delegate void ProcessMonitor(object sender, EventArgs strEventArg);


        #endregion
        #endregion
    }
}
