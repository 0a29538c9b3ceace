/*
 * Shows a member's payment report inside the custom frame, opened maximized. The constructor
 * stores the member's details and looks up the project name. Load splits the payment rows into
 * three tables: passed rows, unpassed kind 1 rows, and unpassed kind 2 rows. It binds these tables
 * to the report's three named data sources, sets eight parameters, and refreshes the viewer.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace TellaRix
{
    public class RPT_MemberPaymentForm : MyForm
    {
        private System.Data.DataTable _PaymentTbl;

        private System.Windows.Forms.BindingSource MemberPaymentDSBindingSource;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private DataSet1 DataSet1;
        private System.Windows.Forms.Panel ReportPanel;
        string _Name;
        string _RegisterNumber;
        string _ProjectName;
        string _Area;
        string _Price;
        string _Discount;
        string _TotalPrice;
        /// <summary>
        /// Disposes this class's own components container, which is separate from the base form's,
        /// and then lets the base dispose its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three data sources bound here to the empty DataSet1 binding source are cleared and
        /// replaced in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource3 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RPT_MemberPaymentForm));
            this.MemberPaymentDSBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.DataSet1 = new TellaRix.DataSet1();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.ReportPanel = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MemberPaymentDSBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataSet1)).BeginInit();
            this.ReportPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ReportPanel);
            this.panel2.Size = new System.Drawing.Size(591, 344);
            // 
            // MemberPaymentDSBindingSource
            // 
            this.MemberPaymentDSBindingSource.DataMember = "MemberPaymentDS";
            this.MemberPaymentDSBindingSource.DataSource = this.DataSet1;
            // 
            // DataSet1
            // 
            this.DataSet1.DataSetName = "DataSet1";
            this.DataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reportViewer1
            // 
            this.reportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "MemberPayment";
            reportDataSource1.Value = this.MemberPaymentDSBindingSource;
            reportDataSource2.Name = "NotPassedCheques";
            reportDataSource2.Value = this.MemberPaymentDSBindingSource;
            reportDataSource3.Name = "NotPassedFuturePayments";
            reportDataSource3.Value = this.MemberPaymentDSBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource3);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "TellaRix.Reports.MemberPayment.rdlc";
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
            // RPT_MemberPaymentForm
            // 
            this._Icon = ((System.Drawing.Image)(resources.GetObject("$this._Icon")));
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(613, 389);
            this.Name = "RPT_MemberPaymentForm";
            this.Text = "گزارش مالی عضو";
            this.Load += new System.EventHandler(this.RPT_MemberPaymentForm_Load);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MemberPaymentDSBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataSet1)).EndInit();
            this.ReportPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components = null;

        #region Constructor
        public RPT_MemberPaymentForm(DataTable PaymentTbl, string Name, string RegisterNumber, int ProjectID, string Area, string Price, string Discount, string TotalPrice)
        {
            // Set before Load; MyForm_Load reads it to fit the child to its parent and choose the
            // restore icon.
            _State = FormWindowState.Maximized;
            _PaymentTbl = PaymentTbl;
            _Name = Name;
            _Area = Area;
            _Price = Price;
            _Discount = Discount;
            _TotalPrice = TotalPrice;
            // The project name is read from the first row that the lookup returns for ProjectID.
            _ProjectName = DataLayer.Instance.GetProjectByID(ProjectID).Rows[0][Globals.Project.ProjectName.ToString()].ToString();
            _RegisterNumber = RegisterNumber;
            this.InitializeComponent();
        }

        #endregion
        private void RPT_MemberPaymentForm_Load(object sender, EventArgs e)
        {
            // Each table starts empty but with the payment table's columns. CopyToDataTable throws
            // when no rows match, and the empty catch then leaves the report a table with the
            // expected schema.
            DataTable PassedTbl = new DataTable();
            DataTable NotPassedChequesTbl = new DataTable();
            DataTable NotPassedFuturePaymentsTbl = new DataTable();

            foreach (DataColumn DC in _PaymentTbl.Columns)
            {
                PassedTbl.Columns.Add(new DataColumn(DC.ColumnName, DC.DataType));
                NotPassedChequesTbl.Columns.Add(new DataColumn(DC.ColumnName, DC.DataType));
                NotPassedFuturePaymentsTbl.Columns.Add(new DataColumn(DC.ColumnName, DC.DataType));
            }
            try
            {
                // Takes every passed row, of any payment kind.
                PassedTbl = (from Tbl in _PaymentTbl.AsEnumerable()
                             where Tbl.Field<Boolean>(Globals.Payment.Passed.ToString()) ==
                             true
                             select Tbl).CopyToDataTable();
            }
            catch { }

            try
            {
                // Kind 1 rows that have not passed.
                NotPassedChequesTbl = (from Tbl in _PaymentTbl.AsEnumerable()
                                       where Tbl.Field<Int16>(Globals.Payment.PaymentKindID.ToString()) == 1 &
                                       Tbl.Field<Boolean>(Globals.Payment.Passed.ToString()) == false
                                       select Tbl).CopyToDataTable();
            }
            catch { }

            try
            {
                // Kind 2 counts as a future payment only while it has not passed; a passed one is
                // in the passed table already.
                NotPassedFuturePaymentsTbl = (from Tbl in _PaymentTbl.AsEnumerable()
                                              where Tbl.Field<Int16>(Globals.Payment.PaymentKindID.ToString()) == 2 &
                                              Tbl.Field<Boolean>(Globals.Payment.Passed.ToString()) == false
                                              select Tbl).CopyToDataTable();
            }
            catch { }


            // These names must match the data sources that the embedded report declares, the same
            // three set in InitializeComponent.
            ReportDataSource[] RD = new ReportDataSource[3]{
                new ReportDataSource("MemberPayment",(DataTable)PassedTbl),
                new ReportDataSource("NotPassedCheques",(DataTable)NotPassedChequesTbl),
                new ReportDataSource("NotPassedFuturePayments",(DataTable)NotPassedFuturePaymentsTbl)
            };

            // Clearing first drops the design-time sources, so each name is bound once, to the
            // filtered table.
            this.reportViewer1.LocalReport.DataSources.Clear();
            this.reportViewer1.LocalReport.DataSources.Add(RD[0]);
            this.reportViewer1.LocalReport.DataSources.Add(RD[1]);
            this.reportViewer1.LocalReport.DataSources.Add(RD[2]);

            // Date is today's date as formatted by Globals.GetPDate; the others are the strings
            // that were passed to the constructor.
            ReportParameter[] RP = new ReportParameter[8] {
              new ReportParameter("Name",_Name),
              new ReportParameter("RegisterNumber",_RegisterNumber),
              new ReportParameter("Date",Globals.GetPDate(DateTime.Now,false)),
              new ReportParameter("ProjectName",_ProjectName),
              new ReportParameter("Area",_Area),
              new ReportParameter("Price",_Price),
              new ReportParameter("Discount",_Discount),
              new ReportParameter("TotalPrice",_TotalPrice)
            };
            this.reportViewer1.LocalReport.SetParameters(RP);
            // Renders the report again with the new sources and parameters.
            this.reportViewer1.RefreshReport();
        }
    }
}
