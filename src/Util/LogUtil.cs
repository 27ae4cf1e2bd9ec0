using System;
using System.IO;

namespace TaldaZo.Util
{
    /// <summary>
    /// Appends timestamped lines to log.txt beside the executable; safe to call from pool threads.
    /// </summary>
    public class LogUtil
    {
        private static readonly object locker = new object();

        public static void WriteLog(string msg)
        {
            lock (locker) {
                File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "log.txt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + msg + Environment.NewLine);
            }
        }

        public static void WriteLog(string msg, Exception ex)
        {
            WriteLog(msg + " -> " + ex);
        }
    }
}
