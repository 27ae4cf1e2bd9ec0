/*
 * Keeps a hidden main form in the tray and runs a small HTTP service on the loopback address at
 * ClientUtil.httpPort. Load starts the listener and hands it to a background thread. That thread
 * answers each request and passes /scanFollow to the UI thread to open a verification window. Exit
 * removes the tray icon, closes the listener to end that thread, and quits.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using TaldaZo.Util;

namespace TaldaZo.View
{
    public partial class Frm_Main : Form
    {
        private HttpListener listener;

        public Frm_Main()
        {
            InitializeComponent();
        }

        private void Frm_Main_Load(object sender, EventArgs e)
        {
            // The main form stays hidden; the program lives in the tray.
            this.BeginInvoke(new MethodInvoker(this.Hide));
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + ClientUtil.httpPort + "/");
            try {
                listener.Start();
            }
            catch (Exception ex) {
                // The failure is only logged and no listening thread starts, so the program stays
                // in the tray without its HTTP service.
                LogUtil.WriteLog("本地服务启动失败：" + ClientUtil.httpPort, ex);
                return;
            }
            // As a background thread it does not keep the process alive after Application.Exit.
            new Thread(Listen) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Serves the local HTTP port off the UI thread: /scanFollow opens the scan-verification
        /// window for the member named in the query.
        /// </summary>
        private void Listen()
        {
            while (true) {
                HttpListenerContext context;
                try {
                    context = listener.GetContext();
                }
                catch (Exception) {
                    // GetContext blocks until a request arrives, and it throws once tsmi_exit
                    // closes the listener, so returning here is how the loop ends.
                    return;
                }
                string result = "";
                if (context.Request.Url.AbsolutePath == "/scanFollow") {
                    NameValueCollection query = HttpUtility.ParseQueryString(context.Request.Url.Query);
                    LogUtil.WriteLog("扫码核验请求 -> " + context.Request.Url.Query);
                    // The window must be created on the UI thread, and BeginInvoke lets the reply
                    // go out without waiting for it. A missing query parameter arrives as null.
                    this.BeginInvoke(new MethodInvoker(() => new Frm_ScanFollow(query["userName"], query["userId"], query["userLevel"], query["userBalance"], query["userAward"]).Show()));
                    result = "{\"state\":0}";
                } else {
                    // Any other path still gets a response written and closed, with an empty body.
                    context.Response.StatusCode = 404;
                }
                byte[] body = Encoding.UTF8.GetBytes(result);
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private void tsmi_set_Click(object sender, EventArgs e)
        {
            // An open settings window is brought forward; a new one gets this form so that its
            // restart path can remove the tray icon.
            if (Application.OpenForms.OfType<Frm_Set>().Any()) {
                FormHelper.ShowOrActivateForm<Frm_Set>(this);
            } else {
                new Frm_Set(this).Show();
            }
        }

        private void tsmi_exit_Click(object sender, EventArgs e)
        {
            DisposeNotifyIcon();
            listener?.Close();
            Application.Exit();
        }

        public void DisposeNotifyIcon()
        {
            this.notifyIcon.Visible = false;
            this.notifyIcon.Dispose();
        }
    }
}
