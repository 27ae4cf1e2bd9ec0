/*
 * Builds one synchronous HttpWebRequest per call, writes the encoded body, then reads the whole
 * reply as UTF-8. Because any exception ends as an empty string, callers cannot tell a failure
 * from a reply whose body was empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace TaldaZo.Util
{
    public class HttpUtil
    {
        /// <summary>
        /// POSTs the parameters form-encoded with the given headers and returns the response body;
        /// any failure is logged and gives "".
        /// </summary>
        public static string doPost(string url, IDictionary<string, object> paras, Dictionary<string, string> headers)
        {
            try {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                foreach (KeyValuePair<string, string> header in headers) {
                    request.Headers[header.Key] = header.Value;
                }
                // Keys and values are percent-escaped and joined as k=v&k=v, so {uniacid:"a b",
                // gid:7} becomes uniacid=a%20b&gid=7; a null value becomes an empty value.
                byte[] body = Encoding.UTF8.GetBytes(string.Join("&", paras.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(Convert.ToString(p.Value)))));
                using (Stream stream = request.GetRequestStream()) {
                    stream.Write(body, 0, body.Length);
                }
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8)) {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception ex) {
                // GetResponse also throws for HTTP error statuses, so those are logged here as
                // well.
                LogUtil.WriteLog("请求失败：" + url, ex);
                return "";
            }
        }
    }
}
