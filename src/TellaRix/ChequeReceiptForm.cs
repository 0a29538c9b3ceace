/*
 * Lists member payments in a date range inside a grid, with totals, colouring, search, editing and
 * reports. Load subscribes RefreshAllPayments to the shared Globals.RefreshPaymentDelegate, so
 * other forms can make this one reload, and the Disposed handler removes that subscription.
 * RefreshAllPayments fills AllPaymentsTbl from DataLayer, binds the grid and sets the net total
 * label. The binding-complete handler then colours the rows. Search, edit and print all work from
 * that same table, so they show nothing until a refresh has loaded it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using TellaRix.Reports;
using System.Drawing;

namespace TellaRix
{
    /// <summary>
    /// Opened maximized with RefreshCmd as its accept button, so pressing Enter in the footer
    /// reloads the list.
    /// </summary>
    public class ChequeReceiptForm : MyForm
    {
        /// <summary>
        /// Result of the last successful RefreshAllPayments. It stays null until a call gets past
        /// the date check, and it is read by the search filter, the edit lookup and printing.
        /// </summary>
        private DataTable AllPaymentsTbl;
              
        private ToolStrip toolStrip1;
        private ToolStripButton EditCmd;
        private ToolStripDropDownButton ReportCmd;
        protected System.Windows.Forms.Panel FooterPanel;
        private System.Windows.Forms.TextBox SearchTxt;
        private System.Windows.Forms.Panel GridPanel;
        private DataGridView ChequeReceiptGrid;
        private System.Windows.Forms.MaskedTextBox StartDateTxt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MaskedTextBox EndDateTxt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button RefreshCmd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label PaidLbl;
        private Button PrintCmd;
        private ToolStripMenuItem NotPassedChequesCmd;
        private ToolStripMenuItem NotPassedFuturePaymentsCmd;
        private ToolStripMenuItem ChequeAndFuturePaymentCmd;
        private RadioButton AllRadioCmd;
        private RadioButton FutureRadioCmd;
        private RadioButton CacheRadioCmd;
        private RadioButton ChequeRadioCmd;
        private System.ComponentModel.IContainer components = null;

        public ChequeReceiptForm()
        {
            InitializeComponent();
        }

        private void ChequeReceiptForm_Disposed(object sender, EventArgs e)
        {
            // Unsubscribing matters because the delegate is shared and static: a closed form left
            // on it would still be called to reload its disposed controls.
            Globals.RefreshPaymentDelegate -= new Globals.RefreshPayment(RefreshAllPayments);
        }

        private void ChequeReceiptForm_Load(object sender, EventArgs e)
        {
            // The Disposed handler is attached on Load, at the same point as the subscription, so
            // each subscription has a matching removal.
            Globals.RefreshPaymentDelegate += new Globals.RefreshPayment(RefreshAllPayments);
            this.Disposed += new EventHandler(ChequeReceiptForm_Disposed);

            // The default range is the last 365 days up to today, in the format GetPDate produces
            // and RefreshAllPayments reads back.
            StartDateTxt.Text = Globals.GetPDate(DateTime.Now.Subtract(new TimeSpan(365, 0, 0, 0)), false);
            EndDateTxt.Text = Globals.GetPDate(DateTime.Now, false);

            RefreshAllPayments();

             // DataSource is null here only if the refresh returned early, which leaves the grid
             // with no columns to caption. Every column named below must exist in
             // RPT_GetAllPayments' result, or the indexer fails.
             if (ChequeReceiptGrid.DataSource != null)
            {
                ChequeReceiptGrid.Columns[Globals.Document.RegisterNumber.ToString()].HeaderText = "شماره عضویت";
                ChequeReceiptGrid.Columns[Globals.Person.Name.ToString()].HeaderText = "پرداخت کننده";
                ChequeReceiptGrid.Columns[Globals.Person.Mobile.ToString()].HeaderText = "موبایل";
                ChequeReceiptGrid.Columns[Globals.Payment.Amount.ToString()].HeaderText = "مبلغ";
                ChequeReceiptGrid.Columns[Globals.Payment.BankName.ToString()].HeaderText = "بانک";
                ChequeReceiptGrid.Columns[Globals.PaymentKind.PaymentKindName.ToString()].HeaderText = "نوع رسید";
                ChequeReceiptGrid.Columns[Globals.Payment.PaymentKindID.ToString()].Visible = false;
                ChequeReceiptGrid.Columns[Globals.Payment.Date.ToString()].HeaderText = "تاریخ";
                ChequeReceiptGrid.Columns[Globals.Payment.Info.ToString()].HeaderText = "توضیحات";
                ChequeReceiptGrid.Columns[Globals.Payment.Passed.ToString()].Visible = false;
                ChequeReceiptGrid.Columns[Globals.Payment.DocumentID.ToString()].Visible = false;
                ChequeReceiptGrid.Columns[Globals.Payment.PaymentID.ToString()].Visible = false;
                ChequeReceiptGrid.Columns[Globals.Payment.ProjectID.ToString()].Visible = false;
                ChequeReceiptGrid.Columns[Globals.Payment.AccountID.ToString()].Visible = false;
                ChequeReceiptGrid.Columns[Globals.Payment.ReceiptNumber.ToString()].HeaderText = "شماره رسید";
                ChequeReceiptGrid.Columns[Globals.Payment.Type.ToString()].HeaderText = "دریافت";
            }
        }

        /// <summary>
        /// Does nothing when either date box fails IsValidPDate, so the grid and total keep their
        /// previous values rather than being cleared.
        /// </summary>
        private void RefreshAllPayments()
        {
            if (!Globals.IsValidPDate(StartDateTxt.Text, true) || !Globals.IsValidPDate(EndDateTxt.Text, true))
                return;

            DateTime start = Globals.GetGDate(StartDateTxt.Text);
            DateTime end = Globals.GetGDate(EndDateTxt.Text);

            // Maps the footer radio buttons to RPT_GetAllPayments' type code: -1 all, 1 cheque, 0
            // cash, 2 future. If no button is checked, -1 applies.
            int type = -1;
            if (AllRadioCmd.Checked)
                type = -1;
            else if (ChequeRadioCmd.Checked)
                type = 1;
            else if (CacheRadioCmd.Checked)
                type = 0;
            else if (FutureRadioCmd.Checked)
                type = 2;

            AllPaymentsTbl = DataLayer.Instance.RPT_GetAllPayments(start, end, type);

            Globals.RefreshDataGridView(ChequeReceiptGrid, AllPaymentsTbl);

            // Rows whose Type flag is true add to the total and rows where it is false subtract.
            // Each Amount is truncated to a whole long before summing, so receipts of 1500.7 and
            // 200 and a payment of 300 give 1500 + 200 − 300 = 1400, shown as "1,400".
            decimal get = (decimal)AllPaymentsTbl.AsEnumerable().Where(P => P.Field<bool>(Globals.Payment.Type.ToString())).Sum(s => (long)s.Field<double>(Globals.Payment.Amount.ToString()));
            decimal pay = (decimal)AllPaymentsTbl.AsEnumerable().Where(P => !P.Field<bool>(Globals.Payment.Type.ToString())).Sum(s => (long)s.Field<double>(Globals.Payment.Amount.ToString()));
            decimal payed = get - pay;

            PaidLbl.Text = payed.ToString("#,##0");
        }

        /// <summary>
        /// Runs after every rebinding, because newly bound rows start from the template style and
        /// lose earlier colours.
        /// </summary>
        protected void ChequeReceiptGridDataBindingComplete(object sender, EventArgs e)
        {
            Globals.PaymentKinds kind;
            foreach (DataGridViewRow row in ChequeReceiptGrid.Rows)
            {
                // Under Mono the rows share their template's style; each gets its own copy here.
                row.DefaultCellStyle = new DataGridViewCellStyle(ChequeReceiptGrid.RowTemplate.DefaultCellStyle);
                // PaymentKindID is unboxed as a short, so the column must come back as smallint.
                kind = (Globals.PaymentKinds)((short)row.Cells[Globals.Payment.PaymentKindID.ToString()].Value);
                // Unpassed cheques are tinted red and passed ones green. Future payments are
                // tinted blue. Every other kind keeps the template colours.
                if (kind == Globals.PaymentKinds.Cheque)
                {
                    if (!Convert.ToBoolean(row.Cells[Globals.Payment.Passed.ToString()].Value))
                    {
                        row.DefaultCellStyle.BackColor = Color.FromArgb(235, 200, 200);
                        row.DefaultCellStyle.SelectionBackColor = Color.FromArgb(245, 210, 210);
                    }
                    else
                    {
                        row.DefaultCellStyle.BackColor = Color.FromArgb(200, 235, 210);
                        row.DefaultCellStyle.SelectionBackColor = Color.FromArgb(210, 245, 220);
                    }
                }
                if (kind == Globals.PaymentKinds.FuturePayment)
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(200, 200, 245);
                    row.DefaultCellStyle.SelectionBackColor = Color.FromArgb(210, 210, 255);
                }
            }
        }

        /// <summary>
        /// "جستجو" serves as placeholder text: focus clears it and leaving an empty box restores
        /// it. TextChanged treats it the same as empty.
        /// </summary>
        protected void SearchTxt_GotFocus(object sender, EventArgs e)
        {
            if (SearchTxt.Text == "جستجو") SearchTxt.Text = "";
        }

        protected void SearchTxt_LostFocus(object sender, EventArgs e)
        {
            if (SearchTxt.Text == "") SearchTxt.Text = "جستجو";
        }

        private void SearchTxt_TextChanged(object sender, EventArgs e)
        {
            // Single quotes are doubled so a name like O'Neil stays inside the quoted LIKE pattern
            // of the DataView filter expression, and the LIKE wildcards bracketed so they are
            // matched as typed.
            string searchText = ProjectForm.EscapeLikeValue(SearchTxt.Text);
            // An empty filter shows every row of the table's DefaultView. The pattern is matched
            // anywhere in the receipt number, register number or name.
            if (SearchTxt.Text == "" || SearchTxt.Text == "جستجو")
                AllPaymentsTbl.DefaultView.RowFilter = "";
            else
                AllPaymentsTbl.DefaultView.RowFilter =
                    "ReceiptNumber LIKE '%" + searchText + "%' OR " +
                    "RegisterNumber LIKE '%" + searchText + "%' OR " +
                    "Name LIKE '%" + searchText + "%'";
        }

        /// <summary>
        /// The privilege check runs before the selection check, so a user without rights gets no
        /// selection prompt.
        /// </summary>
        private void EditCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.EditPayment, Globals.UserID, true))
                return;

            // MultiSelect is off and selection is by full row, so only zero or one row can be
            // selected here.
            if (ChequeReceiptGrid.SelectedRows.Count != 1)
            {
                MessageBox.Show("لطفا یک رسید انتخاب کنید");
            }
            else
            {
                var paymentID = Convert.ToInt64(ChequeReceiptGrid.SelectedRows[0].Cells[Globals.Payment.PaymentID.ToString()].Value);
                // The grid's PaymentID is matched against the table's int column to get the
                // DataRow itself. That row is handed to the edit form, not a copy of its values.
                var row = AllPaymentsTbl.AsEnumerable().Where(P => P.Field<int>(Globals.Payment.PaymentID.ToString()) == paymentID).FirstOrDefault();
                Form frm;
                // PaymentKindID 2 opens the future-payment editor. Every other kind opens the
                // receipt/cheque editor. Both are modal, so this handler waits until editing ends.
                if ((short)row[Globals.Payment.PaymentKindID.ToString()] != 2)
                {
                    frm = new AEMemberPaymentForm(row);
                    frm.Text = "ویرایش رسید/چک";
                }
                else
                {
                    frm = new AEFuturePaymentForm(row);
                    frm.Text = "ویرایش پرداخت آتی";
                }
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Wired to CellDoubleClick. Row index -1 is the column header, which is ignored. The
        /// handler passes nulls because EditCmd_Click does not use its arguments.
        /// </summary>
        private void ChequeReceiptGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;

            EditCmd_Click(null, null);
        }

        private void RefreshCmd_Click(object sender, EventArgs e)
        {
            RefreshAllPayments();
        }

        private void PrintCmd_Click(object sender, EventArgs e)
        {
            // Counts all rows of the table, not the filtered view. The report can therefore open
            // empty when the search matches nothing.
            if (this.AllPaymentsTbl.Rows.Count == 0)
                MessageBox.Show("گزارش نتیجه اي براي نمایش ندارد");
            else
            {
                string reportTitle = "گزارش از";
                if (AllRadioCmd.Checked)
                    reportTitle += " انواع پرداختی های اعضا";
                else if (ChequeRadioCmd.Checked)
                    reportTitle += " چک های اعضا";
                else if (CacheRadioCmd.Checked)
                    reportTitle += " واريزی های نقدی اعضا";
                else if (FutureRadioCmd.Checked)
                    reportTitle += " واريزی های آتی اعضا";

                // Passing DefaultView makes the report follow the current search filter. The form
                // is a non-modal MDI child, so several reports can be open at once.
                new RPT_PaymentForm(this.AllPaymentsTbl.DefaultView, reportTitle, this.StartDateTxt.Text, this.EndDateTxt.Text) { MdiParent = Globals.MainMDIForm }.Show();
            }
        }

        /// <summary>
        /// Each report item checks its own stored-procedure privilege and ignores the form's date
        /// range and type filter, passing empty dates to the report.
        /// </summary>
        private void NotPassedChequesCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.RPT_NotPassedCheques, Globals.UserID, true))
                return;

            DataTable tbl = DataLayer.Instance.RPT_NotPassedCheques(true);
            new RPT_PaymentForm(tbl.DefaultView, "گزارش چک های سررسيد شده و پاس نشده", "", "") { MdiParent = Globals.MainMDIForm }.Show();
        }

        private void NotPassedFuturePaymentsCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.RPT_NotPassedFuturePayments, Globals.UserID, true))
                return;

            DataTable tbl = DataLayer.Instance.RPT_NotPassedFuturePayments();
            new RPT_PaymentForm(tbl.DefaultView, "گزارش واريزی های آتی سررسيد شده و پرداخت نشده", "", "") { MdiParent = Globals.MainMDIForm }.Show();
        }

        private void ChequeAndFuturePaymentCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.RPT_ChequeAndFuturePayments, Globals.UserID, true))
                return;

            DataTable tbl = DataLayer.Instance.RPT_ChequeAndFuturePayments();
            new RPT_PaymentForm(tbl.DefaultView, "گزارش واريزی های آتی و چک های آينده", "", "") { MdiParent = Globals.MainMDIForm }.Show();
        }

        #region Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds only designer-created containers, so it may be null when none were
            // added.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChequeReceiptForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.EditCmd = new System.Windows.Forms.ToolStripButton();
            this.ReportCmd = new System.Windows.Forms.ToolStripDropDownButton();
            this.NotPassedChequesCmd = new System.Windows.Forms.ToolStripMenuItem();
            this.NotPassedFuturePaymentsCmd = new System.Windows.Forms.ToolStripMenuItem();
            this.ChequeAndFuturePaymentCmd = new System.Windows.Forms.ToolStripMenuItem();
            this.FooterPanel = new System.Windows.Forms.Panel();
            this.FutureRadioCmd = new System.Windows.Forms.RadioButton();
            this.CacheRadioCmd = new System.Windows.Forms.RadioButton();
            this.ChequeRadioCmd = new System.Windows.Forms.RadioButton();
            this.AllRadioCmd = new System.Windows.Forms.RadioButton();
            this.PrintCmd = new System.Windows.Forms.Button();
            this.RefreshCmd = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.EndDateTxt = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.PaidLbl = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.StartDateTxt = new System.Windows.Forms.MaskedTextBox();
            this.SearchTxt = new System.Windows.Forms.TextBox();
            this.GridPanel = new System.Windows.Forms.Panel();
            this.ChequeReceiptGrid = new System.Windows.Forms.DataGridView();
            this.panel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.FooterPanel.SuspendLayout();
            this.GridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChequeReceiptGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.GridPanel);
            this.panel2.Controls.Add(this.FooterPanel);
            this.panel2.Controls.Add(this.toolStrip1);
            this.panel2.Size = new System.Drawing.Size(723, 371);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditCmd,
            this.ReportCmd});
            this.toolStrip1.Location = new System.Drawing.Point(663, 5);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 10, 1, 0);
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(50, 361);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // EditCmd
            // 
            this.EditCmd.AutoSize = false;
            this.EditCmd.Font = new System.Drawing.Font("Tahoma", 9F);
            this.EditCmd.Image = ((System.Drawing.Image)(resources.GetObject("EditCmd.Image")));
            this.EditCmd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.EditCmd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.EditCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditCmd.Name = "EditCmd";
            this.EditCmd.Size = new System.Drawing.Size(45, 57);
            this.EditCmd.Text = "ویرایش";
            this.EditCmd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.EditCmd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.EditCmd.Click += new System.EventHandler(this.EditCmd_Click);
            // 
            // ReportCmd
            // 
            this.ReportCmd.AutoSize = false;
            this.ReportCmd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NotPassedChequesCmd,
            this.NotPassedFuturePaymentsCmd,
            this.ChequeAndFuturePaymentCmd});
            this.ReportCmd.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ReportCmd.Image = ((System.Drawing.Image)(resources.GetObject("ReportCmd.Image")));
            this.ReportCmd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ReportCmd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ReportCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ReportCmd.Name = "ReportCmd";
            this.ReportCmd.RightToLeftAutoMirrorImage = true;
            this.ReportCmd.ShowDropDownArrow = false;
            this.ReportCmd.Size = new System.Drawing.Size(45, 57);
            this.ReportCmd.Text = "گزارش";
            this.ReportCmd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ReportCmd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // NotPassedChequesCmd
            // 
            this.NotPassedChequesCmd.Name = "NotPassedChequesCmd";
            this.NotPassedChequesCmd.Size = new System.Drawing.Size(307, 22);
            this.NotPassedChequesCmd.Text = "چک های دریافتی سررسید شده و پاس نشده";
            this.NotPassedChequesCmd.Click += new System.EventHandler(this.NotPassedChequesCmd_Click);
            // 
            // NotPassedFuturePaymentsCmd
            // 
            this.NotPassedFuturePaymentsCmd.Name = "NotPassedFuturePaymentsCmd";
            this.NotPassedFuturePaymentsCmd.Size = new System.Drawing.Size(307, 22);
            this.NotPassedFuturePaymentsCmd.Text = "واریزی های آتی سررسید شده و واریز نشده";
            this.NotPassedFuturePaymentsCmd.Click += new System.EventHandler(this.NotPassedFuturePaymentsCmd_Click);
            // 
            // ChequeAndFuturePaymentCmd
            // 
            this.ChequeAndFuturePaymentCmd.Name = "ChequeAndFuturePaymentCmd";
            this.ChequeAndFuturePaymentCmd.Size = new System.Drawing.Size(307, 22);
            this.ChequeAndFuturePaymentCmd.Text = "کل واريزی های آتی و چک های دريافتی آینده";
            this.ChequeAndFuturePaymentCmd.Click += new System.EventHandler(this.ChequeAndFuturePaymentCmd_Click);
            // 
            // FooterPanel
            // 
            this.FooterPanel.BackColor = System.Drawing.Color.Transparent;
            this.FooterPanel.Controls.Add(this.FutureRadioCmd);
            this.FooterPanel.Controls.Add(this.CacheRadioCmd);
            this.FooterPanel.Controls.Add(this.ChequeRadioCmd);
            this.FooterPanel.Controls.Add(this.AllRadioCmd);
            this.FooterPanel.Controls.Add(this.PrintCmd);
            this.FooterPanel.Controls.Add(this.RefreshCmd);
            this.FooterPanel.Controls.Add(this.label2);
            this.FooterPanel.Controls.Add(this.EndDateTxt);
            this.FooterPanel.Controls.Add(this.label3);
            this.FooterPanel.Controls.Add(this.PaidLbl);
            this.FooterPanel.Controls.Add(this.label1);
            this.FooterPanel.Controls.Add(this.StartDateTxt);
            this.FooterPanel.Controls.Add(this.SearchTxt);
            this.FooterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FooterPanel.Location = new System.Drawing.Point(10, 251);
            this.FooterPanel.Name = "FooterPanel";
            this.FooterPanel.Size = new System.Drawing.Size(653, 115);
            this.FooterPanel.TabIndex = 7;
            // 
            // FutureRadioCmd
            // 
            this.FutureRadioCmd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FutureRadioCmd.AutoSize = true;
            this.FutureRadioCmd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FutureRadioCmd.Location = new System.Drawing.Point(395, 77);
            this.FutureRadioCmd.Name = "FutureRadioCmd";
            this.FutureRadioCmd.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.FutureRadioCmd.Size = new System.Drawing.Size(99, 17);
            this.FutureRadioCmd.TabIndex = 50;
            this.FutureRadioCmd.Text = "واریزی های آتی";
            this.FutureRadioCmd.UseVisualStyleBackColor = true;
            // 
            // CacheRadioCmd
            // 
            this.CacheRadioCmd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CacheRadioCmd.AutoSize = true;
            this.CacheRadioCmd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.CacheRadioCmd.Location = new System.Drawing.Point(397, 54);
            this.CacheRadioCmd.Name = "CacheRadioCmd";
            this.CacheRadioCmd.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CacheRadioCmd.Size = new System.Drawing.Size(97, 17);
            this.CacheRadioCmd.TabIndex = 49;
            this.CacheRadioCmd.Text = "واریزی های نقد";
            this.CacheRadioCmd.UseVisualStyleBackColor = true;
            // 
            // ChequeRadioCmd
            // 
            this.ChequeRadioCmd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ChequeRadioCmd.AutoSize = true;
            this.ChequeRadioCmd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.ChequeRadioCmd.Location = new System.Drawing.Point(437, 31);
            this.ChequeRadioCmd.Name = "ChequeRadioCmd";
            this.ChequeRadioCmd.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ChequeRadioCmd.Size = new System.Drawing.Size(57, 17);
            this.ChequeRadioCmd.TabIndex = 48;
            this.ChequeRadioCmd.Text = "چک ها";
            this.ChequeRadioCmd.UseVisualStyleBackColor = true;
            // 
            // AllRadioCmd
            // 
            this.AllRadioCmd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AllRadioCmd.AutoSize = true;
            this.AllRadioCmd.Checked = true;
            this.AllRadioCmd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.AllRadioCmd.Location = new System.Drawing.Point(394, 8);
            this.AllRadioCmd.Name = "AllRadioCmd";
            this.AllRadioCmd.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.AllRadioCmd.Size = new System.Drawing.Size(100, 17);
            this.AllRadioCmd.TabIndex = 47;
            this.AllRadioCmd.TabStop = true;
            this.AllRadioCmd.Text = "تمام پرداختی ها";
            this.AllRadioCmd.UseVisualStyleBackColor = true;
            // 
            // PrintCmd
            // 
            this.PrintCmd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PrintCmd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PrintCmd.BackgroundImage")));
            this.PrintCmd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PrintCmd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PrintCmd.FlatAppearance.BorderSize = 0;
            this.PrintCmd.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.PrintCmd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.PrintCmd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.PrintCmd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PrintCmd.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.PrintCmd.Location = new System.Drawing.Point(39, 9);
            this.PrintCmd.Margin = new System.Windows.Forms.Padding(0);
            this.PrintCmd.Name = "PrintCmd";
            this.PrintCmd.Size = new System.Drawing.Size(27, 23);
            this.PrintCmd.TabIndex = 46;
            this.PrintCmd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.PrintCmd.UseVisualStyleBackColor = true;
            this.PrintCmd.Click += new System.EventHandler(this.PrintCmd_Click);
            // 
            // RefreshCmd
            // 
            this.RefreshCmd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RefreshCmd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RefreshCmd.BackgroundImage")));
            this.RefreshCmd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.RefreshCmd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RefreshCmd.FlatAppearance.BorderSize = 0;
            this.RefreshCmd.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.RefreshCmd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.RefreshCmd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.RefreshCmd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RefreshCmd.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.RefreshCmd.Location = new System.Drawing.Point(72, 9);
            this.RefreshCmd.Margin = new System.Windows.Forms.Padding(0);
            this.RefreshCmd.Name = "RefreshCmd";
            this.RefreshCmd.Size = new System.Drawing.Size(27, 23);
            this.RefreshCmd.TabIndex = 45;
            this.RefreshCmd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.RefreshCmd.UseVisualStyleBackColor = true;
            this.RefreshCmd.Click += new System.EventHandler(this.RefreshCmd_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label2.Location = new System.Drawing.Point(186, 16);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(17, 13);
            this.label2.TabIndex = 43;
            this.label2.Text = "تا:";
            // 
            // EndDateTxt
            // 
            this.EndDateTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EndDateTxt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.EndDateTxt.Location = new System.Drawing.Point(109, 10);
            this.EndDateTxt.Mask = "0000/00/00";
            this.EndDateTxt.Name = "EndDateTxt";
            this.EndDateTxt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.EndDateTxt.Size = new System.Drawing.Size(71, 21);
            this.EndDateTxt.TabIndex = 42;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label3.Location = new System.Drawing.Point(210, 61);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 41;
            this.label3.Text = "مجموع مبالغ:";
            // 
            // PaidLbl
            // 
            this.PaidLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PaidLbl.AutoSize = true;
            this.PaidLbl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.PaidLbl.ForeColor = System.Drawing.Color.DarkGreen;
            this.PaidLbl.Location = new System.Drawing.Point(96, 61);
            this.PaidLbl.Name = "PaidLbl";
            this.PaidLbl.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.PaidLbl.Size = new System.Drawing.Size(0, 13);
            this.PaidLbl.TabIndex = 41;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label1.Location = new System.Drawing.Point(284, 16);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label1.Size = new System.Drawing.Size(18, 13);
            this.label1.TabIndex = 41;
            this.label1.Text = "از:";
            // 
            // StartDateTxt
            // 
            this.StartDateTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.StartDateTxt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.StartDateTxt.Location = new System.Drawing.Point(207, 10);
            this.StartDateTxt.Mask = "0000/00/00";
            this.StartDateTxt.Name = "StartDateTxt";
            this.StartDateTxt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartDateTxt.Size = new System.Drawing.Size(71, 21);
            this.StartDateTxt.TabIndex = 4;
            // 
            // SearchTxt
            // 
            this.SearchTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchTxt.Location = new System.Drawing.Point(508, 8);
            this.SearchTxt.Name = "SearchTxt";
            this.SearchTxt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.SearchTxt.Size = new System.Drawing.Size(128, 20);
            this.SearchTxt.TabIndex = 0;
            this.SearchTxt.TabStop = false;
            this.SearchTxt.Text = "جستجو";
            this.SearchTxt.TextChanged += new System.EventHandler(this.SearchTxt_TextChanged);
            this.SearchTxt.GotFocus += new System.EventHandler(this.SearchTxt_GotFocus);
            this.SearchTxt.LostFocus += new System.EventHandler(this.SearchTxt_LostFocus);
            // 
            // GridPanel
            // 
            this.GridPanel.BackColor = System.Drawing.Color.LightGray;
            this.GridPanel.Controls.Add(this.ChequeReceiptGrid);
            this.GridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridPanel.Location = new System.Drawing.Point(10, 5);
            this.GridPanel.Name = "GridPanel";
            this.GridPanel.Padding = new System.Windows.Forms.Padding(1);
            this.GridPanel.Size = new System.Drawing.Size(653, 246);
            this.GridPanel.TabIndex = 8;
            // 
            // ChequeReceiptGrid
            // 
            this.ChequeReceiptGrid.AllowUserToAddRows = false;
            this.ChequeReceiptGrid.AllowUserToDeleteRows = false;
            this.ChequeReceiptGrid.AllowUserToResizeColumns = false;
            this.ChequeReceiptGrid.AllowUserToResizeRows = false;
            this.ChequeReceiptGrid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.ChequeReceiptGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ChequeReceiptGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ChequeReceiptGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ChequeReceiptGrid.ColumnHeadersHeight = 26;
            this.ChequeReceiptGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.Format = "#,##0";
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ChequeReceiptGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.ChequeReceiptGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChequeReceiptGrid.GridColor = System.Drawing.SystemColors.ButtonFace;
            this.ChequeReceiptGrid.Location = new System.Drawing.Point(1, 1);
            this.ChequeReceiptGrid.MultiSelect = false;
            this.ChequeReceiptGrid.Name = "ChequeReceiptGrid";
            this.ChequeReceiptGrid.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ChequeReceiptGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.ChequeReceiptGrid.RowHeadersWidth = 30;
            this.ChequeReceiptGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ChequeReceiptGrid.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.ChequeReceiptGrid.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.ChequeReceiptGrid.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            this.ChequeReceiptGrid.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.DarkGreen;
            this.ChequeReceiptGrid.RowTemplate.ReadOnly = true;
            this.ChequeReceiptGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ChequeReceiptGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ChequeReceiptGrid.ShowCellErrors = false;
            this.ChequeReceiptGrid.ShowCellToolTips = false;
            this.ChequeReceiptGrid.ShowEditingIcon = false;
            this.ChequeReceiptGrid.Size = new System.Drawing.Size(651, 244);
            this.ChequeReceiptGrid.TabIndex = 0;
            this.ChequeReceiptGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ChequeReceiptGrid_CellContentClick);
            this.ChequeReceiptGrid.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.ChequeReceiptGridDataBindingComplete);
            // 
            // ChequeReceiptForm
            // 
            this._Icon = ((System.Drawing.Image)(resources.GetObject("$this._Icon")));
            this._State = System.Windows.Forms.FormWindowState.Maximized;
            this.AcceptButton = this.RefreshCmd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(745, 416);
            this.Name = "ChequeReceiptForm";
            this.Text = "مدیریت چک ها و رسیدها";
            this.Load += new System.EventHandler(this.ChequeReceiptForm_Load);
            this.panel2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.FooterPanel.ResumeLayout(false);
            this.FooterPanel.PerformLayout();
            this.GridPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChequeReceiptGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
