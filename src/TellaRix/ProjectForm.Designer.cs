namespace TellaRix
{
    partial class ProjectForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.NewUserCmd = new System.Windows.Forms.ToolStripButton();
            this.DeleteUserCmd = new System.Windows.Forms.ToolStripButton();
            this.EditUserCmd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ProjectPaymentsTermCmd = new System.Windows.Forms.ToolStripButton();
            this.FooterPanel = new System.Windows.Forms.Panel();
            this.SearchTxt = new TellaRix.MyTextBox();
            this.GridPanel = new System.Windows.Forms.Panel();
            this.ProjectGrid = new System.Windows.Forms.DataGridView();
            this.panel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.FooterPanel.SuspendLayout();
            this.GridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProjectGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.GridPanel);
            this.panel2.Controls.Add(this.FooterPanel);
            this.panel2.Controls.Add(this.toolStrip1);
            this.panel2.Size = new System.Drawing.Size(701, 357);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewUserCmd,
            this.DeleteUserCmd,
            this.EditUserCmd,
            this.toolStripSeparator1,
            this.ProjectPaymentsTermCmd});
            this.toolStrip1.Location = new System.Drawing.Point(641, 5);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 10, 1, 0);
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(50, 347);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // NewUserCmd
            // 
            this.NewUserCmd.AutoSize = false;
            this.NewUserCmd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NewUserCmd.Font = new System.Drawing.Font("Tahoma", 9F);
            this.NewUserCmd.Image = ((System.Drawing.Image)(resources.GetObject("NewUserCmd.Image")));
            this.NewUserCmd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.NewUserCmd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.NewUserCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NewUserCmd.Name = "NewUserCmd";
            this.NewUserCmd.Size = new System.Drawing.Size(45, 57);
            this.NewUserCmd.Text = "ایجاد";
            this.NewUserCmd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.NewUserCmd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.NewUserCmd.Click += new System.EventHandler(this.NewProjectCmd_Click);
            // 
            // DeleteUserCmd
            // 
            this.DeleteUserCmd.AutoSize = false;
            this.DeleteUserCmd.Font = new System.Drawing.Font("Tahoma", 9F);
            this.DeleteUserCmd.Image = ((System.Drawing.Image)(resources.GetObject("DeleteUserCmd.Image")));
            this.DeleteUserCmd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.DeleteUserCmd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.DeleteUserCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DeleteUserCmd.Name = "DeleteUserCmd";
            this.DeleteUserCmd.Size = new System.Drawing.Size(45, 57);
            this.DeleteUserCmd.Text = "حذف";
            this.DeleteUserCmd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.DeleteUserCmd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.DeleteUserCmd.Click += new System.EventHandler(this.DeleteProjectCmd_Click);
            // 
            // EditUserCmd
            // 
            this.EditUserCmd.AutoSize = false;
            this.EditUserCmd.Font = new System.Drawing.Font("Tahoma", 9F);
            this.EditUserCmd.Image = ((System.Drawing.Image)(resources.GetObject("EditUserCmd.Image")));
            this.EditUserCmd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.EditUserCmd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.EditUserCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditUserCmd.Name = "EditUserCmd";
            this.EditUserCmd.Size = new System.Drawing.Size(45, 57);
            this.EditUserCmd.Text = "ویرایش";
            this.EditUserCmd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.EditUserCmd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.EditUserCmd.Click += new System.EventHandler(this.EditProjectCmd_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(48, 6);
            // 
            // ProjectPaymentsTermCmd
            // 
            this.ProjectPaymentsTermCmd.AutoSize = false;
            this.ProjectPaymentsTermCmd.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ProjectPaymentsTermCmd.Image = ((System.Drawing.Image)(resources.GetObject("ProjectPaymentsTermCmd.Image")));
            this.ProjectPaymentsTermCmd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ProjectPaymentsTermCmd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ProjectPaymentsTermCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ProjectPaymentsTermCmd.Name = "ProjectPaymentsTermCmd";
            this.ProjectPaymentsTermCmd.Size = new System.Drawing.Size(45, 57);
            this.ProjectPaymentsTermCmd.Text = "پرداخت";
            this.ProjectPaymentsTermCmd.ToolTipText = "تنظیم نحوه پرداخت اعضای پروژه";
            this.ProjectPaymentsTermCmd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ProjectPaymentsTermCmd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ProjectPaymentsTermCmd.Click += new System.EventHandler(this.ProjectPaymentsTermCmd_Click);
            // 
            // FooterPanel
            // 
            this.FooterPanel.BackColor = System.Drawing.Color.Transparent;
            this.FooterPanel.Controls.Add(this.SearchTxt);
            this.FooterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FooterPanel.Location = new System.Drawing.Point(10, 322);
            this.FooterPanel.Name = "FooterPanel";
            this.FooterPanel.Size = new System.Drawing.Size(631, 30);
            this.FooterPanel.TabIndex = 6;
            // 
            // SearchTxt
            // 
            this.SearchTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchTxt.Location = new System.Drawing.Point(447, 8);
            this.SearchTxt.Name = "SearchTxt";
            this.SearchTxt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.SearchTxt.Size = new System.Drawing.Size(167, 20);
            this.SearchTxt.TabIndex = 0;
            this.SearchTxt.TabStop = false;
            this.SearchTxt.Text = "جستجو";
            this.SearchTxt.TextMode = global::TellaRix.TextKind.Text;
            this.SearchTxt.TextChanged += new System.EventHandler(this.SearchTxt_TextChanged);
            this.SearchTxt.GotFocus += new System.EventHandler(this.SearchTxt_GotFocus);
            this.SearchTxt.LostFocus += new System.EventHandler(this.SearchTxt_LostFocus);
            // 
            // GridPanel
            // 
            this.GridPanel.BackColor = System.Drawing.Color.LightGray;
            this.GridPanel.Controls.Add(this.ProjectGrid);
            this.GridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridPanel.Location = new System.Drawing.Point(10, 5);
            this.GridPanel.Name = "GridPanel";
            this.GridPanel.Padding = new System.Windows.Forms.Padding(1);
            this.GridPanel.Size = new System.Drawing.Size(631, 317);
            this.GridPanel.TabIndex = 7;
            // 
            // ProjectGrid
            // 
            this.ProjectGrid.AllowUserToAddRows = false;
            this.ProjectGrid.AllowUserToDeleteRows = false;
            this.ProjectGrid.AllowUserToResizeColumns = false;
            this.ProjectGrid.AllowUserToResizeRows = false;
            this.ProjectGrid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.ProjectGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ProjectGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ProjectGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ProjectGrid.ColumnHeadersHeight = 26;
            this.ProjectGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.Format = "###,###";
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ProjectGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.ProjectGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProjectGrid.GridColor = System.Drawing.SystemColors.ButtonFace;
            this.ProjectGrid.Location = new System.Drawing.Point(1, 1);
            this.ProjectGrid.MultiSelect = false;
            this.ProjectGrid.Name = "ProjectGrid";
            this.ProjectGrid.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ProjectGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.ProjectGrid.RowHeadersWidth = 30;
            this.ProjectGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))); ;
            this.ProjectGrid.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.ProjectGrid.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.ProjectGrid.RowTemplate.DefaultCellStyle.Format = "#,##0";
            this.ProjectGrid.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            this.ProjectGrid.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.DarkGreen;
            this.ProjectGrid.RowTemplate.ReadOnly = true;
            this.ProjectGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ProjectGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ProjectGrid.ShowCellErrors = false;
            this.ProjectGrid.ShowCellToolTips = false;
            this.ProjectGrid.ShowEditingIcon = false;
            this.ProjectGrid.Size = new System.Drawing.Size(629, 315);
            this.ProjectGrid.TabIndex = 0;
            this.ProjectGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ProjectGrid_DClicked);
            // 
            // ProjectForm
            // 
            this._Icon = ((System.Drawing.Image)(resources.GetObject("$this._Icon")));
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(723, 402);
            this.Name = "ProjectForm";
            this.RightToLeftLayout = true;
            this.Text = "مدیریت پروژه ها";
            this.Load += new System.EventHandler(this.MemberForm_Load);
            this.panel2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.FooterPanel.ResumeLayout(false);
            this.FooterPanel.PerformLayout();
            this.GridPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ProjectGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton NewUserCmd;
        private System.Windows.Forms.ToolStripButton DeleteUserCmd;
        private System.Windows.Forms.ToolStripButton EditUserCmd;
        private System.Windows.Forms.Panel GridPanel;
        private MyTextBox SearchTxt;
        private System.Windows.Forms.DataGridView ProjectGrid;
        protected System.Windows.Forms.Panel FooterPanel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton ProjectPaymentsTermCmd;
    }
}
