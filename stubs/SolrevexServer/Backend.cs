// Part of the stand-in for the Solrevex client's backend server (see Program.cs):
// the request handlers. Accounts, verify codes, props and invites live in memory (seeded from the
// data file); apps, servers, nodes, mails, push message, parameters, routes and versions come from
// the data file. Nothing is paid for: props, gift codes and PropValue exist only where the data gives them.
using System;
using System.Collections.Generic;
using System.Linq;
using com.jalnetix.solrevex.Client;
using com.jalnetix.solrevex.Client.proto;
using Solrevex.Method;

namespace SolrevexServer
{
    public class Backend
    {
        private const int NotLoggedIn = 2;
        private const int CodesPerQuarter = 5;

        private readonly ServerData data;
        private readonly Random random = new Random();
        private readonly Dictionary<string, string> verifyCodes = new Dictionary<string, string>();
        private readonly Dictionary<string, List<DateTime>> codeRequests = new Dictionary<string, List<DateTime>>();
        private readonly Dictionary<int, KeyValuePair<Type, Func<Session, object, object>>> handlers = new Dictionary<int, KeyValuePair<Type, Func<Session, object, object>>>();

        public Backend(ServerData data)
        {
            this.data = data;
            foreach (Account account in data.accounts.Where(a => a.inviteCode == null))
            {
                account.inviteCode = NewInviteCode();
            }
            On<CheckVersionReq>(NetData_Util.CHECK_VERSION_REQ, CheckVersion);
            On<LoginReq>(NetData_Util.LOGIN_REQ, Login);
            On<RegistReq>(NetData_Util.REGIST_REQ, Regist);
            On<ChangePasswordReq>(NetData_Util.CHG_PASSWD_REQ, ChangePassword);
            On<GetVerifyCodeReq>(NetData_Util.GET_VER_CODE_REQ, GetVerifyCode);
            On<GetClientDefinedParamValueReq>(MsgID.GetClientDefinedParamValueReqMessage_VALUE, GetClientDefinedParamValue);
            On<GetPushBDCMsgReq>(MsgID.GetPushBDCMsgReqMessage_VALUE, GetPushBDCMsg);
            On<GetUserVipInfoReq>(MsgID.GetUserVipInfoReqMessage_VALUE, GetUserVipInfo);
            On<GetListAppInfoReq>(MsgID.GetListAppInfoReqMessage_VALUE, (s, r) => AppList());
            // the PC list has the same fields under the same numbers
            On<GetPcAppInfoListReq>(MsgID.GetPcAppInfoListReqMessage_VALUE, (s, r) => NetData_Util.Deserialize(typeof(GetPcAppInfoListResp), NetData_Util.Serialize(AppList())));
            On<GetServerNodeInfoReq>(MsgID.GetServerNodeInfoReqMessage_VALUE, GetServerNodeInfo);
            On<UseAccelerateReq>(MsgID.UseAccelerateReqMessage_VALUE, UseAccelerate);
            On<ConvertGiftCodeReq>(MsgID.ConvertGiftCodeReqMessage_VALUE, ConvertGiftCode);
            On<GetMyAllPropsReq>(MsgID.GetMyAllPropsReqMessage_VALUE, GetMyAllProps);
            On<GetMyAllPropsReq>(MsgID.GetMyAllVipInfoReqMessage_VALUE, GetMyAllProps);
            On<GetUserInviteInfoReq>(MsgID.GetUserInviteInfoReqMessage_VALUE, GetUserInviteInfo);
            On<RecordAdvertisementClickReq>(MsgID.RecordAdvertisementClickReqMessage_VALUE, RecordAdvertisementClick);
            On<InputInviteInfoReq>(MsgID.InputInviteInfoReqMessage_VALUE, InputInviteInfo);
            On<GetNodeDeatilInfoReq>(MsgID.GetNodeDeatilInfoReqMessage_VALUE, GetNodeDeatilInfo);
            On<GetUserEmailInfoReq>(MsgID.GetUserEmailInfoReqMessage_VALUE, GetUserEmailInfo);
            On<GetAppRouteInfoReq>(MsgID.GetAppRouteInfoReqMessage_VALUE, GetAppRouteInfo);
        }

        private void On<T>(int msgType, Func<Session, T, object> handler)
        {
            handlers[msgType] = new KeyValuePair<Type, Func<Session, object, object>>(typeof(T), (session, req) => handler(session, (T)req));
        }

        /// <summary>
        /// Decodes a request frame's body and returns the response frame (id + 1), or null for an unknown id.
        /// </summary>
        public byte[] Answer(Session session, int msgType, byte[] body)
        {
            KeyValuePair<Type, Func<Session, object, object>> handler;
            if (!handlers.TryGetValue(msgType, out handler))
            {
                Console.WriteLine("unknown message " + msgType);
                return null;
            }
            object resp;
            lock (this)
            {
                Console.WriteLine("request " + msgType + " " + handler.Key.Name + " user " + (session.user == null ? "-" : session.user.userId));
                resp = handler.Value(session, NetData_Util.Deserialize(handler.Key, body));
            }
            return NetData_Util.AddHead(msgType + 1, NetData_Util.Serialize(resp));
        }

        #region Login window
        private object CheckVersion(Session session, CheckVersionReq req)
        {
            VersionInfo newest;
            if (req.channel == null || !data.versions.TryGetValue(req.channel, out newest))
            {
                return new CheckVersionResp { updateState = 1 };
            }
            if (CompareVersions(newest.version, req.version) <= 0)
            {
                return new CheckVersionResp { updateState = -34 };
            }
            return new CheckVersionResp { updateState = 0, needUpdate = true, updateAddress = newest.updateAddress, version = newest.version };
        }

        private static int CompareVersions(string a, string b)
        {
            Version va, vb;
            if (Version.TryParse(a, out va) && Version.TryParse(b, out vb))
            {
                return va.CompareTo(vb);
            }
            return string.CompareOrdinal(a, b);
        }

        private object GetVerifyCode(Session session, GetVerifyCodeReq req)
        {
            List<DateTime> times;
            if (!codeRequests.TryGetValue(req.phone, out times))
            {
                codeRequests[req.phone] = times = new List<DateTime>();
            }
            times.RemoveAll(t => t < DateTime.Now.AddMinutes(-15));
            if (times.Count >= CodesPerQuarter)
            {
                return new GetVerifyCodeResp { result = -12 };
            }
            times.Add(DateTime.Now);
            string code = random.Next(1000000).ToString("D6");
            verifyCodes[req.phone] = code;
            // stands in for the text message
            Console.WriteLine("verify code " + req.phone + " " + code);
            return new GetVerifyCodeResp { result = 0 };
        }

        private bool CodeMatches(string phone, string code)
        {
            string sent;
            return phone != null && verifyCodes.TryGetValue(phone, out sent) && sent == code;
        }

        private object Regist(Session session, RegistReq req)
        {
            if (!CodeMatches(req.userId, req.code))
            {
                return new RegistResp { result = 1 };
            }
            if (data.blacklist.Contains(req.userId))
            {
                return new RegistResp { result = -51 };
            }
            if (FindAccount(req.userId) != null)
            {
                return new RegistResp { result = 65537 };
            }
            verifyCodes.Remove(req.userId);
            data.accounts.Add(new Account { userId = req.userId, pwd = req.pwd, inviteCode = NewInviteCode() });
            Console.WriteLine("registered " + req.userId);
            return new RegistResp { result = 0 };
        }

        private object Login(Session session, LoginReq req)
        {
            Account account = FindAccount(req.thirdId);
            if (account == null || !string.Equals(account.pwd, req.token, StringComparison.OrdinalIgnoreCase))
            {
                return new LoginResp { result = 1 };
            }
            if (account.phoneBanned)
            {
                return new LoginResp { result = -32 };
            }
            if (account.forbidden)
            {
                return new LoginResp { result = -0xa };
            }
            session.user = account;
            Console.WriteLine("logged in " + account.userId);
            return new LoginResp { result = 0, token = Guid.NewGuid().ToString("N"), userId = account.userId, type = req.type };
        }

        private object ChangePassword(Session session, ChangePasswordReq req)
        {
            Account account = FindAccount(req.userId);
            if (!CodeMatches(req.userId, req.code) || account == null)
            {
                return new ChangePasswordResp { result = 1 };
            }
            verifyCodes.Remove(req.userId);
            account.pwd = req.pwd;
            Console.WriteLine("password changed " + req.userId);
            return new ChangePasswordResp { result = 0 };
        }

        private Account FindAccount(string userId)
        {
            return data.accounts.FirstOrDefault(a => a.userId == userId);
        }

        private string NewInviteCode()
        {
            string code;
            do
            {
                code = random.Next(1000000).ToString("D6");
            }
            while (data.accounts.Any(a => a.inviteCode == code));
            return code;
        }
        #endregion

        #region Main window
        private GetListAppInfoResp AppList()
        {
            GetListAppInfoResp resp = new GetListAppInfoResp();
            resp.Result = 0;
            resp.AgentSequence = data.AgentSequence;
            resp.AppintroIcon = data.AppintroIcon;
            resp.WeitoutilReserve = data.WeitoutilReserve;
            resp.Appinfo.AddRange(data.apps);
            return resp;
        }

        private GetServerNodeInfoResp FindServer(int serverId)
        {
            int id = serverId == 0 ? data.defaultServerId : serverId;
            return data.servers.FirstOrDefault(s => s.ServerId == id);
        }

        private object GetServerNodeInfo(Session session, GetServerNodeInfoReq req)
        {
            GetServerNodeInfoResp server = FindServer(req.serverId);
            if (server == null)
            {
                return new GetServerNodeInfoResp { Result = 1, FailureMsg = "区服不存在" };
            }
            session.server = server;
            GetServerNodeInfoResp resp = (GetServerNodeInfoResp)NetData_Util.Deserialize(typeof(GetServerNodeInfoResp), NetData_Util.Serialize(server));
            resp.Result = 0;
            resp.PropValue = session.user == null ? null : session.user.PropValue;
            return resp;
        }

        private object UseAccelerate(Session session, UseAccelerateReq req)
        {
            if (session.server == null || session.server.AppServerInfo.Count == 0)
            {
                return new UseAccelerateResp { resultCode = 1, FailureMsg = "请先选择区服" };
            }
            AppServerInfo address = session.server.AppServerInfo[0];
            return new UseAccelerateResp { resultCode = 0, Ip = address.Ip, Port = address.Port, ZoneIndex = address.ZoneIndex };
        }

        private object GetMyAllProps(Session session, GetMyAllPropsReq req)
        {
            GetMyAllPropsResp resp = new GetMyAllPropsResp();
            if (session.user == null)
            {
                resp.ResultCode = NotLoggedIn;
                resp.ResultMsg = "请先登录";
                return resp;
            }
            resp.propCounts.AddRange(session.user.props);
            return resp;
        }

        private object GetUserVipInfo(Session session, GetUserVipInfoReq req)
        {
            GetUserVipInfoResp resp = new GetUserVipInfoResp();
            if (session.user == null)
            {
                resp.ResultCode = NotLoggedIn;
                resp.ResultMsg = "请先登录";
                return resp;
            }
            resp.propCounts.AddRange(session.user.props);
            return resp;
        }

        private object ConvertGiftCode(Session session, ConvertGiftCodeReq req)
        {
            ConvertGiftCodeResp resp = new ConvertGiftCodeResp();
            List<PropCount> props;
            if (session.user == null)
            {
                resp.code = NotLoggedIn;
            }
            else if (req.giftCode == null || !data.giftCodes.TryGetValue(req.giftCode, out props))
            {
                resp.code = 1;
            }
            else
            {
                data.giftCodes.Remove(req.giftCode);
                foreach (PropCount prop in props)
                {
                    PropCount held = session.user.props.FirstOrDefault(p => p.PropId == prop.PropId);
                    if (held == null)
                    {
                        session.user.props.Add(new PropCount { PropId = prop.PropId, Count = prop.Count });
                    }
                    else
                    {
                        held.Count += prop.Count;
                    }
                }
                resp.props.AddRange(props);
            }
            return resp;
        }

        private object GetUserInviteInfo(Session session, GetUserInviteInfoReq req)
        {
            Account user = session.user;
            if (user == null)
            {
                return new GetUserInviteInfoResp { myInviteCode = "" };
            }
            // nothing is rewarded here; the welfare offer stays open until the user has entered a code
            return new GetUserInviteInfoResp
            {
                myInviteCode = user.inviteCode,
                isNeedInput = user.beInviteCode == null,
                beInviteCode = user.beInviteCode,
                myInviteCount = user.inviteCount,
                UnLockSpeedVipFlag = user.beInviteCode == null ? 0 : 1
            };
        }

        private object InputInviteInfo(Session session, InputInviteInfoReq req)
        {
            Account inviter = data.accounts.FirstOrDefault(a => a.inviteCode == req.inviteCode);
            if (session.user == null)
            {
                return new InputInviteInfoResp { code = NotLoggedIn, FailureMsg = "请先登录" };
            }
            if (session.user.beInviteCode != null)
            {
                return new InputInviteInfoResp { code = 1, FailureMsg = "已经填写过邀请码" };
            }
            if (inviter == null || inviter == session.user)
            {
                return new InputInviteInfoResp { code = 1, FailureMsg = "邀请码无效" };
            }
            session.user.beInviteCode = req.inviteCode;
            inviter.inviteCount++;
            return new InputInviteInfoResp { code = 0 };
        }

        private object RecordAdvertisementClick(Session session, RecordAdvertisementClickReq req)
        {
            Console.WriteLine("advert click " + (session.user == null ? "-" : session.user.userId));
            return new RecordAdvertisementClickResp { code = 0 };
        }

        private object GetNodeDeatilInfo(Session session, GetNodeDeatilInfoReq req)
        {
            GetNodeDeatilInfoResp resp = new GetNodeDeatilInfoResp();
            GetServerNodeInfoResp server = session.server ?? FindServer(0);
            if (server == null)
            {
                resp.code = 1;
                return resp;
            }
            resp.NodeInfos.AddRange(server.lstNodeInfo);
            return resp;
        }

        private object GetUserEmailInfo(Session session, GetUserEmailInfoReq req)
        {
            GetUserEmailInfoResp resp = new GetUserEmailInfoResp();
            if (session.user == null)
            {
                resp.code = NotLoggedIn;
                resp.Resultmsg = "请先登录";
                return resp;
            }
            resp.emailList.AddRange(data.mails);
            return resp;
        }

        private object GetPushBDCMsg(Session session, GetPushBDCMsgReq req)
        {
            if (data.push == null)
            {
                return new GetPushBDCMsgResp { code = 1 };
            }
            return new GetPushBDCMsgResp { code = 0, title = data.push.title, content = data.push.content, link = data.push.link, remark = data.push.remark };
        }

        private object GetClientDefinedParamValue(Session session, GetClientDefinedParamValueReq req)
        {
            string value;
            if (req.key == null || !data.parameters.TryGetValue(req.key, out value))
            {
                return new GetClientDefinedParamValueResp { code = 1, FailureMsg = "参数不存在" };
            }
            return new GetClientDefinedParamValueResp { code = 0, value = value };
        }

        private object GetAppRouteInfo(Session session, GetAppRouteInfoReq req)
        {
            GetAppRouteInfoResp resp = new GetAppRouteInfoResp();
            List<RouteInfo> routes;
            if (data.routes.TryGetValue(req.GameId, out routes))
            {
                resp.routeInfo.AddRange(routes);
            }
            return resp;
        }
        #endregion
    }
}
