/*
 * Exercises the settings window through the tray menu. It must show what config.ini already holds,
 * write each edited field back through ClientUtil on save, and refuse to save while a required
 * number is blank. The UI is driven from the test thread by marshalling calls onto the form's
 * thread.
 */
using System.IO;
using System.Windows.Forms;
using TaldaZo.Util;
using TaldaZo.View;
using Xunit;

namespace TaldaZo.Tests
{
    public class SetTests
    {
        [Fact]
        public void LoadsConfigIniAndSavesEveryField()
        {
            App.Clean();
            ClientUtil.clientType = 2;
            ClientUtil.uniacid = "1001";
            ClientUtil.gid = "2002";
            ClientUtil.importMode = 3;
            ClientUtil.scanFollowSlaveShow = true;
            using (App app = new App()) {
                app.Click("tsmi_set");
                Frm_Set set = App.OpenForm<Frm_Set>();
                // The settings form must keep a reference to the main form that opened it.
                Assert.Same(app.Main, App.Field<Frm_Main>(set, "frm_Main"));
                string[] loaded = null;
                App.Ui(set, () => loaded = new[] {
                    App.Field<ComboBox>(set, "cb_clientType").SelectedIndex.ToString(),
                    App.Field<TextBox>(set, "tb_uniacid").Text,
                    App.Field<TextBox>(set, "tb_gid").Text,
                    App.Field<ComboBox>(set, "cb_importMode").SelectedIndex.ToString(),
                    App.Field<CheckBox>(set, "cb_scanFollowSlaveShow").Checked.ToString(),
                    App.Field<TextBox>(set, "tb_tmpUserLevel").Text });
                // Each combo box index equals the stored number, and the untouched tmpUserLevel
                // shows its default.
                Assert.Equal(new[] { "2", "1001", "2002", "3", "True", "临时会员" }, loaded);
                // BeginInvoke, not Invoke: the save click opens a modal message box, and a
                // blocking Invoke would not return until the box closed, so the test could never
                // answer it.
                set.BeginInvoke(new MethodInvoker(() => {
                    App.Field<TextBox>(set, "tb_gid").Text = "3003";
                    App.Field<TextBox>(set, "tb_netbarName").Text = "星空网咖";
                    App.Field<CheckBox>(set, "cb_mqEvent").Checked = true;
                    App.Field<ComboBox>(set, "cb_clientType").SelectedIndex = 1;
                    App.Field<Button>(set, "btn_save").PerformClick();
                }));
                // Answering No declines the restart. The saved values must be readable at once,
                // and the program must keep running with its icon shown.
                Assert.Equal("保存成功，重启后生效，是否重启？", App.AnswerMessageBox(DialogResult.No));
                Assert.Equal("3003", ClientUtil.gid);
                Assert.Equal("星空网咖", ClientUtil.netbarName);
                Assert.True(ClientUtil.mqEvent);
                Assert.Equal(1, ClientUtil.clientType);
                Assert.True(App.Field<NotifyIcon>(app.Main, "notifyIcon").Visible);
            }
        }

        /// <summary>
        /// A value of only spaces must be refused just like an empty one.
        /// </summary>
        [Theory]
        [InlineData(" ", "2002", "连锁编号不能为空")]
        [InlineData("1001", "", "门店编号不能为空")]
        public void SaveRefusesABlankRequiredField(string uniacid, string gid, string message)
        {
            App.Clean();
            using (App app = new App()) {
                app.Click("tsmi_set");
                Frm_Set set = App.OpenForm<Frm_Set>();
                set.BeginInvoke(new MethodInvoker(() => {
                    App.Field<TextBox>(set, "tb_uniacid").Text = uniacid;
                    App.Field<TextBox>(set, "tb_gid").Text = gid;
                    App.Field<Button>(set, "btn_save").PerformClick();
                }));
                Assert.Equal(message, App.AnswerMessageBox(DialogResult.OK));
                // A refused save must not create the file, not even for the fields that were
                // valid.
                Assert.False(File.Exists(App.Dir + "config.ini"));
            }
        }
    }
}
