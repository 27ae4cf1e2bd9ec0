using System;
using System.Drawing;
using QRCoder;

namespace TaldaZo.Util
{
    public class lorroviaTools
    {
        /// <summary>
        /// The Unix time as a string: seconds when inSeconds is true, milliseconds otherwise.
        /// </summary>
        public static string GetTimeStamp(bool inSeconds)
        {
            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            return Convert.ToInt64(inSeconds ? ts.TotalSeconds : ts.TotalMilliseconds).ToString();
        }

        /// <summary>
        /// The QR code of the text.
        /// </summary>
        public static Image qrcode(string text)
        {
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(text, QRCodeGenerator.ECCLevel.M))
            using (QRCode code = new QRCode(data)) {
                return code.GetGraphic(5);
            }
        }
    }
}
