using System;
using System.Net;
using System.Text;
using com.jalnetix.solrevex.Client;

namespace Solrevex.Method
{
    /// <summary>
    /// HTTP 请求工具（第三方登录用）
    /// </summary>
    public static class HttpData_Util
    {
        /// <summary>
        /// 向网站的 path 提交表单，返回应答内容
        /// </summary>
        public static string PostData(string path, string body)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                // path is joined with "/", so it should not start with one. body must already be
                // URL-encoded.
                return client.UploadString(ClientConfig.GetItem("WebSite") + "/" + path, body);
            }
        }

        /// <summary>
        /// 带 access_token 请求 url，返回应答内容
        /// </summary>
        public static string GetData(string url, string accessToken)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                // Only the token is escaped. The url must have no query string of its own, since
                // "?" is appended. HTTP errors throw WebException to the caller.
                return client.DownloadString(url + "?access_token=" + Uri.EscapeDataString(accessToken));
            }
        }
    }
}
