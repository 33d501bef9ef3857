using System;
using System.IO;
using System.Xml.Serialization;

namespace psTools
{
    /// <summary>
    /// XML 配置文件的读取
    /// </summary>
    public static class XmlHelper
    {
        public static object XmlDeserializeFromString(string xml, Type type)
        {
            using (StringReader reader = new StringReader(xml))
            {
                // The caller casts the result to the requested type. Malformed XML makes
                // Deserialize throw InvalidOperationException.
                return new XmlSerializer(type).Deserialize(reader);
            }
        }

        /// <summary>
        /// 读取 OpenVPN 配置，文件不存在时返回 null
        /// </summary>
        public static VpnXml openVpnXmlRead(string file)
        {
            // Only a missing file gives null. A file that exists but is malformed throws.
            if (!File.Exists(file)) return null;
            return (VpnXml)XmlDeserializeFromString(File.ReadAllText(file), typeof(VpnXml));
        }
    }
}
