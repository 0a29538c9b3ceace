/*
 * Shows the SMS groups loaded through DataLayer in a read-only grid, with toolbar buttons to
 * create, delete and send a group or open its delivery report. Sending reads the group's numbers,
 * keeps those that look like mobile numbers, splits them into batches of 200 and sends each batch
 * on a worker thread. A System.Timers.Timer polls internet status and remaining credit off the UI
 * thread, and every UI update is marshalled back with Invoke. The CreditNeedUpdate flag links the
 * two: a successful send sets it, and the next tick that reads the credit clears it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TellaRix
{
    public class SMSGroupForm : MyForm
    {

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton NewSMSGroupCmd;
        private System.Windows.Forms.ToolStripButton DeleteSMSGroupCmd;
        protected System.Windows.Forms.Panel FooterPanel;
        private System.Windows.Forms.Panel GridPanel;
        private System.Windows.Forms.DataGridView SMSGroupGrid;
        private System.Windows.Forms.ToolStripButton SendSMSGroupCmd;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label CreditLbl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox InternetStatusPicBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripButton SMSDeliveryCmd;
        /// <summary>
        /// The first tick comes after 1000 ms, and RefreshDetail then raises Interval to 10000, so
        /// later ticks come every 10 seconds on a thread-pool thread.
        /// </summary>
        private System.Timers.Timer TMR = new System.Timers.Timer() { Interval = 1000 };
        /// <summary>
        /// Holds the table most recently loaded by RefreshSMSGroups; SMSDeliveryCmd_Click looks up
        /// the selected group's DataRow in it.
        /// </summary>
        private DataTable SMSGroupTbl;
        /// <summary>
        /// Starts true so the first tick fetches the credit; a failed read leaves it true, so the
        /// next tick tries again.
        /// </summary>
        private bool CreditNeedUpdate = true;

        public SMSGroupForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMSGroupForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.NewSMSGroupCmd = new System.Windows.Forms.ToolStripButton();
            this.DeleteSMSGroupCmd = new System.Windows.Forms.ToolStripButton();
            this.SendSMSGroupCmd = new System.Windows.Forms.ToolStripButton();
            this.SMSDeliveryCmd = new System.Windows.Forms.ToolStripButton();
            this.FooterPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.InternetStatusPicBox = new System.Windows.Forms.PictureBox();
            this.CreditLbl = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.GridPanel = new System.Windows.Forms.Panel();
            this.SMSGroupGrid = new System.Windows.Forms.DataGridView();
            this.panel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.FooterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InternetStatusPicBox)).BeginInit();
            this.GridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SMSGroupGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.GridPanel);
            this.panel2.Controls.Add(this.FooterPanel);
            this.panel2.Controls.Add(this.toolStrip1);
            this.panel2.Size = new System.Drawing.Size(685, 407);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewSMSGroupCmd,
            this.DeleteSMSGroupCmd,
            this.SendSMSGroupCmd,
            this.SMSDeliveryCmd});
            this.toolStrip1.Location = new System.Drawing.Point(625, 5);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 10, 1, 0);
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(50, 397);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // NewSMSGroupCmd
            // 
            this.NewSMSGroupCmd.AutoSize = false;
            this.NewSMSGroupCmd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NewSMSGroupCmd.Font = new System.Drawing.Font("Tahoma", 9F);
            this.NewSMSGroupCmd.Image = ((System.Drawing.Image)(resources.GetObject("NewSMSGroupCmd.Image")));
            this.NewSMSGroupCmd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.NewSMSGroupCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NewSMSGroupCmd.Name = "NewSMSGroupCmd";
            this.NewSMSGroupCmd.Size = new System.Drawing.Size(45, 57);
            this.NewSMSGroupCmd.Text = "ایجاد";
            this.NewSMSGroupCmd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.NewSMSGroupCmd.ToolTipText = "ایجاد گروه پیامک جدید";
            this.NewSMSGroupCmd.Click += new System.EventHandler(this.NewSMSGroupCmd_Click);
            // 
            // DeleteSMSGroupCmd
            // 
            this.DeleteSMSGroupCmd.AutoSize = false;
            this.DeleteSMSGroupCmd.Font = new System.Drawing.Font("Tahoma", 9F);
            this.DeleteSMSGroupCmd.Image = ((System.Drawing.Image)(resources.GetObject("DeleteSMSGroupCmd.Image")));
            this.DeleteSMSGroupCmd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.DeleteSMSGroupCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DeleteSMSGroupCmd.Name = "DeleteSMSGroupCmd";
            this.DeleteSMSGroupCmd.Size = new System.Drawing.Size(45, 57);
            this.DeleteSMSGroupCmd.Text = "حذف";
            this.DeleteSMSGroupCmd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.DeleteSMSGroupCmd.ToolTipText = "حذف گروه پیامک انتخاب شده";
            this.DeleteSMSGroupCmd.Click += new System.EventHandler(this.DeleteSMSGroupCmd_Click);
            // 
            // SendSMSGroupCmd
            // 
            this.SendSMSGroupCmd.AutoSize = false;
            this.SendSMSGroupCmd.Font = new System.Drawing.Font("Tahoma", 9F);
            this.SendSMSGroupCmd.Image = ((System.Drawing.Image)(resources.GetObject("SendSMSGroupCmd.Image")));
            this.SendSMSGroupCmd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SendSMSGroupCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SendSMSGroupCmd.Name = "SendSMSGroupCmd";
            this.SendSMSGroupCmd.Size = new System.Drawing.Size(45, 57);
            this.SendSMSGroupCmd.Text = "ارسال";
            this.SendSMSGroupCmd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SendSMSGroupCmd.ToolTipText = "ارسال پیامک های گروه انتخاب شده";
            this.SendSMSGroupCmd.Click += new System.EventHandler(this.SendSMSGroupCmd_Click);
            // 
            // SMSDeliveryCmd
            // 
            this.SMSDeliveryCmd.AutoSize = false;
            this.SMSDeliveryCmd.Font = new System.Drawing.Font("Tahoma", 9F);
            this.SMSDeliveryCmd.Image = ((System.Drawing.Image)(resources.GetObject("SMSDeliveryCmd.Image")));
            this.SMSDeliveryCmd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SMSDeliveryCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SMSDeliveryCmd.Name = "SMSDeliveryCmd";
            this.SMSDeliveryCmd.Size = new System.Drawing.Size(45, 57);
            this.SMSDeliveryCmd.Text = "وضعیت";
            this.SMSDeliveryCmd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SMSDeliveryCmd.ToolTipText = "گزارش رسید پیامک های گروه انتخاب شده";
            this.SMSDeliveryCmd.Click += new System.EventHandler(this.SMSDeliveryCmd_Click);
            // 
            // FooterPanel
            // 
            this.FooterPanel.BackColor = System.Drawing.Color.Transparent;
            this.FooterPanel.Controls.Add(this.label1);
            this.FooterPanel.Controls.Add(this.InternetStatusPicBox);
            this.FooterPanel.Controls.Add(this.CreditLbl);
            this.FooterPanel.Controls.Add(this.label2);
            this.FooterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FooterPanel.Location = new System.Drawing.Point(10, 295);
            this.FooterPanel.Name = "FooterPanel";
            this.FooterPanel.Size = new System.Drawing.Size(615, 107);
            this.FooterPanel.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label1.Location = new System.Drawing.Point(493, 15);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 41;
            this.label1.Text = "اتصال به اینترنت";
            // 
            // InternetStatusPicBox
            // 
            this.InternetStatusPicBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.InternetStatusPicBox.Image = ((System.Drawing.Image)(resources.GetObject("InternetStatusPicBox.Image")));
            this.InternetStatusPicBox.Location = new System.Drawing.Point(574, 5);
            this.InternetStatusPicBox.Name = "InternetStatusPicBox";
            this.InternetStatusPicBox.Size = new System.Drawing.Size(26, 28);
            this.InternetStatusPicBox.TabIndex = 40;
            this.InternetStatusPicBox.TabStop = false;
            // 
            // CreditLbl
            // 
            this.CreditLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CreditLbl.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.CreditLbl.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.CreditLbl.Location = new System.Drawing.Point(20, 12);
            this.CreditLbl.Name = "CreditLbl";
            this.CreditLbl.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CreditLbl.Size = new System.Drawing.Size(336, 21);
            this.CreditLbl.TabIndex = 39;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label2.Location = new System.Drawing.Point(362, 15);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 38;
            this.label2.Text = "اعتبار باقی مانده:";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Yes_chec2k.png");
            this.imageList1.Images.SetKeyName(1, "unavailebel.png");
            // 
            // GridPanel
            // 
            this.GridPanel.BackColor = System.Drawing.Color.LightGray;
            this.GridPanel.Controls.Add(this.SMSGroupGrid);
            this.GridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridPanel.Location = new System.Drawing.Point(10, 5);
            this.GridPanel.Name = "GridPanel";
            this.GridPanel.Padding = new System.Windows.Forms.Padding(1);
            this.GridPanel.Size = new System.Drawing.Size(615, 290);
            this.GridPanel.TabIndex = 8;
            // 
            // SMSGroupGrid
            // 
            this.SMSGroupGrid.AllowUserToAddRows = false;
            this.SMSGroupGrid.AllowUserToDeleteRows = false;
            this.SMSGroupGrid.AllowUserToResizeColumns = false;
            this.SMSGroupGrid.AllowUserToResizeRows = false;
            this.SMSGroupGrid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.SMSGroupGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SMSGroupGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.SMSGroupGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.SMSGroupGrid.ColumnHeadersHeight = 26;
            this.SMSGroupGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.Format = "#,##0";
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.SMSGroupGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.SMSGroupGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SMSGroupGrid.GridColor = System.Drawing.SystemColors.ButtonFace;
            this.SMSGroupGrid.Location = new System.Drawing.Point(1, 1);
            this.SMSGroupGrid.MultiSelect = false;
            this.SMSGroupGrid.Name = "SMSGroupGrid";
            this.SMSGroupGrid.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.SMSGroupGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.SMSGroupGrid.RowHeadersWidth = 30;
            this.SMSGroupGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.SMSGroupGrid.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.SMSGroupGrid.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.SMSGroupGrid.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            this.SMSGroupGrid.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.DarkGreen;
            this.SMSGroupGrid.RowTemplate.ReadOnly = true;
            this.SMSGroupGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SMSGroupGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.SMSGroupGrid.ShowCellErrors = false;
            this.SMSGroupGrid.ShowCellToolTips = false;
            this.SMSGroupGrid.ShowEditingIcon = false;
            this.SMSGroupGrid.Size = new System.Drawing.Size(613, 288);
            this.SMSGroupGrid.TabIndex = 0;
            this.SMSGroupGrid.TabStop = false;
            // 
            // _Icon
            // 
            this._Icon = ((System.Drawing.Image)(resources.GetObject("$this._Icon")));
            this._State = System.Windows.Forms.FormWindowState.Maximized;
            // 
            // SMSGroupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(707, 452);
            this.Name = "SMSGroupForm";
            this.Text = "مدیریت پیامک";
            this.Load += new System.EventHandler(this.SmsForm_Load);
            this.panel2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.FooterPanel.ResumeLayout(false);
            this.FooterPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InternetStatusPicBox)).EndInit();
            this.GridPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SMSGroupGrid)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Attached to Disposed in SmsForm_Load; it detaches and stops the timer so no later tick
        /// calls back into this form.
        /// </summary>
        void SmsGroupForm_Closing(object sender, EventArgs e)
        {
            TMR.Elapsed -= RefreshDetail;
            TMR.Stop();
            TMR.Dispose();
        }

        private void SmsForm_Load(object sender, EventArgs e)
        {
            // The grid must be filled before the column setup below, because its columns come from
            // the loaded table.
            RefreshSMSGroups();

            this.Disposed += SmsGroupForm_Closing;

            TMR.Elapsed += RefreshDetail;
            TMR.Start();

            // Column keys are the names of the Globals.SMSGroup members, so they must match the
            // column names of the table GetSMSGroups returns.
            if (SMSGroupGrid.DataSource != null)
            {
                SMSGroupGrid.Columns[Globals.SMSGroup.SMSGroupID.ToString()].Visible = false;
                SMSGroupGrid.Columns[Globals.SMSGroup.SMSGroupName.ToString()].HeaderText = "عنوان پیام";
                SMSGroupGrid.Columns[Globals.SMSGroup.SMS.ToString()].HeaderText = "متن پیام";
                SMSGroupGrid.Columns[Globals.SMSGroup.SendDate.ToString()].HeaderText = "تاریخ ارسال";
                SMSGroupGrid.Columns[Globals.SMSGroup.CreateDate.ToString()].HeaderText = "تاریخ ایجاد";
                SMSGroupGrid.Columns[Globals.SMSGroup.SMSCount.ToString()].HeaderText = "تعداد SMS ها";

                SMSGroupGrid.Columns[Globals.SMSGroup.CreateDate.ToString()].Width = 150;
                SMSGroupGrid.Columns[Globals.SMSGroup.SendDate.ToString()].Width = 150;
            }
        }

        /// <summary>
        /// Reloads every group and rebinds the grid; it also serves as the refresh callback while
        /// the create dialog is open.
        /// </summary>
        private void RefreshSMSGroups()
        {
            SMSGroupTbl = DataLayer.Instance.GetSMSGroups();
            Globals.RefreshDataGridView(SMSGroupGrid, SMSGroupTbl);
        }

        private void NewSMSGroupCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.InsertSMSGroup, Globals.UserID, true)) return;

            var frm = new AESmsGroupForm();
            // The callback is attached only for the life of the modal dialog, and removing it
            // after ShowDialog returns keeps repeated clicks from stacking subscriptions.
            Globals.RefreshSmsGroupDelegate += RefreshSMSGroups;
            frm.ShowDialog();
            Globals.RefreshSmsGroupDelegate -= RefreshSMSGroups;
        }

        private void DeleteSMSGroupCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.DeleteSMSGroup, Globals.UserID, true)) return;

            if (SMSGroupGrid.SelectedRows.Count == 0)
            {
                MessageBox.Show("لطفاً یک گروه پیامک انتخاب کنید");
                return;
            }

            var res = MessageBox.Show("آیا میخواهید این رکورد را حذف کنید؟", "", MessageBoxButtons.YesNo);
            if (res == DialogResult.No)
                return;

            // MultiSelect is false and selection is full-row, so SelectedRows[0] is the one chosen
            // group; the grid is reloaded only when DeleteSMSGroup reports success.
            var SMSGroupID = Convert.ToInt64(SMSGroupGrid.SelectedRows[0].Cells[Globals.SMSGroup.SMSGroupID.ToString()].Value);
            if (DataLayer.Instance.DeleteSMSGroup(SMSGroupID))
                RefreshSMSGroups();
        }

        private void SendSMSGroupCmd_Click(object sender, EventArgs e)
        {
            if (SMSGroupGrid.SelectedRows.Count == 0)
            {
                MessageBox.Show("لطفاً یک گروه پیامک انتخاب کنید");
                return;
            }

            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.SendSMSGroup, Globals.UserID, true)) return;

            // The SMSCount cell shown in the grid drives both the empty check and the confirmation
            // text, before any numbers are loaded.
            var count = Convert.ToInt32(SMSGroupGrid.SelectedRows[0].Cells[Globals.SMSGroup.SMSCount.ToString()].Value);
            if (count == 0)
            {
                MessageBox.Show("این گروه پیامک دارای هیچ شماره موبایلی نمی باشد","");
                return;
            }

            var res = MessageBox.Show("آیا تعداد " + count + " پیامک ارسال شود؟", "", MessageBoxButtons.YesNo);
            if (res == DialogResult.No)
                return;

            long SMSGroupID = Convert.ToInt64(SMSGroupGrid.SelectedRows[0].Cells[Globals.SMSGroup.SMSGroupID.ToString()].Value);
            var dt = DataLayer.Instance.GetSMSGroupNumbers(SMSGroupID);
            var SMSMSG = SMSGroupGrid.SelectedRows[0].Cells[Globals.SMSGroup.SMS.ToString()].Value.ToString();

            // These two lists stay index-aligned: the number at position i of a batch belongs to
            // the SMS ID at the same position. For example, 450 valid numbers give batches of 200,
            // 200 and 50, while exactly 400 leave a third, empty list.
            var MobileNumsLstLst = new List<List<string>> { new List<string>() };
            var SMSIDsLstLst = new List<List<long>> { new List<long>() };
            int n = 0;
            foreach (DataRow dr in dt.Rows)
            {
                // Numbers shorter than 11 characters or not starting with "09" are skipped. The
                // length test runs first, so Substring never gets a string shorter than two
                // characters.
                if (dr[Globals.Person.Mobile.ToString()].ToString().Length < 11 || dr[Globals.Person.Mobile.ToString()].ToString().Substring(0, 2) != "09")
                    continue;
                
                MobileNumsLstLst[n].Add(dr[Globals.Person.Mobile.ToString()].ToString());
                SMSIDsLstLst[n].Add(Convert.ToInt64(dr[Globals.SMS.SMSID.ToString()]));
                if (MobileNumsLstLst[n].Count % 200 == 0)
                {
                    n++;
                    MobileNumsLstLst.Add(new List<string>());
                    SMSIDsLstLst.Add(new List<long>());
                } 
            }

            for (n = 0; n < MobileNumsLstLst.Count; n++)
            {
                // A batch left empty (the count was a multiple of 200, or no number was valid)
                // is not sent.
                if (MobileNumsLstLst[n].Count == 0)
                    continue;
                // A copy of the index is captured because the lambda would otherwise see later
                // values of the shared loop variable n.
                int copyOfI = n;
                // Each batch is sent on its own thread, and the click handler returns without
                // waiting for them; the batches take turns, as DataLayer.Instance is not safe to
                // share between threads.
                var Thr = new System.Threading.Thread(delegate()
                {
                    lock (MobileNumsLstLst)
                        SendSMSPack(MobileNumsLstLst[copyOfI].ToArray(), SMSIDsLstLst[copyOfI].ToArray(), SMSMSG, SMSGroupID);
                });

                Thr.Start();                
            }
        }

        /// <summary>
        /// Runs on a worker thread. Globals.SendSMS fills SMSIDArr with one returned ID per number,
        /// and each one is stored against the local SMS ID at the same index. The group is then
        /// marked sent with the date from GetPDate, and the credit is flagged for refresh. This
        /// happens once per successful batch.
        /// </summary>
        private void SendSMSPack(string[] MobileNumsArr, long[] SMSIDsArr, string SMSMSG, long SMSGroupID)
        {
            long[] SMSIDArr = null;
            if (Globals.SendSMS(MobileNumsArr, ref SMSIDArr, SMSMSG))
            {
                if (SMSIDArr != null)
                {
                    for (int i = 0; i < SMSIDsArr.Length; i++)
                        DataLayer.Instance.SetSMSID(SMSIDArr[i], SMSIDsArr[i], false);

                    DataLayer.Instance.SendSMSGroup(SMSGroupID, Globals.GetPDate(DateTime.Now, true));
                    CreditNeedUpdate = true;
                }
            }
        }

        private delegate void SetTextCallback(string text);
        /// <summary>
        /// When called from the timer thread, it re-invokes itself on the UI thread through Invoke,
        /// which waits until the label is set.
        /// </summary>
        private void SetCreditLblText(string text)
        {
            if (this.CreditLbl.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCreditLblText);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.CreditLbl.Text = text;
            }
        }

        private void RefreshDetail(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Setting the interval on every tick has no further effect after the first switch from
            // 1000 to 10000.
            TMR.Interval = 10000;

            try
            {
                // The status image, like the credit label, is set on the UI thread.
                if (Globals.CheckForInternet())
                    this.Invoke(new MethodInvoker(() => InternetStatusPicBox.Image = imageList1.Images[0]));
                else
                    this.Invoke(new MethodInvoker(() => InternetStatusPicBox.Image = imageList1.Images[1]));

                // The credit service is queried only after startup or a send, not on every
                // 10-second tick.
                if (CreditNeedUpdate)
                {
                    string message = "";
                    long credit = 0;
                    if (!Globals.GetRemainingCredit(ref message, ref credit))
                        SetCreditLblText(message);
                    else
                    {
                        SetCreditLblText(credit.ToString("#,##0") + " ریال");
                        CreditNeedUpdate = false;
                    }
                }
            }
            catch
            {
                // Any exception stops and disposes the timer, so status and credit stop refreshing
                // for the rest of the form's life.
                TMR.Stop();
                TMR.Dispose();
            }
        }

        private void SMSDeliveryCmd_Click(object sender, EventArgs e)
        {
            if (SMSGroupGrid.SelectedRows.Count == 0)
            {
                MessageBox.Show("لطفاً یک گروه پیامک انتخاب کنید");
                return;
            }

            // The id is matched with Field<int>, so the table's SMSGroupID column must hold Int32
            // values; when no row matches, the click does nothing.
            var SMSGroupID = Convert.ToInt32(SMSGroupGrid.SelectedRows[0].Cells[Globals.SMSGroup.SMSGroupID.ToString()].Value);
            var dr = SMSGroupTbl.AsEnumerable().Where(TMP => TMP.Field<int>(Globals.SMSGroup.SMSGroupID.ToString()) == SMSGroupID).FirstOrDefault();
            if (dr == null)
                return;

            var frm = new SMSDeliveryForm(dr);
            frm.ShowDialog();
        }
    }
}
