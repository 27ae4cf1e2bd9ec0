using System.Collections.Generic;
using TaldaZo.Util;

namespace TaldaZo.Module
{
    public class DbzApiHelper
    {
        /// <summary>
        /// A new parameter set holding the store's uniacid and gid; each call adds its own.
        /// </summary>
        public static IDictionary<string, object> parameters()
        {
            IDictionary<string, object> paras = new Dictionary<string, object>();
            paras.Add("uniacid", ClientUtil.uniacid);
            paras.Add("gid", ClientUtil.gid);
            return paras;
        }
    }
}
