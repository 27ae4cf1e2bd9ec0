/*
 * Edits the ClientUtil settings. Load fills the controls from config.ini, and Save checks the two
 * required numbers, writes every field back and offers to restart the application.
 */
using TaldaZo.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace TaldaZo.View
{
    public partial class Frm_Set : Form
    {
        /// <summary>
        /// This is null when the parameterless constructor is used, and then a restart skips
        /// disposing the main form's notify icon.
        /// </summary>
        private Frm_Main frm_Main;

        public Frm_Set()
        {
            InitializeComponent();
        }

        public Frm_Set(Frm_Main frm_Main)
        {
            InitializeComponent();
            this.frm_Main = frm_Main;
        }

        private void Frm_Set_Load(object sender, EventArgs e)
        {
            // The entries are added in value order 0, 1, 2, so a list index equals the stored
            // clientType. Save depends on this because it stores SelectedIndex.
            IList<DictionaryEntry> clientTypeList = new List<DictionaryEntry>();
            clientTypeList.Add(new DictionaryEntry("正式版", 0));
            clientTypeList.Add(new DictionaryEntry("创新版", 1));
            clientTypeList.Add(new DictionaryEntry("河南版", 2));
            this.cb_clientType.DataSource = null;
            this.cb_clientType.DataSource = clientTypeList;
            this.cb_clientType.DisplayMember = "Key";
            this.cb_clientType.ValueMember = "Value";
            this.cb_clientType.SelectedIndex = 0;
            // The stored number is used directly as an index, so it must be 0–2; any other value
            // makes this assignment throw.
            this.cb_clientType.SelectedIndex = ClientUtil.clientType;
            this.tb_uniacid.Text = ClientUtil.uniacid;
            this.tb_gid.Text = ClientUtil.gid;
            this.tb_netbarName.Text = ClientUtil.netbarName;
            this.cb_mqEvent.Checked = ClientUtil.mqEvent;
            this.cb_scanFollowSlaveShow.Checked = ClientUtil.scanFollowSlaveShow;
            IList<DictionaryEntry> importModeList = new List<DictionaryEntry>();
            importModeList.Add(new DictionaryEntry("不导入", 0));
            importModeList.Add(new DictionaryEntry("本金<>奖励对应", 1));
            importModeList.Add(new DictionaryEntry("本金+奖励到本金", 2));
            importModeList.Add(new DictionaryEntry("本金+奖励到奖励", 3));
            this.cb_importMode.DataSource = null;
            this.cb_importMode.DataSource = importModeList;
            this.cb_importMode.DisplayMember = "Key";
            this.cb_importMode.ValueMember = "Value";
            this.cb_importMode.SelectedIndex = 0;
            // The same index rule applies here: the stored importMode must be 0–3 to match the
            // four entries.
            this.cb_importMode.SelectedIndex = ClientUtil.importMode;
            this.tb_tmpUserLevel.Text = ClientUtil.tmpUserLevel;
            this.tb_pushUrl.Text = ClientUtil.pushUrl;
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // Trim here only rejects blank or whitespace-only input; the untrimmed text is what
            // gets saved.
            if (string.IsNullOrEmpty(tb_uniacid.Text.Trim())) {
                MessageBox.Show("连锁编号不能为空");
                return;
            }
            if (string.IsNullOrEmpty(tb_gid.Text.Trim())) {
                MessageBox.Show("门店编号不能为空");
                return;
            }
            ClientUtil.clientType = cb_clientType.SelectedIndex;
            ClientUtil.uniacid = tb_uniacid.Text;
            ClientUtil.gid = tb_gid.Text;
            ClientUtil.netbarName = tb_netbarName.Text;
            ClientUtil.mqEvent = cb_mqEvent.Checked;
            ClientUtil.scanFollowSlaveShow = cb_scanFollowSlaveShow.Checked;
            ClientUtil.importMode = cb_importMode.SelectedIndex;
            ClientUtil.tmpUserLevel = tb_tmpUserLevel.Text;
            ClientUtil.pushUrl = tb_pushUrl.Text;
            // A restart launches a new instance of the executable, then kills this process. Kill
            // skips normal shutdown, so the notify icon is disposed first.
            if (MessageBox.Show("保存成功，重启后生效，是否重启？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes) {
                frm_Main?.DisposeNotifyIcon();
                Process.Start(Application.ExecutablePath);
                Process.GetCurrentProcess().Kill();
            }
        }
    }
}
