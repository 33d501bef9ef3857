using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using com.jalnetix.solrevex.Client;
using com.jalnetix.solrevex.Client.proto;
using Solrevex.View;
namespace Solrevex.Controller.A_Controller{
	public partial class StartViewController {
		#region 选中的区服
		public string ServerID = "";//选中的区服编号，"" 为未选
		public string QQType;//游戏类型
		public string QQServerIP;//正在加速的地址
		private string _oldIP;//上一个加速地址
		public bool isFiexedServer;//是否固定区服
		#endregion

		#region 当前区服的节点与配置信息
		public AppServerInfo CurAppServerInfo;
		public int CurVipLevel;
		public int CurServerId;
		public string CurOwnerServerName;
		public int CurMobileType;
		public int CurPktimeout;
		public int CurPacketLossThreshold;
		public int CurTimeOutThreshold;
		public int CurGLDKillTimeoutThreshold;
		public int CurGLDKillTimeoutIntervalThreshold;
		public int CurGLDKillnettrafficThreshold;
		/// <summary>
		/// 区服节点信息成功返回后的回调（检测区服）
		/// </summary>
		public Action<GetServerNodeInfoResp> delegateGetServerNodeInfoResp;
		#endregion

		#region 游戏进程检测
		//检测游戏进程的定时器，主界面显示后开始
		public System.Timers.Timer timer = new System.Timers.Timer(5000);
		public int actIntervalTime = 5000;//检测的时间间隔
		List<string> nowProcessName;//正在运行的游戏进程
		public int gameId;
		public string Channel;
		#endregion

		#region 图形验证码
		public byte[] VerifyCode;
		public string VerifyCodeValue;
		#endregion

		int isshow;//伴侣模式道具数量

		#region 广告
		/// <summary>
		/// 广告取自配置：AdvertImage 为程序目录下的图片文件，AdvertUrlPath 为对应的链接，都用 | 分隔
		/// </summary>
		static StartViewController() {
			// This runs once, on first use of the class. A missing or unreadable image file throws
			// and fails the type initializer. Empty entries are dropped, so "a.png||b.png" gives
			// two images.
			AdvertImage = ClientConfig.GetItem("AdvertImage").Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(file => Image.FromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file))).ToArray();
			// Unlike the images, empty entries are kept here, so each link keeps its position in
			// the list.
			AdvertUrlPath = ClientConfig.GetItem("AdvertUrlPath").Split('|');
		}
		#endregion

		#region 检测当前游戏的加速地址
		/// <summary>
		/// 当前区服的地址与正在加速的地址不同时请求加速
		/// </summary>
		public void CheckCurAppStatusForIP() {
			// CurAppServerInfo must be set before this is called. The comparison is exact, and a
			// null QQServerIP always differs from the server address.
			if (CurAppServerInfo.Ip != QQServerIP) {
				UseAccelerateReq();
			}
		}
		#endregion
	}
}
