// Part of the stand-in for the Solrevex client's backend server (see Program.cs):
// the data file's shape (JSON, read with Newtonsoft.Json) and the per-connection session.
// Lists of the client's own contracts (apps, servers, nodes, props, mails, routes) are read as they are.
using System.Collections.Generic;
using com.jalnetix.solrevex.Client.proto;

namespace SolrevexServer
{
    public class ServerData
    {
        /// <summary>Newest client version per channel.</summary>
        public Dictionary<string, VersionInfo> versions = new Dictionary<string, VersionInfo>();
        /// <summary>Phone numbers that may not register.</summary>
        public List<string> blacklist = new List<string>();
        public List<Account> accounts = new List<Account>();
        public string AgentSequence;
        public string AppintroIcon;
        public string WeitoutilReserve;
        public List<AppInfo> apps = new List<AppInfo>();
        /// <summary>The server whose nodes an empty node-list request gets.</summary>
        public int defaultServerId;
        /// <summary>Each server as its GetServerNodeInfoResp (PropValue comes from the account, not from here).</summary>
        public List<GetServerNodeInfoResp> servers = new List<GetServerNodeInfoResp>();
        /// <summary>Gift code → props it gives (none in the default data: nothing is paid for).</summary>
        public Dictionary<string, List<PropCount>> giftCodes = new Dictionary<string, List<PropCount>>();
        public List<EmailInfo> mails = new List<EmailInfo>();
        /// <summary>The push message; null when there is none.</summary>
        public GetPushBDCMsgResp push;
        /// <summary>Client-defined parameters by key.</summary>
        public Dictionary<string, string> parameters = new Dictionary<string, string>();
        /// <summary>Routes per game id.</summary>
        public Dictionary<int, List<RouteInfo>> routes = new Dictionary<int, List<RouteInfo>>();
    }

    public class VersionInfo
    {
        public string version;
        public string updateAddress;
    }

    public class Account
    {
        public string userId;
        /// <summary>As the client sends it (MD5 of the password).</summary>
        public string pwd;
        /// <summary>The phone number is barred from logging in (-32).</summary>
        public bool phoneBanned;
        /// <summary>The account is barred from logging in (-10).</summary>
        public bool forbidden;
        /// <summary>Set only for a paying user: sent as GetServerNodeInfoResp.PropValue.</summary>
        public string PropValue;
        public List<PropCount> props = new List<PropCount>();
        public string inviteCode;
        /// <summary>The other user's invite code this user entered.</summary>
        public string beInviteCode;
        public int inviteCount;
    }

    public class Session
    {
        public Account user;
        /// <summary>The server of the last successful GetServerNodeInfoReq.</summary>
        public GetServerNodeInfoResp server;
    }
}
