/*
 * Drives the start screen's exchanges with the server. Each public ...Req method builds a request
 * message and sends it through the shared SolrevexController with SendMessage, and a matching
 * ...Resp method takes the typed reply and updates the view, the static flags or ClientConfig, or
 * shows a prompt. A timer tick starts the main chain once the target process is found: in the IsXM
 * build it loads the PC app list and then the server node info, otherwise it asks for node info
 * directly. GetServerNodeInfoResp stores the chosen server's settings in the Cur* fields, and
 * UseAccelerateResp later fills in the granted IP and port and starts the tunnel through
 * TapController. The public static fields are reset by each constructor call.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Solrevex.util;
using com.jalnetix.solrevex.Client;
using System.IO;      //流的操作
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Security.Cryptography;
using System.Linq;
using System.Windows.Forms;
using Solrevex.View;
using com.jalnetix.solrevex.Client.proto;
using Newtonsoft.Json;
using System.Management;
using LitJson;
using Solrevex.Controller;
using Solrevex.Controller.A_Controller;
using Solrevex.Tap;
namespace Solrevex.Controller.A_Controller{
	public partial class StartViewController {
		/// <summary>
		/// Set to the most recently constructed instance; the ad-click reply handler reaches the
		/// controller through it.
		/// </summary>
		public static StartViewController thisController;
		private Solrevex.View.startForm view;
		private SolrevexController controller;
		public static bool isVerifyCodeing = false;
		/// <summary>
		/// Holds the latest prop list from whichever props or VIP reply arrived last; each reply
		/// overwrites it.
		/// </summary>
		List<PropCount> propCount;
		//进程和加速器，一对多的关系
		public Dictionary<string,List<AppServerInfo>> m_AppServerInfo = new Dictionary<string,List<AppServerInfo>>(); //key进程，value加速器
		public Dictionary<string, string> m_AppProcessInfo = new Dictionary<string, string>();
		int CheckTrafficNum = 1;
		/// <summary>
		/// Nodes offered for acceleration. UseAccelerateResp indexes it with the node list box
		/// selection, and a failed node-detail reply sets it to null.
		/// </summary>
		public static List<NodeInfo> CurNoteInfos = new List<NodeInfo>();
		/// <summary>
		/// Set to true only when a node-detail reply fails; the constructor resets it to false.
		/// </summary>
		public static bool GetNodeDeatilInfoResult = false;
		/// <summary>
		/// These three switch strings are read once from ClientConfig in the constructor and are
		/// not reread in this class.
		/// </summary>
		public static string DelayDetectionSwitch = "";
		public static string ModechooseSwitch = "";
		public static string VipshopMode = "";

		/// <summary>
		/// Registers itself as thisController and clears the per-session statics, so values left by
		/// an earlier instance do not carry into a new start screen. In the IsXM build ServerID is
		/// preset from ClientConfig.ServerId, which lets a tick proceed without a manual server
		/// choice.
		/// </summary>
		public StartViewController(Solrevex.View.startForm view, SolrevexController controller) {
			this.view = view;
			this.controller = controller;
            thisController = this;
			isFiexedServer = false;
            QQServerIP = "";
            if (ClientConfig.IsXM)
            {
                ServerID = ClientConfig.ServerId;
            }
			CurAppServerInfo = null;
			CurNoteInfos = new List<NodeInfo>();
            VerifyCodeValue = "";
            isVerifyCodeing = false;
            GetNodeDeatilInfoResult = false;
            DelayDetectionSwitch = ClientConfig.GetItem("DelayDetectionSwitch");

            ModechooseSwitch = ClientConfig.GetItem("ModechooseSwitch");
            VipshopMode = ClientConfig.GetItem("VipshopMode");
            // The tick handler is attached here but does nothing until the timer is enabled.
            timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
		}


		#region 获取游戏进程,也就是QQ进程
		/// <summary>
		/// Polls for the target process and, once it is found with a server chosen, starts the
		/// node-info chain.
		/// </summary>
		private void timer_Elapsed( object sender, System.Timers.ElapsedEventArgs e ) {

            try
            {
                // The body runs only when CmdUtil reports that the client is not running as admin.
                // All later work goes through view.Invoke, so view updates and prompts happen on
                // the UI thread. The empty catch discards any exception, for example a
                // FormatException from int.Parse on a non-numeric ServerID, so the tick ends
                // silently and the next tick tries again.
                if (!CmdUtil.GetInstance().IsAdmin())
                {
                    // An empty process-name resource ends the tick before the UI is touched.
                    if (ResourceUtil.GetValue("ProcessExist - frmUpMessage") == "") return;
                    view.Invoke(new Action(() =>
                        {
                            // ProcessExist returns the matches; an empty result means the process
                            // is not running and the tick does nothing.
                            nowProcessName = ProcessUtil.ProcessExist(ResourceUtil.GetValue("ProcessExist - frmUpMessage"));//QQ进程名称
                            if (nowProcessName.Count > 0)
                            {
                                // In QQStudio mode nothing happens until QQServerIP is known; only
                                // after that is a missing ServerID reported.
                                if (QQType == "QQStudio")
                                {
                                    if (QQServerIP != "")
                                    {
                                        if (ServerID != "")
                                        {
                                            SetStateLevel(QQServerIP);
                                            SetStateLevel(ServerID);
                                            GetServerNodeInfoReq(PackageProto.APPID, int.Parse(ServerID), delegateGetServerNodeInfoResp);
                                        }
                                        else
                                        {
                                            UiUtil.GetInstance().ShowPrompt(Resources.MessageText.MessageSelectServer);
                                            return;
                                        }
                                    }
                                }
                                else
                                {
                                    if (ServerID != "")
                                    {
                                        SetStateLevel(QQServerIP);
                                        SetStateLevel(ServerID);
                                        // In the IsXM build the app list is loaded first, and
                                        // GetPcAppInfoListResp requests the node info afterwards.
                                        if (!ClientConfig.IsXM)
                                        {
                                            // The non-IsXM build requests node info straight away,
                                            // using the selected ServerID parsed as an integer.
                                            GetServerNodeInfoReq(PackageProto.APPID, Int32.Parse(ServerID), delegateGetServerNodeInfoResp);
                                        }
                                        else
                                        {
                                            gameId = PackageProto.APPID;
                                            // Each char of ServerID has 128 added and is cast to
                                            // byte, which keeps the low 8 bits in the default
                                            // unchecked context, and the bytes are then
                                            // Base64-encoded. Example: "12" gives chars 49 and 50,
                                            // bytes 177 and 178, and Base64 "sbI=".
                                            Channel = Convert.ToBase64String(ServerID.Select(x => (byte)(x + 128)).ToArray());
                                            GetPcAppInfoListReq();
                                        }

                                    }
                                    else
                                    {
                                        UiUtil.GetInstance().ShowPrompt(Resources.MessageText.MessageSelectServer);
                                        return;
                                    }
                                }
                            }
                        }));
                }
            }
            catch
            { 
            }
			
				
		}
		#endregion

		#region 获取图形验证码
		public void GetClientDefinedParamValueReq(string Key) {
			GetClientDefinedParamValueReq reqmsg = new GetClientDefinedParamValueReq();
			reqmsg.key = Key;
			GetClientDefinedParamValueReq msgLite = reqmsg;
			controller.SendMessage(MsgID.GetClientDefinedParamValueReqMessage_VALUE, msgLite
							, delegate(System.Object message)
							{
								GetClientDefinedParamValueResp resp = (GetClientDefinedParamValueResp)message;
								GetClientDefinedParamValueResp(resp);
							});
		}
		/// <summary>
		/// A value of "0" updates the login view in place; any other value is passed to
		/// BrowserQQsdk unchanged. A non-zero code shows FailureMsg.
		/// </summary>
		public void GetClientDefinedParamValueResp(GetClientDefinedParamValueResp resp) {
			if (resp.code == 0) {
                if (resp.value == "0")
                {
                    view.UpdateQQsdkLogin();
                }
                else
                {
                    view.BrowserQQsdk(resp.value);
                }
			} else {
				UiUtil.GetInstance().ShowPrompt(resp.FailureMsg);
			}
		}
		#endregion
  

		#region C++二进制流转换为图片
		/// <summary>
		/// Decodes the VerifyCode bytes into an image. A Bitmap loaded from a stream needs that
		/// stream for its whole lifetime, so the decoded image is copied into a second Bitmap that
		/// stays usable after both using blocks dispose. The caller owns the returned Bitmap.
		/// </summary>
		public Bitmap Get_img() {
			Bitmap bitmap = null;
			//数据流转换成bitmap对象
			using (MemoryStream mStream = new MemoryStream()) {

				mStream.Write(this.VerifyCode, 0, VerifyCode.Length);

				//复制一份，流关闭后图片仍可用
				using (Bitmap image = new Bitmap(mStream)) {
					bitmap = new Bitmap(image);
				}
			}
			return bitmap;
		}
		#endregion

		#region 拉取强制讲话信息
		public void GetPushBDCMsgReq() {
			GetPushBDCMsgReq reqmsg = new GetPushBDCMsgReq();
			GetPushBDCMsgReq msgLite = reqmsg;
			controller.SendMessage(MsgID.GetPushBDCMsgReqMessage_VALUE, msgLite
							, delegate(System.Object message)
							{
								GetPushBDCMsgResp resp = (GetPushBDCMsgResp)message;
								GetPushBDCMsgResp(resp);
							});
		}
		/// <summary>
		/// A failed reply is dropped without a prompt. A successful one shows a notice with
		/// content, title, link and remark, and passes 5000 as its display value.
		/// </summary>
		private void GetPushBDCMsgResp(GetPushBDCMsgResp resp) {
			if (resp.code == 0) {
				new Solrevex.Util.AnimationManagement().NoticeShow(new PopForm(), resp.content, resp.title, 5000, resp.link, resp.remark);
			}
		}
		#endregion

		#region 获取会员信息
		public void GetUserVipInfoReq() {
			GetUserVipInfoReq reqmsg = new GetUserVipInfoReq();
			GetUserVipInfoReq msgLite = reqmsg;
			controller.SendMessage(MsgID.GetUserVipInfoReqMessage_VALUE, msgLite
							, delegate(System.Object message)
							{
								GetUserVipInfoResp resp = (GetUserVipInfoResp)message;
								GetUserVipInfoResp(resp);
							});
		}
		/// <summary>
		/// Forwards to GetUserVipInfo; InputInviteInfoResp ends in the same handler.
		/// </summary>
		private void GetUserVipInfoResp(GetUserVipInfoResp resp) {
			GetUserVipInfo(resp);
		}
		#endregion

		#region 手游加速列表
		public void GetListAppInfoReq() {
			GetListAppInfoReq reqmsg = new GetListAppInfoReq();
			reqmsg.Os = PackageProto.Os;
			GetListAppInfoReq msgLite = reqmsg;
			controller.SendMessage(MsgID.GetListAppInfoReqMessage_VALUE, msgLite
							, delegate(System.Object message)
							{
								GetListAppInfoResp resp = (GetListAppInfoResp)message;
								GetListAppInfoResp(resp);
							});
		}
        /// <summary>
        /// Stores the mobile app list on the view. In the IsXM build it also requests node info,
        /// but only when both ServerID and QQServerIP are non-empty.
        /// </summary>
        private void GetListAppInfoResp(GetListAppInfoResp resp)
        {
            if (resp.Result == 0)
            {
                Console.WriteLine(resp.AppintroIcon);
                view.AgentSequence = resp.AgentSequence;
                view.AccelerateInfo = resp.Appinfo;
                view.AccleStyleLable = resp.WeitoutilReserve;
                if (ClientConfig.IsXM)
                {
                    if (ServerID != "")
                    {
                        if (QQServerIP != "")
                        {
                            GetServerNodeInfoReq(PackageProto.APPID, int.Parse(ServerID), delegateGetServerNodeInfoResp);
                        }
                    }
                }

            }
            else
            {
                UiUtil.GetInstance().ShowPrompt(resp.FailureMsg);
            }
        }
		#endregion
        #region PC客户端加速列表
        public void GetPcAppInfoListReq()
        {
            GetPcAppInfoListReq reqmsg = new GetPcAppInfoListReq();
            reqmsg.Os = PackageProto.Os;
            GetPcAppInfoListReq msgLite = reqmsg;
            controller.SendMessage(MsgID.GetPcAppInfoListReqMessage_VALUE, msgLite
                            , delegate(System.Object message)
                            {
                                GetPcAppInfoListResp resp = (GetPcAppInfoListResp)message;
                                GetPcAppInfoListResp(resp);
                            });
        }
        /// <summary>
        /// Second step of the IsXM tick: the PC app list is stored on the view, then node info for
        /// the chosen server is requested. With an empty ServerID the chain stops here.
        /// </summary>
        private void GetPcAppInfoListResp(GetPcAppInfoListResp resp)
        {
            if (resp.Result == 0)
            {
                Console.WriteLine(resp.AppintroIcon);
                view.AgentSequence = resp.AgentSequence;
                view.AccelerateInfo = resp.Appinfo;
                view.AccleStyleLable = resp.WeitoutilReserve;
                // The IsXM timer asks for this list first; the node info of the selected server follows.
                if (ServerID != "")
                {
                    GetServerNodeInfoReq(PackageProto.APPID, int.Parse(ServerID), delegateGetServerNodeInfoResp);
                }
            }
            else
            {
                UiUtil.GetInstance().ShowPrompt(resp.FailureMsg);
            }
        }
        #endregion

		#region 根据区服获取相关节点与配置信息
		/// <summary>
		/// 根据区服获取相关节点与配置信息
		/// </summary>
		/// <param name="_appId"></param>
		/// <param name="_serverId"></param>
		public void GetServerNodeInfoReq(int _appId, int _serverId, Action<GetServerNodeInfoResp> callback) {
			// The message carries the _serverId argument, while the log line prints the ServerID
			// field. Every caller here passes int.Parse(ServerID), so the two agree on these
			// paths.
			SetStateLevel(ServerID);
			Console.WriteLine("Serverid:" + ServerID);
			GetServerNodeInfoReq reqmsg = new GetServerNodeInfoReq();
			reqmsg.appId = _appId;
			reqmsg.serverId = _serverId;
			// Every request sends Zone "-1", a null Map and an empty DetectionReserve.
			reqmsg.DetectionReserve = "";
			reqmsg.Zone = "-1";
			reqmsg.Map = null;
			GetServerNodeInfoReq msgLite = reqmsg;
			controller.SendMessage(MsgID.GetServerNodeInfoReqMessage_VALUE, msgLite
							, delegate(System.Object message)
							{
								GetServerNodeInfoResp resp = (GetServerNodeInfoResp)message;
								// On success GetServerNodeInfoResp updates the Cur* fields before
								// callback runs, so the callback sees the new server state. On
								// failure only a prompt is shown and callback is skipped.
								if (resp.Result == 0)
								{
									GetServerNodeInfoResp(resp);
									if (callback != null) {
										//检测区服
										callback(resp);
									}
								}
								else
								{
									UiUtil.GetInstance().ShowPrompt(resp.FailureMsg);
								}
								
							});
		}

		/// <summary>
		/// Copies the chosen server's VIP level, id, name, OS and first AppServerInfo entry into
		/// the Cur* fields.
		/// </summary>
		public void GetServerNodeInfoResp(GetServerNodeInfoResp resp) {
			this.CurVipLevel = resp.VipLevel;

			//加速结果页
			CurServerId = resp.ServerId;
			CurOwnerServerName = resp.ServerName;
			CurMobileType = resp.Os;
			// Takes the first entry only; an empty AppServerInfo list makes this index throw.
			CurAppServerInfo = resp.AppServerInfo[0];
			
			//有权限的时候才提示
			if (resp.PropValue != null) {
				// A non-null PropValue selects the detection path: the timeout, packet-loss, delay
				// and traffic thresholds are stored first, then CheckCurAppStatusForIP runs with
				// them.
				CurPktimeout = resp.PktimeOut;
				CurPacketLossThreshold = resp.PacketlossThreshold;
				CurTimeOutThreshold = resp.TimeoutThreshold;

				CurGLDKillTimeoutThreshold = resp.AcceleratenodeDelayCountThreshold;
				CurGLDKillTimeoutIntervalThreshold = resp.AcceleratenodeDelayMsThreshold;
				CurGLDKillnettrafficThreshold = resp.GldTamoutTrafficThreshold;
				// Pumps the UI message queue 100 times and yields the thread each time, so pending
				// window messages are handled before CheckCurAppStatusForIP starts.
				for (int i = 0; i < 100; i++) {
					Thread.Sleep(0);
					Application.DoEvents();
				}
				CheckCurAppStatusForIP();
			}
			else {
				// Without PropValue, both the timer interval and actIntervalTime become 40000 ms
				// (40 s), and the loading indicator is closed.
				timer.Interval = 40000;
				actIntervalTime = 40000;
				Loading.GetInstance().HideLoading();
			}
		}
		#endregion

		#region 使用加速请求
		/// <summary>
		/// Shows the loading indicator; UseAccelerateResp hides it whatever the result.
		/// </summary>
		public void UseAccelerateReq() {
			Loading.GetInstance().ShowLoading();
			UseAccelerateReq reqmsg = new UseAccelerateReq();
			UseAccelerateReq msgLite = reqmsg;
			controller.SendMessage(MsgID.UseAccelerateReqMessage_VALUE, msgLite
							, delegate(System.Object message)
							{
								UseAccelerateResp resp = (UseAccelerateResp)message;
								UseAccelerateResp(resp);
							});
		}
		/// <summary>
		/// CurAppServerInfo must already have been set by GetServerNodeInfoResp before this reply
		/// arrives.
		/// </summary>
		private void UseAccelerateResp(UseAccelerateResp resp) {
			Loading.GetInstance().HideLoading();
			if (resp.resultCode == 0) {
				CurAppServerInfo.Ip = resp.Ip;
                // The previous QQServerIP is saved in _oldIP before QQServerIP takes the granted
                // IP.
                _oldIP = this.QQServerIP;
				QQServerIP = resp.Ip;
				CurAppServerInfo.Port = resp.Port;
				CurAppServerInfo.ZoneIndex = resp.ZoneIndex;
				//开始加速：经节点详情里选中的节点，没有选中时用第一个
				if (CurNoteInfos == null || CurNoteInfos.Count == 0) {
					// The IP, port and zone fields are already updated when this return leaves the
					// tunnel unstarted.
					UiUtil.GetInstance().ShowPrompt(Resources.MessageText.MessageSelectNode);
					return;
				}
				// SelectedIndex is -1 when nothing is selected, so Math.Max falls back to the
				// first node. A selection of 2 picks CurNoteInfos[2].
				TapController.curNoteInfo = CurNoteInfos[Math.Max(view.listBoxNode.SelectedIndex, 0)];
				Config.ip = resp.Ip;
				Config.nodeId = gameId;
				// Config.ip and Config.nodeId are set before these calls. tapSetup runs before
				// startOpenVPN, and supplyRouteTimer runs only after the tunnel start call.
				TapController.tapSetup();
				TapController.startOpenVPN();
				TapController.supplyRouteTimer();
				// The mode follows the status of the first Config.route entry: true gives 强力加速,
				// false gives 标准加速.
				controller.mode = Config.route[0].status ? EStartMode.强力加速 : EStartMode.标准加速;
			} else {
				UiUtil.GetInstance().ShowPrompt(resp.FailureMsg);
			}
		}
		#endregion


		/// <summary>
		/// 可配置线路检测（暂时只配增大线路检测的时间间隔）
		/// </summary>
		/// <param name="infos">所有配置线路信息</param>
		/// <returns></returns>
		public static NodeInfo checkNode(List<NodeInfo> infos) {
			//配置数量小于10，则忽略，不检测
			if (infos.Count < 10) {
				return null;
			}

			// Non-spec nodes are keyed by NodeName, so duplicate names collapse into one entry and
			// the next check counts distinct names.
			Dictionary<string, NodeInfo> normalNode = new Dictionary<string, NodeInfo>();
			foreach (var info in infos) {
				if (info.Reserve1 == "spec") {
					continue;
				}
				normalNode[info.NodeName] = info;
			}

			if (normalNode.Count < 10) {
				return null;
			}

			// Returns the first spec node whose name matches a normal node. Example: 11 entries
			// holding 10 distinct normal names plus one spec node that shares a name with one of
			// them return that spec node. With only 9 distinct normal names the result is null.
			foreach (var info in infos) {
				if (info.Reserve1 != "spec") {
					continue;
				}
				if (normalNode.ContainsKey(info.NodeName)) {
					return info;

				}
			}

			return null;

		}



		#region 魔术师伴侣
		#region 兑换道具
		/// <summary>
		/// Sends a gift code. On success VIP info is refreshed through a new GetUserVipInfoReq; on
		/// failure the code is turned into text by ErroeCode.
		/// </summary>
		public void ConvertGiftCodeReq(string Code) {
			ConvertGiftCodeReq reqmsg = new ConvertGiftCodeReq();
			//礼品兑换码
			reqmsg.giftCode = Code;
			ConvertGiftCodeReq msgLite = reqmsg;
			controller.SendMessage(MsgID.ConvertGiftCodeReqMessage_VALUE, msgLite
							, delegate(System.Object message)
							{
								ConvertGiftCodeResp resp = (ConvertGiftCodeResp)message;
								ConvertGiftCodeResp(resp);
							});
		}
		private void ConvertGiftCodeResp(ConvertGiftCodeResp resp) {
			if (resp.code == 0) {
				//兑换成功，重新获取会员信息
				GetUserVipInfoReq();
			} else {
				UiUtil.GetInstance().ShowPrompt(ErroeCode(resp.code));
			}
		}
		#endregion

		#region 获取玩家道具列表
		public void GetMyAllPropsReq() {
			GetMyAllPropsReq reqmsg = new GetMyAllPropsReq();
			GetMyAllPropsReq msgLite = reqmsg;
			controller.SendMessage(MsgID.GetMyAllPropsReqMessage_VALUE, msgLite
							, delegate(System.Object message)
							{
								GetMyAllPropsResp resp = (GetMyAllPropsResp)message;
								GetMyAllPropsResp(resp);
							});
		}
		/// <summary>
		/// Each known PropId present sets its matching controller flag to 1. Flags are never
		/// cleared here, so a prop missing from a later reply leaves an earlier 1 in place. An
		/// empty list returns before any flag is touched.
		/// </summary>
		private void GetMyAllPropsResp(GetMyAllPropsResp resp) {
			if (resp.ResultCode == 0) {
				this.propCount = resp.propCounts;
				if (this.propCount.Count == 0) {
					return;
				}
				if (this.propCount.Exists(o => o.PropId == 11)) //目前是通用元宝这个道具
				{
					this.controller.JswmessageGold = 1;
				}
				if (this.propCount.Exists(o => o.PropId == 33))//当前模式magic=1为伴侣模式，常规玩法为0
				{
					this.controller.JswmessageMagic = 1;
				}
				if (this.propCount.Exists(o => o.PropId == 37)) { //反侦查
					this.controller.JswmessageFzcimage = 1;
				}
				if (this.propCount.Exists(o => o.PropId == 40)) {//钱
					this.controller.JswmessageMoney = 1;
				}
				if (this.propCount.Exists(o => o.PropId == 39)) {//称号
					this.controller.JswmessageTitmageLeft = 1;
				}
				if (this.propCount.Exists(o => o.PropId == 50)) {//体力
					this.controller.JswmessagePhyValue = 1;
				}
				if (this.propCount.Exists(o => o.PropId == 49)) {//声望
					this.controller.JswmessagePretige = 1;
				}
				if (this.propCount.Exists(o => o.PropId == 76)) {//交易额
					this.controller.JswmessageTrade = 1;
				}
			} else if (resp.ResultCode != 2) {
				// ResultCode 2 ends quietly; any other failure shows ResultMsg.
				UiUtil.GetInstance().ShowPrompt(resp.ResultMsg);
			}
		}
		#endregion

		#region 查询vip等级
		/// <summary>
		/// Reuses the GetMyAllPropsReq body and the GetMyAllPropsResp reply type under the VIP-info
		/// message id.
		/// </summary>
		public void GetMyAllVipInfoReq() {
			GetMyAllPropsReq reqmsg = new GetMyAllPropsReq();
			GetMyAllPropsReq msgLite = reqmsg;
			controller.SendMessage(MsgID.GetMyAllVipInfoReqMessage_VALUE, msgLite
							, delegate(System.Object message)
							{
								GetMyAllPropsResp resp = (GetMyAllPropsResp)message;
								GetMyAllVipInfoResp(resp);
							});
		}
		private void GetMyAllVipInfoResp(GetMyAllPropsResp resp) {
			if (resp.ResultCode == 0) {
				this.propCount = resp.propCounts;
				if (this.propCount.Count == 0) {
					return;
				}
                // The level is reset to 0, then raised by each PropId from 115 to 118 in turn, so
                // the last matching check wins: with 115 and 117 present the result is 3. An empty
                // list returns before this reset and keeps the earlier level.
                ClientConfig.VipCWLevel = 0;
                if (this.propCount.Exists(o => o.PropId == 115))
                {
                    ClientConfig.VipCWLevel = 1;
                }
                if (this.propCount.Exists(o => o.PropId == 116))
                {
                    ClientConfig.VipCWLevel = 2;
                }
                if (this.propCount.Exists(o => o.PropId == 117))
                {
                    ClientConfig.VipCWLevel = 3;
                }
                if (this.propCount.Exists(o => o.PropId == 118))
                {
                    ClientConfig.VipCWLevel = 4;
                }
			} else if (resp.ResultCode != 2) {
				UiUtil.GetInstance().ShowPrompt(resp.ResultMsg);
			}
		}
		
		#endregion

        /// <summary>
        /// Shared by the VIP-info reply and the post-invite refresh. A failed reply shows
        /// ResultMsg, and an empty prop list changes nothing.
        /// </summary>
        private void GetUserVipInfo(GetUserVipInfoResp resp)
        {
            if (resp.ResultCode == 0)
            {
                this.propCount = resp.propCounts;
                if (this.propCount.Count == 0)
                {
                    return;
                }
                if (this.propCount.Exists(o => o.PropId == 40))//40魔术师坊钱属性
                {
                    // Only the Count of the first entry with PropId 40 is shown.
                    this.view.showmoney = this.propCount.Find(t => t.PropId == 40).Count;
                }
                if (this.propCount.Exists(o => o.PropId == 33))
                {
                    isshow = this.propCount.Find(t => t.PropId == 33).Count;
                    // showmomomo is called only when the count of prop 33 is exactly 1 and
                    // buttonON is disabled and has no background image.
                    if (isshow == 1)
                    {
                        if (view.buttonON.BackgroundImage == null && view.buttonON.Enabled == false)
                        {
                            view.showmomomo();
                        }
                    }

                }

            }else {
				UiUtil.GetInstance().ShowPrompt(resp.ResultMsg);
			}
		}
		#endregion

		#region 查询邀请玩家解锁回礼Vip和闯关渠道费赠送信息
        /// <summary>
        /// 查询邀请玩家解锁回礼Vip和闯关渠道费赠送信息
        /// </summary>
		public void GetUserInviteInfoReq() {
			GetUserInviteInfoReq reqmsg = new GetUserInviteInfoReq();
			GetUserInviteInfoReq msgLite = reqmsg;
			controller.SendMessage(MsgID.GetUserInviteInfoReqMessage_VALUE, msgLite
							, delegate(System.Object message)
							{
								GetUserInviteInfoResp resp = (GetUserInviteInfoResp)message;
								GetUserInviteInfoResp(resp);
							});
		}
		/// <summary>
		/// A zero UnLockSpeedVipFlag shows the welfare giveaway image, and any other value hides
		/// it; the handler does not read a result code.
		/// </summary>
		private void GetUserInviteInfoResp(GetUserInviteInfoResp resp) {
            if (resp.UnLockSpeedVipFlag == 0)
            {
                view.showWelfareGiveawayImage(true);
            }
            else
            {
                view.showWelfareGiveawayImage(false);
            }
		}
		#endregion 

        #region 广告点击数上报
		public void RecordAdvertisementClickReq() {
			RecordAdvertisementClickReq reqmsg = new RecordAdvertisementClickReq();
			RecordAdvertisementClickReq msgLite = reqmsg;
			controller.SendMessage(MsgID.RecordAdvertisementClickReqMessage_VALUE, msgLite
							, delegate(System.Object message)
							{
                                RecordAdvertisementClickResp resp = (RecordAdvertisementClickResp)message;
                                // Goes through the static thisController instead of this, so the
                                // reply is handled by the latest instance.
                                Solrevex.Controller.A_Controller.StartViewController.thisController.RecordAdvertisementClickResp(resp);
							});
		}
		/// <summary>
		/// Only failures are visible; a successful click report shows nothing.
		/// </summary>
		private void RecordAdvertisementClickResp(RecordAdvertisementClickResp resp) {
			if (resp.code != 0) {
				UiUtil.GetInstance().ShowPrompt(ErroeCode(resp.code));
			}
		}
		#endregion

		#region 输入邀请码
		public void InputInviteInfoReq(string InviteCode) {
			InputInviteInfoReq reqmsg = new InputInviteInfoReq();
			reqmsg.inviteCode = InviteCode;
			InputInviteInfoReq msgLite = reqmsg;
			controller.SendMessage(MsgID.InputInviteInfoReqMessage_VALUE, msgLite
							, delegate(System.Object message)
							{
								InputInviteInfoResp resp = (InputInviteInfoResp)message;
								InputInviteInfoResp(resp);
							});
		}
		/// <summary>
		/// On success this sends the same request as GetUserVipInfoReq inline, closes the invite
		/// panel and asks the view for fresh invite info without waiting for the VIP reply.
		/// </summary>
		private void InputInviteInfoResp(InputInviteInfoResp resp) {
			if (resp.code == 0) {
                GetUserVipInfoReq reqmsg = new GetUserVipInfoReq();
                GetUserVipInfoReq msgLite = reqmsg;
                controller.SendMessage(MsgID.GetUserVipInfoReqMessage_VALUE, msgLite
								, delegate(System.Object message)
								{
									GetUserVipInfoResp resp1 = (GetUserVipInfoResp)message;
									GetUserVipInfoResp(resp1);
								});
				
				//关闭输入框
				view.panelWelfareGiveawayInvite.Visible = false;

				//请求福利赠送信息
                view.GetInviteInfo();

			} else {
			    UiUtil.GetInstance().ShowPrompt(resp.FailureMsg);
			}
		}
		#endregion


		#region 节点详情
		public void GetNodeDeatilInfoReq() {
            GetNodeDeatilInfoReq reqmsg = new GetNodeDeatilInfoReq();
            GetNodeDeatilInfoReq msgLite = reqmsg;
            controller.SendMessage(MsgID.GetNodeDeatilInfoReqMessage_VALUE, msgLite
							, delegate(System.Object message)
							{
								GetNodeDeatilInfoResp resp = (GetNodeDeatilInfoResp)message;
								GetNodeDeatilInfoResp(resp);
							});
		}
		/// <summary>
		/// The prompt is hidden on both paths. On success the node list goes to
		/// view.NodeDetectionFlow.
		/// </summary>
		private void GetNodeDeatilInfoResp(GetNodeDeatilInfoResp resp) {
            UiUtil.GetInstance().HidePrompt();
            if (resp.code == 0)
            {
                view.NodeDetectionFlow(resp.NodeInfos);
                return;
            }
            else
            {
                // A null CurNoteInfos is treated like an empty list by UseAccelerateResp, which
                // then asks the user to select a node.
                CurNoteInfos = null;
                GetNodeDeatilInfoResult = true;
            }

		}
		#endregion

		#region 获取剩余流量以及联赠包
		public void GetUserEmailInfoReq() {
			GetUserEmailInfoReq reqmsg = new GetUserEmailInfoReq();
			GetUserEmailInfoReq msgLite = reqmsg;
			controller.SendMessage(MsgID.GetUserEmailInfoReqMessage_VALUE, msgLite
							, delegate(System.Object message)
							{
								GetUserEmailInfoResp resp = (GetUserEmailInfoResp)message;
								GetUserEmailInfoResp(resp);
							});
		}

 
		/// <summary>
		/// Joins each email as title, full-width colon and content, one per line, into a single
		/// prompt; two emails give "A：x\nB：y". An empty list shows nothing.
		/// </summary>
		public void GetUserEmailInfoResp(GetUserEmailInfoResp resp) {
			if (resp.code == 0) {
                if (resp.emailList.Count == 0) {
                    return;
                }
                UiUtil.GetInstance().ShowPrompt(string.Join("\n", resp.emailList.Select(o => o.title + "：" + o.content)));
            } else {
				UiUtil.GetInstance().ShowPrompt(resp.Resultmsg);
			}
		}
        
		#endregion




        #region 广告按钮
        /// <summary>
        /// 广告按钮
        /// </summary>

        public static Image[] AdvertImage;
        public static string[] AdvertUrlPath;
        /// <summary>
        /// Opens one ShowAdvertForm per AdvertImage entry and pairs AdvertImage[i] with
        /// AdvertUrlPath[i], so both arrays must be set and AdvertUrlPath must be at least as long.
        /// </summary>
        public void ShowAdvert(Object sender, EventArgs e)
        {
            for (int i = 0; i < AdvertImage.Length; i++)
            {
                ShowAdvertForm advertForm = new ShowAdvertForm();
                //点击广告时上报点击数
                foreach (Control control in advertForm.Controls)
                {
                    // Only direct children of the form get the click handler; controls nested
                    // inside them are not in this collection.
                    control.MouseClick += (s, ev) => RecordAdvertisementClickReq();
                }
                new Solrevex.Util.AnimationManagement().NoticeShow1(advertForm, AdvertImage[i], AdvertUrlPath[i]);
            }
        }
        #endregion
        #region 3G错误信息
        private string ErroeCode(int code)
        {
            switch (code)
            {
                // C# reads 001001 as decimal 1001, since leading zeros do not change the base. Any
                // other code becomes "code:" plus the number, so 5 gives "code:5".
                case 001001:
                    return Resources.MessageText.yidongfuwuqi;
                default:
                    break;
            }
            return "code:" + code;
        }
        #endregion

        /// <summary>
        /// Ignores its argument and always returns 0, and the callers in this class discard the
        /// result.
        /// </summary>
        private static int SetStateLevel(object state)
        {
            return 0;
        }
	}
}
