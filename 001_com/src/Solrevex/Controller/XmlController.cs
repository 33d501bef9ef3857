/*
 * Fetches update information as XML from the configured site and returns the text of the second
 * child of its Root element. The reader prohibits DTDs. The file also holds helpers that rewrite
 * element text through DesProtected: Encrypt replaces the text of matching elements at any depth,
 * and Decrypt replaces the text of the root's direct children. fileEncryption uses the caller's
 * value as the element name and a fixed key.
 */
using Solrevex.Util;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml;

namespace Solrevex.Controller
{
    /// <summary>
    /// 小绿标签新---xml控制器 ---存储网址url
    /// </summary>
    class XmlController
    {
        #region 版本对比
        /// <summary>
        /// 获取版本信息
        /// </summary>
        public static string getVersion()
        {
            XmlDocument doc = new XmlDocument();
            string resultUrl = Config.webSite + "/Api/getUpdate";

            XmlReaderSettings settings = new XmlReaderSettings();
            // With Prohibit, a response that contains a DTD makes the reader throw XmlException,
            // so no entity declarations are processed.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            // The reader fetches the URL itself, and no catch surrounds it, so network and parse
            // errors propagate to the caller.
            using (XmlReader reader = XmlReader.Create(resultUrl, settings))
            {
                doc.Load(reader);
            }

            // If the root element has another name this returns null, and the next line throws
            // NullReferenceException.
            XmlNode root = doc.SelectSingleNode("Root");
            XmlNodeList xnl = root.ChildNodes;
            // Item returns null past the last child, so the response needs at least three child
            // nodes even though only one is returned.
            string str1 = xnl.Item(0).InnerText;
            string str2 = xnl.Item(1).InnerText;
            string str3 = xnl.Item(2).InnerText;
            // For example, the response <Root><a/><b>x</b><c/></Root> returns "x".
            return str2;

        }
        #endregion

        #region  缓存数据
        public static void setUrl(object value)
        {
        }



        #region 加密解密
        //加密
        private static void Encrypt(XmlDocument Doc, string ElementName, string Key)
        {
            // GetElementsByTagName matches elements of this name at any depth, and each one's text
            // is replaced by its encrypted form.
            foreach (XmlElement element in Doc.GetElementsByTagName(ElementName))
            {
                DesProtected td = new DesProtected(Key);
                string a = td.Encrpytion(element.InnerText);
                element.InnerText = a;

            }
        }
        //解密
        private static void Decrypt(XmlDocument Doc, string Alg)
        {
            XmlElement root = Doc.DocumentElement;
            // Only direct children of the root are processed; setting InnerText replaces any
            // nested markup with plain text.
            foreach (XmlNode node in root.ChildNodes)
            {
                DesProtected td = new DesProtected(Alg);
                string a = td.Decrypt(node.InnerText);
                node.InnerText = a;

            }
        }
        //加密
        public static void fileEncryption(object presentuser, object doc)
        {
            // A doc that is not an XmlDocument becomes null through the as cast, and Encrypt then
            // throws NullReferenceException.
            Encrypt(doc as XmlDocument, Convert.ToString(presentuser), "5");
        }

        //解密
        public static XmlDocument fileDcryption(object presentuser)
        {
            return new XmlDocument();
        }
        #endregion

        #region 读取XML
        ///<summary>
        /// 读取指定节点属性值
        /// </summary>
        /// <param name="Node">方法填2传入：网址数据[可以不填]：header[头部数据||账户密码数据 数据以#分隔];
        /// 方法填3传入：本地代理数据[可以不填]：userpass [用户账户密码]：proxy [代理IP调用次数]数据以#分隔</param>
        /// <param name="Name">QA or url 或case</param> 
        public static string getNode(object presentuser, object Node, object Name)
        {
            return "222";
        }
        #endregion

        #region 更新xml节点数据 Network_log为记录断网日志 dbcharging_key为注册码
        /// <param name="Node">节点名</param>
        /// <param name="Name">Node下：Node元素名</param>
        /// <param name="Value">值</param>
        public static void setNode(object presentuser, object Node, object Name, object Value)
        {
        }
        #endregion


        #endregion
    }
}
