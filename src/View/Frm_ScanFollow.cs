/*
 * Shows a member a code to scan and polls a remote member service until that member can be
 * activated, then closes itself. Load starts a one-second UI countdown that closes the form, plus
 * a thread-pool timer that queries the member every five seconds and, once the member is found,
 * calls the activate endpoint. The first "not found" result builds a JSON record from the
 * constructor arguments and ClientUtil settings and shows it as a QR image. A successful
 * activation or closing the form disposes the polling timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TaldaZo.Util;
using TaldaZo.Module;
using TaldaZo.Properties;
using System.Collections.Generic;

namespace TaldaZo.View
{
    public partial class Frm_ScanFollow : Form
    {
        private string userName = "";
        private string userId = "";
        private string userLevel = "";
        private string userBalance = "0";
        private string userAward = "0";
        /// <summary>
        /// Reaches 0 after 120 ticks, and the next tick closes the form, so it stays open about 121
        /// seconds.
        /// </summary>
        private int countExit = 120;
        public System.Threading.Timer queryMemberTimer = null;
        /// <summary>
        /// Cleared on the first "not found" result, so the QR image is built once per form while
        /// later polls keep querying.
        /// </summary>
        private bool openIdOk = true;

        public Frm_ScanFollow(string userName, string userId, string userLevel, string userBalance, string userAward)
        {
            InitializeComponent();
            this.userName = userName;
            this.userId = userId;
            this.userLevel = userLevel;
            this.userBalance = userBalance;
            this.userAward = userAward;
            // The polling callback runs on a thread-pool thread and sets pb_showCode.Image for the
            // QR code directly. This turns off the check that would otherwise throw on that call.
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        private void Frm_ScanFollow_Load(object sender, EventArgs e)
        {
            // The form is centred on a screen other than its own. For example, a screen with Left
            // 1920 and Width 1920 and a form width of 544 give x = 1920 + 960 - 272 = 2608. With
            // more than two screens, the last other screen in AllScreens wins.
            if (ClientUtil.scanFollowSlaveShow) {
                string deviceName = Screen.FromControl(this).DeviceName;
                foreach (Screen screen in Screen.AllScreens) {
                    if (screen.DeviceName != deviceName) {
                        this.Location = new Point(screen.Bounds.Left + (screen.Bounds.Width / 2 - this.Width / 2), screen.Bounds.Top + (screen.Bounds.Height - this.Height) / 2);
                    }
                }
            }
            this.timer1.Interval = 1000;
            this.timer1.Enabled = true;
            this.lb_memberName.Text = "请用户 " + this.userName + " 扫码核验";
            // A due time of 0 runs the first query at once, then every 5000 ms. All exceptions are
            // caught, so a failed poll is only logged.
            this.queryMemberTimer = new System.Threading.Timer(delegate (object state)
            {
                try {
                    string openId = this.userId;
                    IDictionary<string, object> paras = DbzApiHelper.parameters();
                    paras.Add("encryptAccount", openId);
                    paras.Add("needBind", 1);
                    Dictionary<string, string> headers = new Dictionary<string, string>();
                    // The sign header is an MD5 of the timestamp plus a fixed suffix. Both
                    // requests reuse these same headers and parameters.
                    headers["time"] = lorroviaTools.GetTimeStamp(false);
                    headers["sign"] = SecureUtil.Md5(headers["time"] + "SIGN_SALT_PLACEHOLDER");
                    string host = "http://api.service-a.example";
                    // clientType 1 or 2 selects another host; 0 or any other value keeps the
                    // default.
                    if (ClientUtil.clientType == 1) {
                        host = "http://www.service-b.example";
                    }
                    if (ClientUtil.clientType == 2) {
                        host = "http://api.service-c.example";
                    }
                    string responseStr = HttpUtil.doPost(host + "/member/third/query", paras, headers);
                    if (string.IsNullOrEmpty(responseStr)) {
                        LogUtil.WriteLog("新接口::查询::服务器未响应 -> 姓名：" + this.userName + " 账号：" + this.userId + " 加密卡号：" + openId);
                        return;
                    }
                    JObject responseJson = JObject.Parse(responseStr);
                    // A state of 0 means the member was found, so activation is tried. Any other
                    // state goes to the QR branch.
                    if (responseJson.Value<int>("state") == 0) {
                        responseStr = HttpUtil.doPost(host + "/surf/third/active", paras, headers);
                        if (string.IsNullOrEmpty(responseStr)) {
                            LogUtil.WriteLog("新接口::激活::服务器未响应 -> 姓名：" + this.userName + " 账号：" + this.userId + " 加密卡号：" + openId);
                            return;
                        }
                        responseJson = JObject.Parse(responseStr);
                        if (responseJson.Value<int>("state") == 0) {
                            LogUtil.WriteLog("新接口::激活::成功 -> 姓名：" + this.userName + " 账号：" + this.userId + " 加密卡号：" + openId);
                            // The timer is disposed before the two-second pause so it schedules no
                            // further polls. The success image and Close are marshalled to the UI
                            // thread.
                            queryMemberTimer?.Dispose();
                            queryMemberTimer = null;
                            this.BeginInvoke(new MethodInvoker(delegate { this.pb_showCode.Image = Resources.wxok; }));
                            Thread.Sleep(2000);
                            this.BeginInvoke(new MethodInvoker(this.Close));
                        } else {
                            LogUtil.WriteLog("新接口::激活::失败 -> " + responseJson.Value<string>("des") + " -> 姓名：" + this.userName + " 账号：" + this.userId + " 加密卡号：" + openId);
                        }
                    } else if (openIdOk) {
                        LogUtil.WriteLog("新接口::查询::未找到 -> 姓名：" + this.userName + " 账号：" + this.userId + " 加密卡号：" + openId);
                        openIdOk = false;
                        JObject member = new JObject();
                        member.Add("provide", 1);
                        member.Add("clientType", ClientUtil.clientType);
                        member.Add("uniacid", ClientUtil.uniacid);
                        member.Add("gid", ClientUtil.gid);
                        member.Add("netbarName", ClientUtil.netbarName);
                        member.Add("userName", this.userName);
                        member.Add("encryptAccount", openId);
                        member.Add("memberTypeName", this.userLevel);
                        member.Add("baseBalance", this.userBalance);
                        member.Add("awardBalance", this.userAward);
                        member.Add("tempBalance", 0);
                        member.Add("importMoneyType", ClientUtil.importMode);
                        Console.WriteLine("生成核验码数据：" + member.ToString(Formatting.None));
                        // The string returned by make for this JSON is what gets rendered as the
                        // QR image.
                        string orderCode = System.EsHelper.make(member);
                        this.pb_showCode.Image = lorroviaTools.qrcode(orderCode);
                    }
                }
                catch (Exception ex) {
                    LogUtil.WriteLog("查询用户信息异常", ex);
                }
            }, null, 0, 5000);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (countExit == 0) {
                Close();
            } else {
                this.countExit--;
                this.Text = "用户信息 - " + this.countExit + "秒后关闭";
            }
        }

        private void Frm_ScanFollow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer may already be null after a successful activation.
            queryMemberTimer?.Dispose();
            queryMemberTimer = null;
        }
    }
}
