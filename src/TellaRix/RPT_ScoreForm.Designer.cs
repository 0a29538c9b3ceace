using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.OleDb;
using Ionic.Zip;

namespace TellaRix
{
	public class RPT_ScoreForm : MyForm
	{
        private int _ProjectID;
        private string _ProjectName;
        private float _ScorePerDay;
        private long _ScoreUnit;
        private Panel ReportPanel;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private BindingSource ScoreDSBindingSource;
        private DataSet1 DataSet1;

        private float ScorePerDay
        {
            get
            {
                float i;
                if (GetScore)
                {
                    string s = Microsoft.VisualBasic.Interaction.InputBox("امتیاز هر روز", _ProjectName, Properties.Settings.Default["ScorePerDay"].ToString());
                    if (float.TryParse(s, out i) == false)
                        i = 0;
                    else
                        Properties.Settings.Default["ScorePerDay"] = i;
                }
                else
                    i = (float)Properties.Settings.Default["ScorePerDay"];
                return i;
            }
        }
        private long ScoreUnit
        {
            get
            {
                long i;
                if (GetScore)
                {
                    string s = Microsoft.VisualBasic.Interaction.InputBox("واحد امتیازدهی", _ProjectName, Properties.Settings.Default["ScoreUnit"].ToString());
                    if (long.TryParse(s, out i) == false)
                        i = 0;
                    else
                        Properties.Settings.Default["ScoreUnit"] = i;
                }
                else
                    i = (long)Properties.Settings.Default["ScoreUnit"];
                return i;
            }
        }
        private bool GetScore = (bool)Properties.Settings.Default["AskForScoreDetail"];

        public RPT_ScoreForm(int ProjectID, string ProjectName)
        {
            InitializeComponent();

            _ProjectID = ProjectID;
            _ProjectName = ProjectName;

            _ScorePerDay = this.ScorePerDay;
            _ScoreUnit = this.ScoreUnit;

            if (_ScorePerDay == 0 || _ScoreUnit == 0)
            {
                MessageBox.Show("عدد وارد شده صحیح نمی باشد");
                this.Dispose();
            }
            else
            {
                Microsoft.Reporting.WinForms.ReportParameter[] reportParameter = new Microsoft.Reporting.WinForms.ReportParameter[2];
                reportParameter[0] = new Microsoft.Reporting.WinForms.ReportParameter("Date", Globals.GetPDate(DateTime.Now, false));
                reportParameter[1] = new Microsoft.Reporting.WinForms.ReportParameter("ProjectName", _ProjectName);

                string ScoreGrouping = Properties.Settings.Default["ScoreGrouping"].ToString();
                this.reportViewer1.Reset();
                switch (ScoreGrouping)
                {
                    case "Area":
                        this.reportViewer1.LocalReport.ReportEmbeddedResource = "TellaRix.Reports.ScoreReports.AreaGroupScore.rdlc";
                        break;
                    case "None":
                        this.reportViewer1.LocalReport.ReportEmbeddedResource = "TellaRix.Reports.ScoreReports.NoneGroupScore.rdlc";
                        break;
                    case "Debt":
                        this.reportViewer1.LocalReport.ReportEmbeddedResource = "TellaRix.Reports.ScoreReports.DebtGroupScore.rdlc";
                        break;
                }
                this.reportViewer1.LocalReport.SetParameters(reportParameter);

                System.Data.DataTable history = DataLayer.Instance.Rpt_DocumentScore(_ScorePerDay, _ScoreUnit, _ProjectID);

                Microsoft.Reporting.WinForms.ReportDataSource reportDataSource = new Microsoft.Reporting.WinForms.ReportDataSource("ScoreDS", history);
                this.reportViewer1.LocalReport.DataSources.Clear();
                this.reportViewer1.LocalReport.DataSources.Add(reportDataSource);
                this.reportViewer1.RefreshReport();
            }
        }
        void RPT_ScoreForm_Load(object sender, EventArgs e)
        {
        }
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
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource ScoreDS = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.ScoreDSBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.DataSet1 = new TellaRix.DataSet1();
            this.ReportPanel = new System.Windows.Forms.Panel();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScoreDSBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataSet1)).BeginInit();
            this.ReportPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ReportPanel);
            this.panel2.Size = new System.Drawing.Size(625, 432);
            // 
            // ScoreDSBindingSource
            // 
            this.ScoreDSBindingSource.DataMember = "ScoreDS";
            this.ScoreDSBindingSource.DataSource = this.DataSet1;
            // 
            // DataSet1
            // 
            this.DataSet1.DataSetName = "DataSet1";
            this.DataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ReportPanel
            // 
            this.ReportPanel.BackColor = System.Drawing.Color.Gainsboro;
            this.ReportPanel.Controls.Add(this.reportViewer1);
            this.ReportPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportPanel.Location = new System.Drawing.Point(10, 5);
            this.ReportPanel.Name = "ReportPanel";
            this.ReportPanel.Padding = new System.Windows.Forms.Padding(1);
            this.ReportPanel.Size = new System.Drawing.Size(605, 422);
            this.ReportPanel.TabIndex = 2;
            // 
            // reportViewer1
            // 
            this.reportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            ScoreDS.Name = "ScoreDS";
            ScoreDS.Value = this.ScoreDSBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(ScoreDS);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "SelteNix.Reports.AreaGroupScore.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(1, 1);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.PromptAreaCollapsed = true;
            this.reportViewer1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.reportViewer1.Size = new System.Drawing.Size(603, 420);
            this.reportViewer1.TabIndex = 0;
            this.reportViewer1.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
            // 
            // RPT_ScoreForm
            // 
            this._State = System.Windows.Forms.FormWindowState.Maximized;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(647, 477);
            this.Name = "RPT_ScoreForm";
            this.Text = "گزارش امتیاز اعضا";
            this.Load += new System.EventHandler(RPT_ScoreForm_Load);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ScoreDSBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataSet1)).EndInit();
            this.ReportPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
