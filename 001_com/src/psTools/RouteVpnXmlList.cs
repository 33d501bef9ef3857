using System.Collections.Generic;

namespace psTools
{
    /// <summary>
    /// routeGameNames.xml
    /// </summary>
    public class RouteVpnXmlList
    {
        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        public List<RouteVpnXml> vpns = new List<RouteVpnXml>();
    }
}
