using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using psTools;

namespace Solrevex.SpeedMgr
{
    /// <summary>
    /// 线路配置文件（JSON）的读写
    /// </summary>
    public static class Controller
    {
        /// <summary>
        /// Throws if the file is missing. A file holding the JSON literal null gives null, not an
        /// empty list.
        /// </summary>
        public static List<NodeRouteInfo> loadSS(string file)
        {
            return JsonConvert.DeserializeObject<List<NodeRouteInfo>>(File.ReadAllText(file));
        }

        /// <summary>
        /// 线路配置写成文件内容
        /// </summary>
        public static string ssrSave(List<NodeRouteInfo> route)
        {
            // Returns the text only, and the caller writes it. The indented shape is what loadSS
            // reads back.
            return JsonConvert.SerializeObject(route, Formatting.Indented);
        }
    }
}
