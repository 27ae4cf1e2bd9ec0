using System.Windows.Forms;

namespace TaldaZo.View
{
    partial class Frm_Set
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox tb_gid;
        private System.Windows.Forms.TextBox tb_uniacid;
        private System.Windows.Forms.ComboBox cb_clientType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.CheckBox cb_mqEvent;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cb_importMode;
        private System.Windows.Forms.Label label9;

        private ToolTip toolTip;
        private System.Windows.Forms.CheckBox cb_scanFollowSlaveShow;
        private System.Windows.Forms.TextBox tb_netbarName;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tb_tmpUserLevel;
        private System.Windows.Forms.Label label4;
        private GroupBox groupBox4;
        private TextBox tb_pushUrl;
        private Label label5;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tb_netbarName = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tb_gid = new System.Windows.Forms.TextBox();
            this.tb_uniacid = new System.Windows.Forms.TextBox();
            this.cb_clientType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cb_scanFollowSlaveShow = new System.Windows.Forms.CheckBox();
            this.cb_mqEvent = new System.Windows.Forms.CheckBox();
            this.btn_save = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tb_tmpUserLevel = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cb_importMode = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_pushUrl = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tb_netbarName);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.tb_gid);
            this.groupBox1.Controls.Add(this.tb_uniacid);
            this.groupBox1.Controls.Add(this.cb_clientType);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(20, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(261, 170);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "门店信息";
            // 
            // tb_netbarName
            // 
            this.tb_netbarName.Location = new System.Drawing.Point(108, 125);
            this.tb_netbarName.Name = "tb_netbarName";
            this.tb_netbarName.Size = new System.Drawing.Size(119, 21);
            this.tb_netbarName.TabIndex = 7;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(34, 129);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 6;
            this.label14.Text = "门店名称：";
            // 
            // tb_gid
            // 
            this.tb_gid.Location = new System.Drawing.Point(108, 93);
            this.tb_gid.Name = "tb_gid";
            this.tb_gid.Size = new System.Drawing.Size(119, 21);
            this.tb_gid.TabIndex = 5;
            // 
            // tb_uniacid
            // 
            this.tb_uniacid.Location = new System.Drawing.Point(108, 61);
            this.tb_uniacid.Name = "tb_uniacid";
            this.tb_uniacid.Size = new System.Drawing.Size(119, 21);
            this.tb_uniacid.TabIndex = 4;
            // 
            // cb_clientType
            // 
            this.cb_clientType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_clientType.FormattingEnabled = true;
            this.cb_clientType.Location = new System.Drawing.Point(108, 29);
            this.cb_clientType.Name = "cb_clientType";
            this.cb_clientType.Size = new System.Drawing.Size(119, 20);
            this.cb_clientType.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(34, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "门店编号：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "连锁编号：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "客户类型：";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cb_scanFollowSlaveShow);
            this.groupBox3.Controls.Add(this.cb_mqEvent);
            this.groupBox3.Location = new System.Drawing.Point(20, 215);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(261, 100);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "功能设置";
            // 
            // cb_scanFollowSlaveShow
            // 
            this.cb_scanFollowSlaveShow.AutoSize = true;
            this.cb_scanFollowSlaveShow.Location = new System.Drawing.Point(70, 57);
            this.cb_scanFollowSlaveShow.Name = "cb_scanFollowSlaveShow";
            this.cb_scanFollowSlaveShow.Size = new System.Drawing.Size(120, 16);
            this.cb_scanFollowSlaveShow.TabIndex = 13;
            this.cb_scanFollowSlaveShow.Text = "扫码关注副屏显示";
            this.cb_scanFollowSlaveShow.UseVisualStyleBackColor = true;
            // 
            // cb_mqEvent
            // 
            this.cb_mqEvent.AutoSize = true;
            this.cb_mqEvent.Location = new System.Drawing.Point(70, 28);
            this.cb_mqEvent.Name = "cb_mqEvent";
            this.cb_mqEvent.Size = new System.Drawing.Size(96, 16);
            this.cb_mqEvent.TabIndex = 7;
            this.cb_mqEvent.Text = "开启队列服务";
            this.cb_mqEvent.UseVisualStyleBackColor = true;
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(248, 340);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(89, 35);
            this.btn_save.TabIndex = 1;
            this.btn_save.Text = "保存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tb_tmpUserLevel);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.cb_importMode);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Location = new System.Drawing.Point(300, 27);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(261, 170);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "金额设置";
            // 
            // tb_tmpUserLevel
            // 
            this.tb_tmpUserLevel.Location = new System.Drawing.Point(108, 90);
            this.tb_tmpUserLevel.Name = "tb_tmpUserLevel";
            this.tb_tmpUserLevel.Size = new System.Drawing.Size(119, 21);
            this.tb_tmpUserLevel.TabIndex = 15;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(34, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 26);
            this.label4.TabIndex = 14;
            this.label4.Text = "临时等级：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_importMode
            // 
            this.cb_importMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_importMode.FormattingEnabled = true;
            this.cb_importMode.Location = new System.Drawing.Point(108, 52);
            this.cb_importMode.Name = "cb_importMode";
            this.cb_importMode.Size = new System.Drawing.Size(119, 20);
            this.cb_importMode.TabIndex = 13;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(35, 49);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 26);
            this.label9.TabIndex = 12;
            this.label9.Text = "导入类型：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tb_pushUrl);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Location = new System.Drawing.Point(300, 215);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(261, 100);
            this.groupBox4.TabIndex = 16;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "消息通知";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(34, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 26);
            this.label5.TabIndex = 14;
            this.label5.Text = "下机通知：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.label5, "支持企业微信和钉钉群机器人");
            // 
            // tb_pushUrl
            // 
            this.tb_pushUrl.Location = new System.Drawing.Point(108, 40);
            this.tb_pushUrl.Name = "tb_pushUrl";
            this.tb_pushUrl.Size = new System.Drawing.Size(119, 21);
            this.tb_pushUrl.TabIndex = 15;
            // 
            // Frm_Set
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 396);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Set";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置";
            this.Load += new System.EventHandler(this.Frm_Set_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
