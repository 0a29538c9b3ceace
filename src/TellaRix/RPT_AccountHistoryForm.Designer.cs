using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.OleDb;
using Ionic.Zip;
using System.Drawing;

namespace TellaRix
{
	public class RPT_AccountHistoryForm : MyForm
	{
        private int _AccountID;
        private long _StartAsset;
        private string _AccountNo;
        private string _BankName;

        private Panel ReportPanel;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.BindingSource AccountHistoryDSBindingSource;
        private DataSet1 DataSet1;

        public RPT_AccountHistoryForm(int AccountID, System.Data.DataRow AccountRow)
        {
            _AccountID = Convert.ToInt32(AccountRow[Globals.Account.AccountID.ToString()]);
            _StartAsset = Convert.ToInt64(AccountRow[Globals.Account.StartAsset.ToString()]);
            _AccountNo = AccountRow[Globals.Account.AccountNo.ToString()].ToString();
            _BankName = AccountRow[Globals.Account.BankName.ToString()].ToString();
            InitializeComponent();
        }
        void Rpt_AccountHistoryForm_Load(object sender, EventArgs e)
        {
            System.Data.DataTable History = DataLayer.Instance.Rpt_AccountHistory(_AccountID);
            History.Columns.Add(new System.Data.DataColumn("Remaining", typeof(long)));
            long Stock = _StartAsset;
            foreach (System.Data.DataRow r in History.Rows)
            {
                if (Convert.ToBoolean(r["Type"]))
                    Stock += Convert.ToInt64(r["Amount"]);
                else
                    Stock -= Convert.ToInt64(r["Amount"]);
                r["Remaining"] = Stock;
            }

            Microsoft.Reporting.WinForms.ReportParameter[] reportParameter = new Microsoft.Reporting.WinForms.ReportParameter[5];
            reportParameter[0] = new Microsoft.Reporting.WinForms.ReportParameter("Date", Globals.GetPDate(DateTime.Now, false));
            reportParameter[1] = new Microsoft.Reporting.WinForms.ReportParameter("StartAsset", _StartAsset.ToString());
            reportParameter[2] = new Microsoft.Reporting.WinForms.ReportParameter("AccountNo", _AccountNo);
            reportParameter[3] = new Microsoft.Reporting.WinForms.ReportParameter("BankName", _BankName);
            reportParameter[4] = new Microsoft.Reporting.WinForms.ReportParameter("Stock", Stock.ToString("#,##0"));
            this.reportViewer1.LocalReport.SetParameters(reportParameter);

            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource = new Microsoft.Reporting.WinForms.ReportDataSource("AccountHistoryDS", History);
            this.reportViewer1.LocalReport.DataSources.Clear();
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource);
            this.reportViewer1.RefreshReport();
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
            Microsoft.Reporting.WinForms.ReportDataSource AccountHistoryDS = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RPT_AccountHistoryForm));
            this.AccountHistoryDSBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.DataSet1 = new TellaRix.DataSet1();
            this.ReportPanel = new System.Windows.Forms.Panel();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AccountHistoryDSBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataSet1)).BeginInit();
            this.ReportPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ReportPanel);
            this.panel2.Size = new System.Drawing.Size(563, 398);
            // 
            // AccountHistoryDSBindingSource
            // 
            this.AccountHistoryDSBindingSource.DataMember = "AccountHistoryDS";
            this.AccountHistoryDSBindingSource.DataSource = this.DataSet1;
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
            this.ReportPanel.Size = new System.Drawing.Size(543, 388);
            this.ReportPanel.TabIndex = 2;
            // 
            // reportViewer1
            // 
            this.reportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            AccountHistoryDS.Name = "AccountHistoryDS";
            AccountHistoryDS.Value = this.AccountHistoryDSBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(AccountHistoryDS);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "TellaRix.Reports.AccountHistory.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(1, 1);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.PromptAreaCollapsed = true;
            this.reportViewer1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.reportViewer1.Size = new System.Drawing.Size(541, 386);
            this.reportViewer1.TabIndex = 0;
            this.reportViewer1.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
            // 
            // RPT_AccountHistoryForm
            // 
            this._Icon = ((System.Drawing.Image)(resources.GetObject("$this._Icon")));
            this._State = System.Windows.Forms.FormWindowState.Maximized;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 443);
            this.Name = "RPT_AccountHistoryForm";
            this.Text = "گزارش گردش حساب";
            this.Load += new System.EventHandler(Rpt_AccountHistoryForm_Load);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AccountHistoryDSBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataSet1)).EndInit();
            this.ReportPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
