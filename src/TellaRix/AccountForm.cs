/*
 * Maximized list of bank accounts, with a side toolbar and a search box. On load it subscribes
 * RefreshAccounts to RefreshPaymentDelegate, unsubscribes on Disposed, then fills the grid and
 * sets its headers. Each command first checks GetAccessPrivilege for its stored procedure, and
 * every command except new needs a selected row. Typing in the search box filters AccountTbl's
 * default view.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TellaRix
{
    /// <summary>
    /// The bank accounts with their assets (GetAssetOfAccounts): new, edit, delete and the
    /// account's history report; it reloads on RefreshPaymentDelegate, which AEAccountForm invokes
    /// after a save.
    /// </summary>
    public class AccountForm : MyForm
    {
        /// <summary>
        /// Holds the last table returned by GetAssetOfAccounts. Each refresh replaces it, and the
        /// search filter is set on its default view.
        /// </summary>
        private DataTable AccountTbl;

        public AccountForm()
        {
            InitializeComponent();
            this._State = FormWindowState.Maximized;
        }

        #region OnLoad and OnDispose
        private void AccountForm_Load(object sender, EventArgs e)
        {
            // The subscription is stored in Globals, so without the Disposed handler a closed form
            // would still be called on every payment refresh.
            Globals.RefreshPaymentDelegate += RefreshAccounts;
            this.Disposed += AccountForm_Disposed;

            RefreshAccounts();
            // Headers are set only when the grid has a data source. The names taken from
            // Globals.Account must match the table's column names.
            if (AccountGrid.DataSource != null)
            {
                AccountGrid.Columns[Globals.Account.AccountID.ToString()].Visible = false;
                AccountGrid.Columns[Globals.Account.AccountNo.ToString()].HeaderText = "شماره حساب";
                AccountGrid.Columns[Globals.Account.BankName.ToString()].HeaderText = "بانک";
                AccountGrid.Columns[Globals.Account.StartAsset.ToString()].HeaderText = "موجودی اولیه";
                AccountGrid.Columns[Globals.Account.CreateDate.ToString()].HeaderText = "تاریخ ایجاد";
                AccountGrid.Columns[Globals.Account.TotalAsset.ToString()].HeaderText = "موجودی";
                AccountGrid.Columns[Globals.Account.OwnerName.ToString()].HeaderText = "نام صاحب حساب";
            }
        }

        private void AccountForm_Disposed(object sender, EventArgs e)
        {
            Globals.RefreshPaymentDelegate -= RefreshAccounts;
        }
        #endregion

        private void RefreshAccounts()
        {
            AccountTbl = DataLayer.Instance.GetAssetOfAccounts();
            Globals.RefreshDataGridView(AccountGrid, AccountTbl);
        }

        #region on click events
        private void NewAccountCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.InsertAccount, Globals.UserID, true))
                return;
            new AEAccountForm().ShowDialog();
        }

        private void EditAccountCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.EditAccount, Globals.UserID, true))
                return;
            if (AccountGrid.SelectedRows.Count == 0)
            {
                MessageBox.Show("لطفا یک رکورد انتخاب کنید");
                return;
            }
            // The edit dialog receives the bound DataRow itself, reached through the DataRowView
            // behind the selected grid row.
            new AEAccountForm(((DataRowView)AccountGrid.SelectedRows[0].DataBoundItem).Row) { Text = "ویرایش حساب بانکی" }.ShowDialog();
        }

        private void DeleteAccountCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.DeleteAccount, Globals.UserID, true))
                return;
            if (AccountGrid.SelectedRows.Count == 0)
            {
                MessageBox.Show("لطفا یک رکورد انتخاب کنید");
                return;
            }
            if (MessageBox.Show("آیا میخواهید این رکورد را حذف کنید؟", "", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            // The id is read from the hidden AccountID cell of the selected row. After the delete,
            // RefreshAccounts is called directly.
            DataLayer.Instance.DeleteAccount(Convert.ToInt32(AccountGrid.SelectedRows[0].Cells[Globals.Account.AccountID.ToString()].Value));
            RefreshAccounts();
        }

        private void AccountHistoryCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.Rpt_AccountHistory, Globals.UserID, true))
                return;
            if (AccountGrid.SelectedRows.Count == 0)
            {
                MessageBox.Show("لطفا یک رکورد انتخاب کنید");
                return;
            }
            DataRow Row = ((DataRowView)AccountGrid.SelectedRows[0].DataBoundItem).Row;
            // The report opens modeless, as an MDI child of the main window, and receives both the
            // account id and the whole row.
            new RPT_AccountHistoryForm(Convert.ToInt32(Row[Globals.Account.AccountID.ToString()]), Row) { MdiParent = Globals.MainMDIForm }.Show();
        }
        #endregion

        #region SearchTxt Functions
        /// <summary>
        /// "جستجو" is the placeholder text; it is cleared on focus and restored when left empty.
        /// </summary>
        protected void SearchTxt_GotFocus(object sender, EventArgs e)
        {
            if (SearchTxt.Text == "جستجو")
                SearchTxt.Text = "";
        }

        protected void SearchTxt_LostFocus(object sender, EventArgs e)
        {
            if (SearchTxt.Text == "")
                SearchTxt.Text = "جستجو";
        }

        private void SearchTxt_TextChanged(object sender, EventArgs e)
        {
            // Both the empty text and the placeholder clear the filter, so focusing the box, which
            // empties it, shows every row.
            if (SearchTxt.Text == "" || SearchTxt.Text == "جستجو")
                AccountTbl.DefaultView.RowFilter = "";
            else
            {
                // The escaped text is placed into three LIKE clauses. For example, typing 12 gives
                // AccountNo LIKE '%12%' OR BankName LIKE '%12%' OR OwnerName LIKE '%12%'.
                string searchText = ProjectForm.EscapeLikeValue(SearchTxt.Text);
                AccountTbl.DefaultView.RowFilter = "AccountNo LIKE '%" + searchText + "%' OR BankName LIKE '%" + searchText + "%' OR OwnerName LIKE '%" + searchText + "%'";
            }
        }
        #endregion

        #region Design
        private ToolStrip toolStrip1;
        private DataGridView AccountGrid;
        private Panel FooterPanel;
        private MyTextBox SearchTxt;

        /// <summary>
        /// Toolbar buttons are added in display order, with their click handlers passed to the
        /// constructor. The grid is read-only with single full-row selection, which the commands
        /// rely on when they read SelectedRows[0]. The row format shows thousands separators, so
        /// 1500000 appears as 1,500,000.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.AccountGrid = new DataGridView();
            this.FooterPanel = new Panel();
            this.SearchTxt = new MyTextBox();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AccountGrid)).BeginInit();
            this.SuspendLayout();
            this.panel2.Controls.Add(this.AccountGrid);
            this.panel2.Controls.Add(this.FooterPanel);
            this.panel2.Controls.Add(this.toolStrip1);
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = DockStyle.Right;
            this.toolStrip1.Padding = new Padding(0, 10, 1, 0);
            this.toolStrip1.RenderMode = ToolStripRenderMode.System;
            this.toolStrip1.Size = new Size(60, 347);
            this.toolStrip1.Items.Add(new ToolStripButton("ایجاد", null, NewAccountCmd_Click) { AutoSize = false, Size = new Size(55, 30) });
            this.toolStrip1.Items.Add(new ToolStripButton("حذف", null, DeleteAccountCmd_Click) { AutoSize = false, Size = new Size(55, 30) });
            this.toolStrip1.Items.Add(new ToolStripButton("ویرایش", null, EditAccountCmd_Click) { AutoSize = false, Size = new Size(55, 30) });
            this.toolStrip1.Items.Add(new ToolStripSeparator());
            this.toolStrip1.Items.Add(new ToolStripButton("گردش", null, AccountHistoryCmd_Click) { AutoSize = false, Size = new Size(55, 30), ToolTipText = "گزارش گردش حساب" });
            this.FooterPanel.BackColor = Color.Transparent;
            this.FooterPanel.Controls.Add(this.SearchTxt);
            this.FooterPanel.Dock = DockStyle.Bottom;
            this.FooterPanel.Size = new Size(631, 30);
            this.SearchTxt.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.SearchTxt.Location = new Point(447, 8);
            this.SearchTxt.RightToLeft = RightToLeft.Yes;
            this.SearchTxt.Size = new Size(167, 20);
            this.SearchTxt.TabStop = false;
            this.SearchTxt.Text = "جستجو";
            this.SearchTxt.TextChanged += new EventHandler(this.SearchTxt_TextChanged);
            this.SearchTxt.GotFocus += new EventHandler(this.SearchTxt_GotFocus);
            this.SearchTxt.LostFocus += new EventHandler(this.SearchTxt_LostFocus);
            this.AccountGrid.AllowUserToAddRows = false;
            this.AccountGrid.AllowUserToDeleteRows = false;
            this.AccountGrid.BackgroundColor = SystemColors.ControlLight;
            this.AccountGrid.Dock = DockStyle.Fill;
            this.AccountGrid.MultiSelect = false;
            this.AccountGrid.ReadOnly = true;
            this.AccountGrid.RightToLeft = RightToLeft.Yes;
            this.AccountGrid.RowHeadersWidth = 30;
            this.AccountGrid.RowTemplate.DefaultCellStyle.Format = "#,##0";
            this.AccountGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.BackColor = Color.White;
            this.ClientSize = new Size(723, 402);
            this.Name = "AccountForm";
            this.RightToLeftLayout = true;
            this.Text = "مدیریت حساب های بانکی";
            this.Load += new EventHandler(this.AccountForm_Load);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AccountGrid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Design
    }
}
