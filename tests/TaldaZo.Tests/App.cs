using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TaldaZo.Util;
using TaldaZo.View;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TaldaZo.Tests
{
    /// <summary>
    /// Runs the program as its start does (Program.Main on a thread of its own) and reaches into
    /// its forms the way a user would: menu items, buttons and message boxes.
    /// </summary>
    public sealed class App : IDisposable
    {
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        private readonly Thread thread;
        public readonly Frm_Main Main;

        public App()
        {
            thread = new Thread(() => typeof(Frm_Main).Assembly.EntryPoint.Invoke(null, null));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Main = WaitFor(() => Application.OpenForms.OfType<Frm_Main>().FirstOrDefault());
            WaitFor(() => Field<HttpListener>(Main, "listener")?.IsListening == true);
        }

        /// <summary>Deletes config.ini and log.txt beside the program.</summary>
        public static void Clean()
        {
            File.Delete(Dir + "config.ini");
            File.Delete(Dir + "log.txt");
        }

        public static string Log()
        {
            return File.Exists(Dir + "log.txt") ? File.ReadAllText(Dir + "log.txt") : "";
        }

        /// <summary>GETs a path of the program's local HTTP service, not through any proxy.</summary>
        public static string Get(string pathAndQuery)
        {
            return new WebClient { Proxy = null, Encoding = Encoding.UTF8 }.DownloadString("http://127.0.0.1:" + ClientUtil.httpPort + pathAndQuery);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        public static T WaitFor<T>(Func<T> probe, int seconds = 15)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (true) {
                T value = probe();
                if (!Equals(value, default(T))) {
                    return value;
                }
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(100);
            }
        }

        public static T OpenForm<T>() where T : Form
        {
            return WaitFor(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible));
        }

        public static void Ui(Control control, Action action)
        {
            control.Invoke(action);
        }

        public void Click(string menuItem)
        {
            Ui(Main, () => Field<ToolStripMenuItem>(Main, menuItem).PerformClick());
        }

        /// <summary>Waits for a message box, clicks the button named by the answer and returns its text.</summary>
        public static string AnswerMessageBox(DialogResult answer)
        {
            Form box = WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible));
            string text = Field<string>(box, "msgbox_text");
            Button button = WaitFor(() => box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer.ToString()));
            Ui(box, () => button.PerformClick());
            return text;
        }

        /// <summary>Clicks 退出 and waits for Program.Main to return.</summary>
        public bool Exit()
        {
            Click("tsmi_exit");
            return thread.Join(10000);
        }

        public void Dispose()
        {
            if (thread.IsAlive) {
                Exit();
            }
        }
    }
}
