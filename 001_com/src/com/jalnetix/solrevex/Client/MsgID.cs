namespace com.jalnetix.solrevex.Client
{
    /// <summary>
    /// 主界面请求的消息编号；应答的消息编号为请求的编号 + 1，应答的类型与请求同名（Req 换成 Resp）
    /// </summary>
    public static class MsgID
    {
        /// <summary>
        /// Requests are odd numbers that step by 2 from 2001, and each reply takes the next number.
        /// For example, GetUserVipInfoReq is 2005 and its reply is 2006. A new pair would take 2033
        /// and 2034.
        /// </summary>
        public const int GetClientDefinedParamValueReqMessage_VALUE = 2001;
        public const int GetPushBDCMsgReqMessage_VALUE = 2003;
        public const int GetUserVipInfoReqMessage_VALUE = 2005;
        public const int GetListAppInfoReqMessage_VALUE = 2007;
        public const int GetPcAppInfoListReqMessage_VALUE = 2009;
        public const int GetServerNodeInfoReqMessage_VALUE = 2011;
        public const int UseAccelerateReqMessage_VALUE = 2013;
        public const int ConvertGiftCodeReqMessage_VALUE = 2015;
        public const int GetMyAllPropsReqMessage_VALUE = 2017;
        public const int GetMyAllVipInfoReqMessage_VALUE = 2019;
        public const int GetUserInviteInfoReqMessage_VALUE = 2021;
        public const int RecordAdvertisementClickReqMessage_VALUE = 2023;
        public const int InputInviteInfoReqMessage_VALUE = 2025;
        public const int GetNodeDeatilInfoReqMessage_VALUE = 2027;
        public const int GetUserEmailInfoReqMessage_VALUE = 2029;
        public const int GetAppRouteInfoReqMessage_VALUE = 2031;
    }
}
