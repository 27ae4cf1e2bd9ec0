using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace System
{
    public class EsHelper
    {
        /// <summary>
        /// The text of the verification QR code: the member's compact JSON, UTF-8, Base64.
        /// </summary>
        public static string make(JObject member)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(member.ToString(Formatting.None)));
        }
    }
}
