/*
 * Shows the embedded payment report for a DataView supplied by the caller. The constructor only
 * stores the view, the title and the date range, and the load handler binds them to the report as
 * the PaymentDS data source and parameters, along with today's Persian date.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace TellaRix
{
    public class RPT_PaymentForm : MyForm
    {
        private DataView _View;
        private string _Title;
        private string _StartDate;
        private string _EndDate;

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.Panel ReportPanel;
        private System.ComponentModel.IContainer components = null;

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
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.ReportPanel = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.ReportPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ReportPanel);
            this.panel2.Size = new System.Drawing.Size(591, 344);
            // 
            // reportViewer1
            // 
            this.reportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "TellaRix.Reports.Payment.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(1, 1);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.PromptAreaCollapsed = true;
            this.reportViewer1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.reportViewer1.Size = new System.Drawing.Size(569, 332);
            this.reportViewer1.TabIndex = 0;
            this.reportViewer1.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
            // 
            // ReportPanel
            // 
            this.ReportPanel.BackColor = System.Drawing.Color.Gainsboro;
            this.ReportPanel.Controls.Add(this.reportViewer1);
            this.ReportPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportPanel.Location = new System.Drawing.Point(10, 5);
            this.ReportPanel.Name = "ReportPanel";
            this.ReportPanel.Padding = new System.Windows.Forms.Padding(1);
            this.ReportPanel.Size = new System.Drawing.Size(571, 334);
            this.ReportPanel.TabIndex = 1;
            // 
            // RPT_PaymentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(613, 389);
            this.Name = "RPT_PaymentForm";
            this.Text = "گزارش پرداخت ها";
            this.Load += new System.EventHandler(this.RPT_PaymentForm_Load);
            this.panel2.ResumeLayout(false);
            this.ReportPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Constructor
        public RPT_PaymentForm(DataView View, string Title, string StartDate, string EndDate)
        {
            // Set before InitializeComponent, like every other field the constructor stores.
            _State = FormWindowState.Maximized;
            _View = View;
            _Title = Title;
            _StartDate = StartDate;
            _EndDate = EndDate;
            this.InitializeComponent();
        }

        #endregion
        private void RPT_PaymentForm_Load(object sender, EventArgs e)
        {
            // Clearing first means a second load does not add a second PaymentDS source.
            this.reportViewer1.LocalReport.DataSources.Clear();
            this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("PaymentDS", _View));

            // These four names must match the parameters declared in the embedded report.
            ReportParameter[] RP = new ReportParameter[4] {
              new ReportParameter("Title",_Title),
              new ReportParameter("StartDate",_StartDate),
              new ReportParameter("EndDate",_EndDate),
              new ReportParameter("Date",Globals.GetPDate(DateTime.Now,false))
            };
            this.reportViewer1.LocalReport.SetParameters(RP);
            // Rendering runs only after both the data and the parameters are in place.
            this.reportViewer1.RefreshReport();
        }
    }
}
