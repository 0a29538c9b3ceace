namespace TellaRix
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.MemberCmd = new System.Windows.Forms.ToolStripButton();
            this.ProjectCmd = new System.Windows.Forms.ToolStripButton();
            this.ChequeReceiptCmd = new System.Windows.Forms.ToolStripButton();
            this.SmsCmd = new System.Windows.Forms.ToolStripButton();
            this.AccountCmd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.UserCmd = new System.Windows.Forms.ToolStripButton();
            this.RoleAccessCmd = new System.Windows.Forms.ToolStripButton();
            this.SettingCmd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.BackupRestoreCmd = new System.Windows.Forms.ToolStripDropDownButton();
            this.BackUpCmd = new System.Windows.Forms.ToolStripMenuItem();
            this.RestoreCmd = new System.Windows.Forms.ToolStripMenuItem();
            this.TaskPanel = new System.Windows.Forms.Panel();
            this.LogoPicBox = new System.Windows.Forms.PictureBox();
            this.toolStrip1.SuspendLayout();
            this.TaskPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.toolStrip1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip1.BackgroundImage")));
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MemberCmd,
            this.ProjectCmd,
            this.ChequeReceiptCmd,
            this.SmsCmd,
            this.AccountCmd,
            this.toolStripSeparator1,
            this.UserCmd,
            this.RoleAccessCmd,
            this.SettingCmd,
            this.toolStripSeparator2,
            this.BackupRestoreCmd});
            this.toolStrip1.Location = new System.Drawing.Point(933, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 10, 1, 0);
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(58, 733);
            this.toolStrip1.TabIndex = 10;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // MemberCmd
            // 
            this.MemberCmd.AutoSize = false;
            this.MemberCmd.Font = new System.Drawing.Font("Tahoma", 9F);
            this.MemberCmd.Image = ((System.Drawing.Image)(resources.GetObject("MemberCmd.Image")));
            this.MemberCmd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MemberCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MemberCmd.Name = "MemberCmd";
            this.MemberCmd.Size = new System.Drawing.Size(55, 60);
            this.MemberCmd.Text = "اعضا";
            this.MemberCmd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.MemberCmd.ToolTipText = "مدیریت اعضای تعاونی";
            this.MemberCmd.Click += new System.EventHandler(this.MemberCmd_Click);
            // 
            // ProjectCmd
            // 
            this.ProjectCmd.AutoSize = false;
            this.ProjectCmd.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ProjectCmd.Image = ((System.Drawing.Image)(resources.GetObject("ProjectCmd.Image")));
            this.ProjectCmd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ProjectCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ProjectCmd.Name = "ProjectCmd";
            this.ProjectCmd.Size = new System.Drawing.Size(55, 60);
            this.ProjectCmd.Text = "پروژه ها";
            this.ProjectCmd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ProjectCmd.ToolTipText = "مدیریت پروژه ها";
            this.ProjectCmd.Click += new System.EventHandler(this.ProjectCmd_Click);
            // 
            // ChequeReceiptCmd
            // 
            this.ChequeReceiptCmd.AutoSize = false;
            this.ChequeReceiptCmd.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ChequeReceiptCmd.Image = ((System.Drawing.Image)(resources.GetObject("ChequeReceiptCmd.Image")));
            this.ChequeReceiptCmd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ChequeReceiptCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ChequeReceiptCmd.Name = "ChequeReceiptCmd";
            this.ChequeReceiptCmd.Size = new System.Drawing.Size(55, 60);
            this.ChequeReceiptCmd.Text = "چک/رسید";
            this.ChequeReceiptCmd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ChequeReceiptCmd.ToolTipText = "گزارشات مالی";
            this.ChequeReceiptCmd.Click += new System.EventHandler(this.ChequeReceiptCmd_Click);
            // 
            // SmsCmd
            // 
            this.SmsCmd.AutoSize = false;
            this.SmsCmd.Font = new System.Drawing.Font("Tahoma", 9F);
            this.SmsCmd.Image = ((System.Drawing.Image)(resources.GetObject("SmsCmd.Image")));
            this.SmsCmd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SmsCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SmsCmd.Name = "SmsCmd";
            this.SmsCmd.Size = new System.Drawing.Size(55, 60);
            this.SmsCmd.Text = "پیامک";
            this.SmsCmd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SmsCmd.ToolTipText = "مدیریت پیامک";
            this.SmsCmd.Click += new System.EventHandler(this.SmsCmd_Click);
            // 
            // AccountCmd
            // 
            this.AccountCmd.AutoSize = false;
            this.AccountCmd.Font = new System.Drawing.Font("Tahoma", 9F);
            this.AccountCmd.Image = ((System.Drawing.Image)(resources.GetObject("AccountCmd.Image")));
            this.AccountCmd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.AccountCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AccountCmd.Name = "AccountCmd";
            this.AccountCmd.Size = new System.Drawing.Size(55, 60);
            this.AccountCmd.Text = "بانک ها";
            this.AccountCmd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AccountCmd.ToolTipText = "مدیریت شماره حساب ها";
            this.AccountCmd.Click += new System.EventHandler(this.AccountCmd_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(56, 6);
            // 
            // UserCmd
            // 
            this.UserCmd.AutoSize = false;
            this.UserCmd.Font = new System.Drawing.Font("Tahoma", 9F);
            this.UserCmd.Image = ((System.Drawing.Image)(resources.GetObject("UserCmd.Image")));
            this.UserCmd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.UserCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.UserCmd.Name = "UserCmd";
            this.UserCmd.Size = new System.Drawing.Size(55, 60);
            this.UserCmd.Text = "کاربران";
            this.UserCmd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.UserCmd.ToolTipText = "مدیریت کاربران نرم افزار تعاونی";
            this.UserCmd.Click += new System.EventHandler(this.UserCmd_Click);
            // 
            // RoleAccessCmd
            // 
            this.RoleAccessCmd.AutoSize = false;
            this.RoleAccessCmd.Font = new System.Drawing.Font("Tahoma", 9F);
            this.RoleAccessCmd.Image = ((System.Drawing.Image)(resources.GetObject("RoleAccessCmd.Image")));
            this.RoleAccessCmd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.RoleAccessCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RoleAccessCmd.Name = "RoleAccessCmd";
            this.RoleAccessCmd.Size = new System.Drawing.Size(55, 60);
            this.RoleAccessCmd.Text = "دسترس";
            this.RoleAccessCmd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.RoleAccessCmd.ToolTipText = "مدیریت سطوح دسترسی و اختیارات کاربران نرم افزار";
            this.RoleAccessCmd.Click += new System.EventHandler(this.RoleAccessCmd_Click);
            // 
            // SettingCmd
            // 
            this.SettingCmd.AutoSize = false;
            this.SettingCmd.Font = new System.Drawing.Font("Tahoma", 9F);
            this.SettingCmd.Image = ((System.Drawing.Image)(resources.GetObject("SettingCmd.Image")));
            this.SettingCmd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SettingCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SettingCmd.Name = "SettingCmd";
            this.SettingCmd.Size = new System.Drawing.Size(55, 60);
            this.SettingCmd.Text = "تنظیمات";
            this.SettingCmd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SettingCmd.ToolTipText = "تنظیمات نرم افزار";
            this.SettingCmd.Click += new System.EventHandler(this.SettingCmd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(56, 6);
            // 
            // BackupRestoreCmd
            // 
            this.BackupRestoreCmd.AutoSize = false;
            this.BackupRestoreCmd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BackUpCmd,
            this.RestoreCmd});
            this.BackupRestoreCmd.Font = new System.Drawing.Font("Tahoma", 9F);
            this.BackupRestoreCmd.Image = ((System.Drawing.Image)(resources.GetObject("BackupRestoreCmd.Image")));
            this.BackupRestoreCmd.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BackupRestoreCmd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.BackupRestoreCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BackupRestoreCmd.Name = "BackupRestoreCmd";
            this.BackupRestoreCmd.RightToLeftAutoMirrorImage = true;
            this.BackupRestoreCmd.ShowDropDownArrow = false;
            this.BackupRestoreCmd.Size = new System.Drawing.Size(55, 57);
            this.BackupRestoreCmd.Text = "فایل";
            this.BackupRestoreCmd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BackupRestoreCmd.ToolTipText = "تهیه فایل پشتیبان یا بازگردانی آن";
            // 
            // BackUpCmd
            // 
            this.BackUpCmd.Name = "BackUpCmd";
            this.BackUpCmd.Size = new System.Drawing.Size(189, 22);
            this.BackUpCmd.Text = "تهیه فایل پشتیبان";
            this.BackUpCmd.Click += new System.EventHandler(this.BackUpCmd_Click);
            // 
            // RestoreCmd
            // 
            this.RestoreCmd.Name = "RestoreCmd";
            this.RestoreCmd.Size = new System.Drawing.Size(189, 22);
            this.RestoreCmd.Text = "بازگردانی فایل پشتیبان";
            this.RestoreCmd.Click += new System.EventHandler(this.RestoreCmd_Click);
            // 
            // TaskPanel
            // 
            this.TaskPanel.BackColor = System.Drawing.Color.Transparent;
            this.TaskPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TaskPanel.BackgroundImage")));
            this.TaskPanel.Controls.Add(this.LogoPicBox);
            this.TaskPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TaskPanel.Location = new System.Drawing.Point(0, 680);
            this.TaskPanel.Margin = new System.Windows.Forms.Padding(0);
            this.TaskPanel.Name = "TaskPanel";
            this.TaskPanel.Padding = new System.Windows.Forms.Padding(5);
            this.TaskPanel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TaskPanel.Size = new System.Drawing.Size(933, 53);
            this.TaskPanel.TabIndex = 12;
            // 
            // LogoPicBox
            // 
            this.LogoPicBox.BackColor = System.Drawing.Color.Transparent;
            this.LogoPicBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.LogoPicBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LogoPicBox.Image = ((System.Drawing.Image)(resources.GetObject("LogoPicBox.Image")));
            this.LogoPicBox.ImageLocation = "";
            this.LogoPicBox.Location = new System.Drawing.Point(8, 1);
            this.LogoPicBox.Margin = new System.Windows.Forms.Padding(0);
            this.LogoPicBox.Name = "LogoPicBox";
            this.LogoPicBox.Size = new System.Drawing.Size(113, 52);
            this.LogoPicBox.TabIndex = 15;
            this.LogoPicBox.TabStop = false;
            this.LogoPicBox.Click += new System.EventHandler(this.LogoPicBox_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Maroon;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(991, 733);
            this.Controls.Add(this.TaskPanel);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MinimumSize = new System.Drawing.Size(850, 350);
            this.Name = "MainForm";
            this.RightToLeftLayout = true;
            this.Text = "نرم افزار جامع مدیریت تعاونی مسکن اُدا";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.TaskPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LogoPicBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton MemberCmd;
        private System.Windows.Forms.ToolStripButton ProjectCmd;
        private System.Windows.Forms.ToolStripButton AccountCmd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton UserCmd;
        private System.Windows.Forms.ToolStripButton RoleAccessCmd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton BackupRestoreCmd;
        private System.Windows.Forms.ToolStripMenuItem BackUpCmd;
        private System.Windows.Forms.ToolStripMenuItem RestoreCmd;
        private System.Windows.Forms.Panel TaskPanel;
        private System.Windows.Forms.PictureBox LogoPicBox;
        private System.Windows.Forms.ToolStripButton ChequeReceiptCmd;
        private System.Windows.Forms.ToolStripButton SmsCmd;
        private System.Windows.Forms.ToolStripButton SettingCmd;
    }
}
