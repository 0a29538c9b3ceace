/*
 * Shows a printable sheet for one person in a local report viewer. The constructor stores the
 * passed strings in fields, and InitializeComponent builds a viewer that loads an embedded report
 * definition. The Load handler then turns the stored values into report parameters and redraws the
 * report. The fields are assigned in the constructor, before the form can load, so they are ready
 * when the handler reads them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace TellaRix.Reports
{
    public partial class RPT_PrintSheetForm : MyForm
    {
        /// <summary>
        /// Fills panel2, lays out right to left, zooms to page width and renders the report named
        /// in LocalReport.ReportEmbeddedResource; its PrintingBegin event is wired to
        /// reportViewer1_Print.
        /// </summary>
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        /// <summary>
        /// Raw strings from the constructor, kept unchanged until PrintSheetForm_Load wraps them as
        /// report parameters.
        /// </summary>
        private string _FName;
        private string _LName;
        private string _NationalCode;
        private string _FatherName;
        private string _BirthDate;
        private string _CertNumber;
        private string _Payed;
        private string _WorkAddressPhone;
        private string _AddressPhone;
        private string _Address;
        private string _Phone;
        private string _RegisterNumber;
        private string _Send;
        private string _Mobile;
        private string _Gender;

        /// <summary>
        /// InitializeComponent never assigns components, so it stays null here; base.Dispose then
        /// releases the form's controls, including the viewer inside panel2.
        /// </summary>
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
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.reportViewer1);
            this.panel2.Size = new System.Drawing.Size(696, 403);
            // 
            // reportViewer1
            // 
            this.reportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "SelteNix.Reports.PrintSheet.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(10, 5);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.PromptAreaCollapsed = true;
            this.reportViewer1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.reportViewer1.Size = new System.Drawing.Size(676, 393);
            this.reportViewer1.TabIndex = 1;
            this.reportViewer1.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            this.reportViewer1.PrintingBegin += new Microsoft.Reporting.WinForms.ReportPrintEventHandler(this.reportViewer1_Print);
            // 
            // RPT_PrintSheetForm
            // 
            this._State = System.Windows.Forms.FormWindowState.Maximized;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(718, 448);
            this.Name = "RPT_PrintSheetForm";
            this.Text = "PrintSheetForm";
            this.Load += new System.EventHandler(this.PrintSheetForm_Load);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private bool _SMSSent = false;


        /// <summary>
        /// Only stores the arguments; no value is checked or converted until the form loads.
        /// </summary>
        public RPT_PrintSheetForm(string FName, string LName, string NationalCode, string FatherName, string BirthDate, string CertNumber,
            string Payed, string WorkAddressPhone, string AddressPhone, string Address, string Phone, string RegisterNumber, string Send, string Mobile, string Gender)
        {
            this._FName = FName;
            this._LName = LName;
            this._NationalCode = NationalCode;
            this._FatherName = FatherName;
            this._BirthDate = BirthDate;
            this._CertNumber = CertNumber;
            this._Payed = Payed;
            this._WorkAddressPhone = WorkAddressPhone;
            this._AddressPhone = AddressPhone;
            this._Address = Address;
            this._Phone = Phone;
            this._RegisterNumber = RegisterNumber;
            this._Send = Send;
            this._Mobile = Mobile;
            this._Gender = Gender;

            InitializeComponent();
        }

        /// <summary>
        /// Builds exactly 13 named parameters, and each name must match a parameter declared in the
        /// embedded report definition. The data sources are cleared, so the report is left with
        /// parameter values alone, and the last RefreshReport renders it with them.
        /// </summary>
        private void PrintSheetForm_Load(object sender, EventArgs e)
        {
            reportViewer1.RefreshReport();
            ReportParameter[] reportParameter =new ReportParameter[13];
            reportParameter[0] = new ReportParameter("FName", this._FName);
            reportParameter[1] = new ReportParameter("LName", this._LName);
            reportParameter[2] = new ReportParameter("NationalCode", this._NationalCode);
            reportParameter[3] = new ReportParameter("FatherName", this._FatherName);
            // Only the first four characters are passed, so a value "ABCD/EF" becomes "ABCD". A
            // shorter value makes Substring throw ArgumentOutOfRangeException, and a null value
            // throws NullReferenceException, which ends Load before any parameter is set.
            reportParameter[4] = new ReportParameter("BirthDate", this._BirthDate.Substring(0, 4));
            reportParameter[5] = new ReportParameter("CertNumber", this._CertNumber);
            reportParameter[6] = new ReportParameter("Payed", this._Payed);
            reportParameter[7] = new ReportParameter("WorkAddressPhone", this._WorkAddressPhone);
            reportParameter[8] = new ReportParameter("AddressPhone", this._AddressPhone);
            reportParameter[9] = new ReportParameter("Address", this._Address);
            reportParameter[10] = new ReportParameter("Phone", this._Phone);
            reportParameter[11] = new ReportParameter("RegisterNumber", this._RegisterNumber);
            reportParameter[12] = new ReportParameter("Send", this._Send);

            this.reportViewer1.LocalReport.SetParameters(reportParameter);
            this.reportViewer1.LocalReport.DataSources.Clear();
            this.reportViewer1.RefreshReport();
        }
        protected void reportViewer1_Print(object sender, ReportPrintEventArgs e)
        {
        }
    }
}
