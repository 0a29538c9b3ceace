/*
 * Runs a master-detail screen. Choosing a project reloads the members, choosing a member reloads
 * its files (and its transferred files when ShowTransmits is on), and choosing a file reloads that
 * file's payments and transfers. The data comes from DataLayer.Instance, every grid is bound
 * through Bind, and Grid_DataBindingComplete captions and formats the columns after each bind. On
 * load the form adds its refresh methods to the static Globals delegates and removes them on
 * dispose, so any code that raises those delegates reloads it. Each command handler first asks
 * GetAccessPrivilege about its stored procedure for Globals.UserID and does nothing on false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TellaRix.Reports;

namespace TellaRix
{
    /// <summary>
    /// The members list with, for the selected member, the files; for the selected file, its
    /// payments and transfers; and, when the setting ShowTransmits is on, the files the member
    /// transferred away.
    /// </summary>
    public class MemberForm : MyForm
    {
        /// <summary>
        /// The last loaded result of each grid, null when nothing is selected or the load gave
        /// null; MemberTbl is also the table whose DefaultView the search box narrows.
        /// </summary>
        private DataTable MemberTbl, DocumentTbl, PaymentTbl, TransferTbl, PersonTransferTbl;

        #region Controls
        private ToolStrip toolStrip1;
        private ToolStripButton NewMemberCmd, EditMemberCmd, DeleteMemberCmd;
        private ToolStripDropDownButton ReportCmd;
        private Panel FooterPanel;
        private MyTextBox SearchTxt;
        private ComboBox ProjectDDL;
        private SplitContainer MainSplit;
        private TableLayoutPanel DetailTable;
        private DataGridView MemberGrid, DocumentGrid, PaymentGrid, TransferGrid, PersonTransferGrid;
        #endregion

        /// <summary>
        /// Persian captions of the result columns shown; the other columns (ids, the person's
        /// details kept for editing and the sheet) are hidden.
        /// </summary>
        private static readonly Dictionary<string, string> Captions = new Dictionary<string, string>
        {
            {"RowNumber", "ردیف"}, {"Name", "نام"}, {"NCode", "کد ملی"}, {"Mobile", "موبایل"}, {"Address", "آدرس"},
            {"RegisterNumber", "شماره عضویت"}, {"RegisterNumbers", "شماره عضویت"}, {"DocumentCount", "تعداد پرونده"},
            {"Paid", "پرداختی"}, {"Remaining", "مانده"}, {"ProjectName", "پروژه"}, {"Area", "متراژ"}, {"Price", "قیمت هر متر"},
            {"TotalPrice", "قیمت کل"}, {"Discount", "تخفیف"}, {"Debt", "بدهی"}, {"Date", "تاریخ"}, {"Amount", "مبلغ"},
            {"ReceiptNumber", "شماره رسید/چک"}, {"PaymentKindName", "نوع"}, {"Type", "دریافت"}, {"Passed", "پاس/پرداخت شده"},
            {"BankName", "بانک"}, {"Info", "توضیحات"}, {"TransferDate", "تاریخ انتقال"}, {"FromPersonName", "از"}, {"ToPersonName", "به"}
        };
        /// <summary>
        /// Shown with thousands separators and no decimals, e.g. 1234567.4 is shown as 1,234,567.
        /// </summary>
        private static readonly string[] MoneyColumns = { "Paid", "Remaining", "Price", "TotalPrice", "Discount", "Debt", "Amount" };

        public MemberForm()
        {
            InitializeComponent();
            this._State = FormWindowState.Maximized;
        }

        #region OnLoad and OnDispose
        private void MemberForm_Load(object sender, EventArgs e)
        {
            // File and transfer changes are handled by RefreshMembers too, since it cascades down
            // through the files, payments and transfers.
            Globals.RefreshMemberDelegate += RefreshMembers;
            Globals.RefreshProjectDelegate += RefreshProjects;
            Globals.RefreshDocumentAndTransferDelegate += RefreshMembers;
            Globals.RefreshPaymentDelegate += RefreshPayments;
            // MemberForm_Disposed removes the same four handlers; without that the static
            // delegates would keep this disposed form alive and keep calling into it.
            this.Disposed += new EventHandler(MemberForm_Disposed);

            // Filling the project filter selects "all", which loads the members.
            RefreshProjects();
        }

        private void MemberForm_Disposed(object sender, EventArgs e)
        {
            Globals.RefreshMemberDelegate -= RefreshMembers;
            Globals.RefreshProjectDelegate -= RefreshProjects;
            Globals.RefreshDocumentAndTransferDelegate -= RefreshMembers;
            Globals.RefreshPaymentDelegate -= RefreshPayments;
        }
        #endregion

        #region Refresh
        /// <summary>
        /// Rebuilds the project filter, with item 0 (Value1 0) standing for all projects, followed
        /// by one item per project from GetProjects(false). Clearing the items moves the index to
        /// -1, and setting SelectedItem afterwards raises SelectedIndexChanged, which reloads the
        /// members.
        /// </summary>
        private void RefreshProjects()
        {
            // Read before Clear drops the selection: if project 5 was chosen, the rebuilt item
            // whose Value1 is 5 is chosen again, or item 0 when project 5 is gone.
            int selected = SelectedProjectID();
            ProjectDDL.Items.Clear();
            ProjectDDL.Items.Add(new Globals.ComboboxItem { Text = "همه پروژه ها", Value1 = 0 });
            DataTable dt = DataLayer.Instance.GetProjects(false);
            // A null table leaves only the all-projects item.
            if (dt != null)
                foreach (DataRow dr in dt.Rows)
                    ProjectDDL.Items.Add(new Globals.ComboboxItem { Text = dr[Globals.Project.ProjectName.ToString()].ToString(), Value1 = Convert.ToInt32(dr[Globals.Project.ProjectID.ToString()]) });
            // The chosen project stays chosen while it exists; otherwise all projects are shown.
            ProjectDDL.SelectedItem = ProjectDDL.Items.Cast<Globals.ComboboxItem>().FirstOrDefault(i => (int)i.Value1 == selected) ?? ProjectDDL.Items[0];
        }

        /// <summary>
        /// Reloads the members, then chooses again the member and the file chosen before, where
        /// they still are: listed by register number, that file's row.
        /// </summary>
        private void RefreshMembers()
        {
            // Both choices are captured before Bind, because rebinding MemberGrid changes its rows
            // and, through SelectionChanged, reloads the file grid as well.
            DataRow member = SelectedRow(MemberGrid), doc = SelectedRow(DocumentGrid);
            long? person = member == null ? (long?)null : PersonID(member), file = doc == null ? (long?)null : DocumentID(doc);
            // The result may carry a DocumentID column, one row per file, which the lines below
            // test for before using it.
            MemberTbl = DataLayer.Instance.GetMembers(SelectedProjectID(), Properties.Settings.Default.MembersView);
            Bind(MemberGrid, MemberTbl);
            // Reapplies the typed search to the new table, whose DefaultView starts unfiltered.
            SearchTxt_TextChanged(null, null);
            // Example: file 12 of member 7 was chosen. If the rows carry DocumentID and one holds
            // 12, that row is chosen; otherwise the first row with PersonID 7 is. If both fail,
            // the grid keeps the row binding gave it.
            if (!(file != null && MemberTbl != null && MemberTbl.Columns.Contains(Globals.Document.DocumentID.ToString())
                && Choose(MemberGrid, Globals.Document.DocumentID.ToString(), file.Value)) && person != null)
                Choose(MemberGrid, Globals.Person.PersonID.ToString(), person.Value);
            // Called directly because Choose may leave the current row where it was and so raise
            // no SelectionChanged; this reloads files, then payments and transfers.
            RefreshDocuments();
            // The earlier file is chosen last, overriding the file RefreshDocuments picked from
            // the member row; moving the selection reloads its payments and transfers.
            if (file != null)
                Choose(DocumentGrid, Globals.Document.DocumentID.ToString(), file.Value);
        }

        /// <summary>
        /// Runs on every MemberGrid selection change; with no member selected, the file grid is
        /// emptied, and then so are the payments and transfers.
        /// </summary>
        private void RefreshDocuments()
        {
            DataRow member = SelectedRow(MemberGrid);
            DocumentTbl = member == null ? null : DataLayer.Instance.GetPersonDocuments(PersonID(member));
            Bind(DocumentGrid, DocumentTbl);
            // Listed by register number, a member's row is one of the member's files: that file is chosen.
            if (member != null && member.Table.Columns.Contains(Globals.Document.DocumentID.ToString()) && !member.IsNull(Globals.Document.DocumentID.ToString()))
                Choose(DocumentGrid, Globals.Document.DocumentID.ToString(), DocumentID(member));
            // PersonTransferGrid is placed on screen only when this setting is on (see
            // InitializeComponent), so it is loaded only then.
            if (Properties.Settings.Default.ShowTransmits)
            {
                PersonTransferTbl = member == null ? null : DataLayer.Instance.GetPersonTransfers(PersonID(member));
                Bind(PersonTransferGrid, PersonTransferTbl);
            }
            RefreshPayments();
            RefreshTransfers();
        }

        /// <summary>
        /// Also subscribed to Globals.RefreshPaymentDelegate, where it reloads only the payments of
        /// the file now selected.
        /// </summary>
        private void RefreshPayments()
        {
            DataRow doc = SelectedRow(DocumentGrid);
            PaymentTbl = doc == null ? null : DataLayer.Instance.GetDocumentPayments(DocumentID(doc));
            Bind(PaymentGrid, PaymentTbl);
        }

        private void RefreshTransfers()
        {
            DataRow doc = SelectedRow(DocumentGrid);
            TransferTbl = doc == null ? null : DataLayer.Instance.GetDocumentTransfers(DocumentID(doc));
            Bind(TransferGrid, TransferTbl);
        }

        /// <summary>
        /// A missing table (nothing selected, or no right to read it) empties the grid; its
        /// columns stay, as Mono fails painting a scrolled grid whose columns went away.
        /// </summary>
        private void Bind(DataGridView Grid, DataTable Tbl)
        {
            // Clone copies the schema without rows, so, for example, the payment grid keeps its
            // Date and Amount columns but shows zero rows.
            if (Tbl == null && Grid.DataSource != null)
                Tbl = ((DataTable)Grid.DataSource).Clone();
            Globals.RefreshDataGridView(Grid, Tbl);
        }

        /// <summary>
        /// Hooked to all five grids in NewGrid. A column stays visible only if its name is in
        /// Captions, e.g. PersonID is hidden while Name gets its caption; names in MoneyColumns
        /// also get the thousands format.
        /// </summary>
        private void Grid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn col in ((DataGridView)sender).Columns)
            {
                string caption;
                col.Visible = Captions.TryGetValue(col.Name, out caption);
                if (col.Visible)
                    col.HeaderText = caption;
                if (MoneyColumns.Contains(col.Name))
                    col.DefaultCellStyle.Format = "#,##0";
            }
        }
        #endregion

        #region Selection
        /// <summary>
        /// Makes the first row whose column holds the value the grid's current row; false when none does.
        /// </summary>
        private bool Choose(DataGridView Grid, string Column, long Value)
        {
            // Expects every row to be bound to a DataRowView whose table has the column.
            DataGridViewRow row = Grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r =>
            {
                object v = ((DataRowView)r.DataBoundItem).Row[Column];
                // DBNull never matches; other values are converted to long, so an int column still
                // compares equal to a long id.
                return v != DBNull.Value && Convert.ToInt64(v) == Value;
            });
            if (row != null)
                Grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            return row != null;
        }

        /// <summary>
        /// MultiSelect is off, so there is at most one selected row; null when none is selected or
        /// the row is not bound to a DataRowView.
        /// </summary>
        private DataRow SelectedRow(DataGridView Grid)
        {
            if (Grid.SelectedRows.Count == 0)
                return null;
            DataRowView view = Grid.SelectedRows[0].DataBoundItem as DataRowView;
            return view == null ? null : view.Row;
        }

        /// <summary>
        /// The selected row of the grid, or null after telling the user to choose one.
        /// </summary>
        private DataRow Selected(DataGridView Grid, string Message)
        {
            DataRow row = SelectedRow(Grid);
            if (row == null)
                MessageBox.Show(Message);
            return row;
        }

        /// <summary>
        /// Returns 0 both when nothing is chosen and when the all-projects item is chosen;
        /// GetMembers receives that 0.
        /// </summary>
        private int SelectedProjectID()
        {
            return ProjectDDL.SelectedItem == null ? 0 : (int)((Globals.ComboboxItem)ProjectDDL.SelectedItem).Value1;
        }

        /// <summary>
        /// Convert.ToInt64 and ToInt32 throw on DBNull, so these helpers need rows whose column is
        /// filled.
        /// </summary>
        private long PersonID(DataRow Row) { return Convert.ToInt64(Row[Globals.Person.PersonID.ToString()]); }
        private long DocumentID(DataRow Row) { return Convert.ToInt64(Row[Globals.Document.DocumentID.ToString()]); }
        private int ProjectID(DataRow Row) { return Convert.ToInt32(Row[Globals.Document.ProjectID.ToString()]); }

        private bool Confirm()
        {
            return MessageBox.Show("آیا میخواهید این رکورد را حذف کنید؟", "", MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        private void ProjectDDL_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The -1 passes during RefreshProjects' Clear are skipped; the reload waits for the
            // new selection.
            if (ProjectDDL.SelectedIndex != -1)
                RefreshMembers();
        }
        #endregion

        #region Members
        private void NewMemberCmd_Click(object sender, EventArgs e)
        {
            // The same gate opens every command below: on false the handler returns without doing
            // anything.
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.InsertPerson, Globals.UserID, true))
                return;
            new AEPersonForm().ShowDialog();
        }

        private void EditMemberCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.EditPerson, Globals.UserID, true))
                return;
            DataRow member = Selected(MemberGrid, "لطفا یک عضو انتخاب کنید");
            if (member == null)
                return;
            // The person is read again by id, so the editor gets the stored record rather than the
            // list row; null means the record is no longer found.
            DataRow person = DataLayer.Instance.GetPersonByID(PersonID(member));
            if (person == null)
                MessageBox.Show("رکورد مورد نظر یافت نشد");
            else
                new AEPersonForm(person).ShowDialog();
        }

        private void DeleteMemberCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.DeletePerson, Globals.UserID, true))
                return;
            DataRow member = Selected(MemberGrid, "لطفا یک عضو انتخاب کنید");
            if (member == null || !Confirm())
                return;
            // RefreshMembers is called directly rather than through RefreshMemberDelegate, so only
            // this form reloads here.
            DataLayer.Instance.DeletePerson(PersonID(member));
            RefreshMembers();
        }
        #endregion

        #region Files and transfers
        private void NewDocumentCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.InsertDocument, Globals.UserID, true))
                return;
            DataRow member = Selected(MemberGrid, "لطفا یک عضو انتخاب کنید");
            if (member != null)
                new AEDocumentForm((int)PersonID(member), member[Globals.Person.Mobile.ToString()].ToString()).ShowDialog();
        }

        private void EditDocumentCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.EditDocument, Globals.UserID, true))
                return;
            DataRow doc = Selected(DocumentGrid, "لطفا یک پرونده انتخاب کنید");
            if (doc != null)
                new AEDocumentForm(doc) { Text = "ویرایش پرونده" }.ShowDialog();
        }

        private void DeleteDocumentCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.DeleteDocument, Globals.UserID, true))
                return;
            DataRow doc = Selected(DocumentGrid, "لطفا یک پرونده انتخاب کنید");
            if (doc == null || !Confirm())
                return;
            // On success the shared delegate is raised, so every subscriber reloads, this form
            // included; the null check covers an empty invocation list.
            if (DataLayer.Instance.DeleteDocument(DocumentID(doc)) && Globals.RefreshMemberDelegate != null)
                Globals.RefreshMemberDelegate();
        }

        private void TransferCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.TransFerDocument, Globals.UserID, true))
                return;
            DataRow doc = Selected(DocumentGrid, "لطفا یک پرونده انتخاب کنید");
            if (doc != null)
                new TransferForm(DocumentID(doc), PersonID(SelectedRow(MemberGrid))).ShowDialog();
        }

        private void ReturnCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.ReturnFromTransfer, Globals.UserID, true))
                return;
            DataRow t = Selected(TransferGrid, "لطفا یک انتقال انتخاب کنید");
            if (t == null || MessageBox.Show("آیا میخواهید پرونده به مالک قبلی بازگردد؟", "", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            // The file goes back from the member it went to, to the member it came from.
            if (DataLayer.Instance.ReturnFromTransfer(Convert.ToInt64(t[Globals.Transfer.ToPersonID.ToString()]), Convert.ToInt64(t[Globals.Transfer.FromPersonID.ToString()]),
                    Convert.ToInt64(t[Globals.Transfer.DocumentID.ToString()]), t[Globals.Transfer.TransferDate.ToString()].ToString(), Convert.ToInt64(t[Globals.Transfer.TransferID.ToString()]))
                && Globals.RefreshMemberDelegate != null)
                Globals.RefreshMemberDelegate();
        }
        #endregion

        #region Payments
        private void NewPaymentCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.InsertPayment, Globals.UserID, true))
                return;
            DataRow doc = Selected(DocumentGrid, "لطفا یک پرونده انتخاب کنید");
            if (doc != null)
                new AEMemberPaymentForm(DocumentID(doc), ProjectID(doc), PersonID(SelectedRow(MemberGrid))).ShowDialog();
        }

        private void NewFuturePaymentCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.InsertPayment, Globals.UserID, true))
                return;
            DataRow doc = Selected(DocumentGrid, "لطفا یک پرونده انتخاب کنید");
            if (doc != null)
                new AEFuturePaymentForm(DocumentID(doc), ProjectID(doc), PersonID(SelectedRow(MemberGrid))).ShowDialog();
        }

        private void EditPaymentCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.EditPayment, Globals.UserID, true))
                return;
            DataRow row = Selected(PaymentGrid, "لطفا یک رسید انتخاب کنید");
            if (row == null)
                return;
            // Future payments open their own editor, every other kind the receipt/cheque editor.
            Form frm;
            // PaymentKindID is compared as an int with the FuturePayment enum value.
            if (Convert.ToInt32(row[Globals.Payment.PaymentKindID.ToString()]) != (int)Globals.PaymentKinds.FuturePayment)
                frm = new AEMemberPaymentForm(row) { Text = "ویرایش رسید/چک" };
            else
                frm = new AEFuturePaymentForm(row) { Text = "ویرایش پرداخت آتی" };
            frm.ShowDialog();
        }

        private void DeletePaymentCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.DeletePayment, Globals.UserID, true))
                return;
            DataRow row = Selected(PaymentGrid, "لطفا یک رسید انتخاب کنید");
            if (row == null || !Confirm())
                return;
            // A deleted payment reloads both the payment grid and the member list through their
            // delegates, payments first; the member reload cascades down to the payments again.
            if (DataLayer.Instance.DeletePayment(Convert.ToInt64(row[Globals.Payment.PaymentID.ToString()])))
            {
                if (Globals.RefreshPaymentDelegate != null)
                    Globals.RefreshPaymentDelegate();
                if (Globals.RefreshMemberDelegate != null)
                    Globals.RefreshMemberDelegate();
            }
        }
        #endregion

        #region Reports
        private void DocumentPaymentReportCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.Rpt_DocumentPayment, Globals.UserID, true))
                return;
            DataRow doc = Selected(DocumentGrid, "لطفا یک پرونده انتخاب کنید");
            if (doc == null)
                return;
            // A null result opens no report.
            DataTable tbl = DataLayer.Instance.Rpt_DocumentPayment(DocumentID(doc));
            // The report gets the member's name and the file's register number, project, area,
            // price, discount and total price, as text.
            if (tbl != null)
                new RPT_MemberPaymentForm(tbl, SelectedRow(MemberGrid)[Globals.Person.Name.ToString()].ToString(), doc[Globals.Document.RegisterNumber.ToString()].ToString(), ProjectID(doc),
                    doc[Globals.Document.Area.ToString()].ToString(), doc[Globals.Document.Price.ToString()].ToString(), doc[Globals.Document.Discount.ToString()].ToString(),
                    doc[Globals.Document.TotalPrice.ToString()].ToString()) { MdiParent = Globals.MainMDIForm }.Show();
        }

        private void PrintSheetCmd_Click(object sender, EventArgs e)
        {
            // The sheet is gated by the same privilege as the file payment report.
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.Rpt_DocumentPayment, Globals.UserID, true))
                return;
            DataRow doc = Selected(DocumentGrid, "لطفا یک پرونده انتخاب کنید");
            if (doc == null)
                return;
            DataRow p = DataLayer.Instance.GetPersonByID(PersonID(SelectedRow(MemberGrid)));
            if (p == null)
                return;
            // Reads one Person column of p as text; a DBNull column gives an empty string.
            Func<Globals.Person, string> v = c => p[c.ToString()].ToString();
            // The amount this person paid on this file, formatted with thousands separators like
            // the grids.
            string payed = DataLayer.Instance.GetPersonPaymentForDocument(PersonID(p), DocumentID(doc)).ToString("#,##0");
            // Work address and phone, and home address and phone, are each passed joined with a
            // space, and the home address and phone also singly.
            new RPT_PrintSheetForm(v(Globals.Person.FName), v(Globals.Person.LName), v(Globals.Person.NCode), v(Globals.Person.FatherName), v(Globals.Person.BirthDate),
                v(Globals.Person.CertNumber), payed, v(Globals.Person.WorkAddress) + " " + v(Globals.Person.WorkPhone), v(Globals.Person.Address) + " " + v(Globals.Person.Phone),
                v(Globals.Person.Address), v(Globals.Person.Phone), doc[Globals.Document.RegisterNumber.ToString()].ToString(), v(Globals.Person.Send),
                v(Globals.Person.Mobile), v(Globals.Person.Gender)) { MdiParent = Globals.MainMDIForm, Text = "برگه مشخصات عضو" }.Show();
        }

        private void ScoreReportCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.Rpt_DocumentScore, Globals.UserID, true))
                return;
            // 0 means all projects, but the score report is built for one project.
            if (SelectedProjectID() == 0)
            {
                MessageBox.Show("لطفاً یک پروژه انتخاب کنید");
                return;
            }
            // The report asks for its numbers in its constructor and closes itself when they are wrong.
            RPT_ScoreForm frm = new RPT_ScoreForm(SelectedProjectID(), ProjectDDL.Text);
            // A disposed form means the report gave up in its constructor; showing it would throw
            // ObjectDisposedException.
            if (!frm.IsDisposed)
            {
                frm.MdiParent = Globals.MainMDIForm;
                frm.Show();
            }
        }
        #endregion

        #region SearchTxt Functions
        /// <summary>
        /// The placeholder text serves as the empty state: it is cleared on focus, put back when an
        /// empty box loses focus, and treated as no search by SearchTxt_TextChanged.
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

        /// <summary>
        /// Filters the loaded MemberTbl in memory through its DefaultView, with no database call;
        /// RefreshMembers calls it as well, so a reloaded table keeps the typed filter.
        /// </summary>
        private void SearchTxt_TextChanged(object sender, EventArgs e)
        {
            if (MemberTbl == null)
                return;
            if (SearchTxt.Text == "" || SearchTxt.Text == "جستجو")
                MemberTbl.DefaultView.RowFilter = "";
            else
            {
                // Quotes are doubled and the LIKE wildcards bracketed, so the text is matched as typed.
                string text = ProjectForm.EscapeLikeValue(SearchTxt.Text);
                // Only the columns the current list has are searched, each converted to text;
                // typing 09 gives Convert(Name, 'System.String') LIKE '%09%' OR the same for each
                // other present column.
                MemberTbl.DefaultView.RowFilter = string.Join(" OR ", new[] { "Name", "RegisterNumber", "RegisterNumbers", "NCode", "Mobile" }
                    .Where(c => MemberTbl.Columns.Contains(c)).Select(c => "Convert(" + c + ", 'System.String') LIKE '%" + text + "%'"));
            }
        }
        #endregion

        #region Designer
        private ToolStripButton Cmd(string Text, EventHandler Click)
        {
            // All toolbar and pane buttons share this Tahoma 8.25 font.
            ToolStripButton cmd = new ToolStripButton(Text) { Font = new Font("Tahoma", 8.25F) };
            cmd.Click += Click;
            return cmd;
        }

        /// <summary>
        /// A grid in the style of the other list screens.
        /// </summary>
        private DataGridView NewGrid(string Name)
        {
            // Read-only, full-row, single selection is what SelectedRow relies on: SelectedRows[0]
            // is the one chosen row.
            DataGridView grid = new DataGridView
            {
                Name = Name,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                BackgroundColor = SystemColors.ControlLight,
                BorderStyle = BorderStyle.None,
                ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None,
                ColumnHeadersHeight = 26,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing,
                Dock = DockStyle.Fill,
                GridColor = SystemColors.ButtonFace,
                MultiSelect = false,
                ReadOnly = true,
                RightToLeft = RightToLeft.Yes,
                RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None,
                RowHeadersWidth = 30,
                RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                ShowCellErrors = false,
                ShowCellToolTips = false,
                ShowEditingIcon = false
            };
            grid.ColumnHeadersDefaultCellStyle.Font = new Font("Tahoma", 8.25F);
            grid.DefaultCellStyle.Font = new Font("Tahoma", 8.25F);
            grid.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.WhiteSmoke;
            grid.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.DarkGreen;
            // Every bind of this grid then gets its captions, hidden columns and money format.
            grid.DataBindingComplete += Grid_DataBindingComplete;
            return grid;
        }

        /// <summary>
        /// A captioned pane holding a grid, with its commands in a strip above it.
        /// </summary>
        private Panel NewPane(string Caption, DataGridView Grid, params ToolStripItem[] Commands)
        {
            ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, RenderMode = ToolStripRenderMode.System, RightToLeft = RightToLeft.Yes };
            strip.Items.Add(new ToolStripLabel(Caption) { Font = new Font("Tahoma", 8.25F, FontStyle.Bold) });
            strip.Items.AddRange(Commands);
            Panel pane = new Panel { Dock = DockStyle.Fill, BackColor = Color.LightGray, Padding = new Padding(1) };
            pane.Controls.Add(Grid);
            // The grid is added before the strip; docking handles the later-added strip first, so
            // it takes the top (its default dock) and the grid fills the rest.
            pane.Controls.Add(strip);
            return pane;
        }

        /// <summary>
        /// Builds the layout in code and wires the cascade the refresh methods rely on: a member
        /// selection reloads files, a file selection reloads payments and transfers, and a
        /// double-click on a data row (not the header row, index -1) opens the matching editor. The
        /// bottom-right pane exists only when ShowTransmits is on; otherwise the file-transfers
        /// pane spans both columns. Load is hooked last, so the first data load waits until the
        /// form loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2.SuspendLayout();
            this.SuspendLayout();

            MemberGrid = NewGrid("MemberGrid");
            DocumentGrid = NewGrid("DocumentGrid");
            PaymentGrid = NewGrid("PaymentGrid");
            TransferGrid = NewGrid("TransferGrid");
            PersonTransferGrid = NewGrid("PersonTransferGrid");
            MemberGrid.SelectionChanged += (s, e) => RefreshDocuments();
            DocumentGrid.SelectionChanged += (s, e) => { RefreshPayments(); RefreshTransfers(); };
            MemberGrid.CellDoubleClick += (s, e) => { if (e.RowIndex != -1) EditMemberCmd_Click(null, null); };
            DocumentGrid.CellDoubleClick += (s, e) => { if (e.RowIndex != -1) EditDocumentCmd_Click(null, null); };
            PaymentGrid.CellDoubleClick += (s, e) => { if (e.RowIndex != -1) EditPaymentCmd_Click(null, null); };

            // toolStrip1: the member commands and the reports, on the right as in the other screens
            NewMemberCmd = Cmd("ایجاد", NewMemberCmd_Click);
            EditMemberCmd = Cmd("ویرایش", EditMemberCmd_Click);
            DeleteMemberCmd = Cmd("حذف", DeleteMemberCmd_Click);
            ReportCmd = new ToolStripDropDownButton("گزارش") { Font = new Font("Tahoma", 8.25F) };
            ReportCmd.DropDownItems.Add("گزارش پرداخت های پرونده", null, DocumentPaymentReportCmd_Click);
            ReportCmd.DropDownItems.Add("برگه مشخصات عضو", null, PrintSheetCmd_Click);
            ReportCmd.DropDownItems.Add("گزارش امتیاز پروژه", null, ScoreReportCmd_Click);
            toolStrip1 = new ToolStrip { AutoSize = false, Dock = DockStyle.Right, Width = 70, Padding = new Padding(0, 10, 1, 0),
                RenderMode = ToolStripRenderMode.System, LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow, GripStyle = ToolStripGripStyle.Hidden };
            toolStrip1.Items.AddRange(new ToolStripItem[] { NewMemberCmd, EditMemberCmd, DeleteMemberCmd, ReportCmd });

            // FooterPanel: the search box and the project filter
            SearchTxt = new MyTextBox { Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(606, 7), Size = new Size(167, 20), RightToLeft = RightToLeft.Yes, TabStop = false, Text = "جستجو" };
            SearchTxt.TextChanged += SearchTxt_TextChanged;
            SearchTxt.GotFocus += SearchTxt_GotFocus;
            SearchTxt.LostFocus += SearchTxt_LostFocus;
            ProjectDDL = new ComboBox { Anchor = AnchorStyles.Top | AnchorStyles.Right, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(390, 7), Size = new Size(160, 21), RightToLeft = RightToLeft.Yes };
            ProjectDDL.SelectedIndexChanged += ProjectDDL_SelectedIndexChanged;
            FooterPanel = new Panel { Dock = DockStyle.Bottom, Size = new Size(790, 32), BackColor = Color.Transparent };
            FooterPanel.Controls.AddRange(new Control[] { SearchTxt, ProjectDDL,
                new Label { Anchor = AnchorStyles.Top | AnchorStyles.Right, AutoSize = true, Location = new Point(556, 10), Text = "پروژه:", RightToLeft = RightToLeft.Yes } });

            // DetailTable: files and payments above, the file's transfers (and the member's
            // transferred files when ShowTransmits is on) below
            DetailTable = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2, RightToLeft = RightToLeft.Yes };
            DetailTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            DetailTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            DetailTable.RowStyles.Add(new RowStyle(SizeType.Percent, 60));
            DetailTable.RowStyles.Add(new RowStyle(SizeType.Percent, 40));
            DetailTable.Controls.Add(NewPane("پرونده ها", DocumentGrid, Cmd("ایجاد", NewDocumentCmd_Click), Cmd("ویرایش", EditDocumentCmd_Click),
                Cmd("حذف", DeleteDocumentCmd_Click), Cmd("انتقال", TransferCmd_Click)), 0, 0);
            DetailTable.Controls.Add(NewPane("پرداخت ها", PaymentGrid, Cmd("رسید/چک جدید", NewPaymentCmd_Click), Cmd("پرداخت آتی جدید", NewFuturePaymentCmd_Click),
                Cmd("ویرایش", EditPaymentCmd_Click), Cmd("حذف", DeletePaymentCmd_Click)), 1, 0);
            Panel transfers = NewPane("انتقالات پرونده", TransferGrid, Cmd("بازگشت از انتقال", ReturnCmd_Click));
            DetailTable.Controls.Add(transfers, 0, 1);
            if (Properties.Settings.Default.ShowTransmits)
                DetailTable.Controls.Add(NewPane("انتقالات عضو", PersonTransferGrid), 1, 1);
            else
                DetailTable.SetColumnSpan(transfers, 2);

            MainSplit = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, Size = new Size(790, 520), SplitterDistance = 220 };
            MainSplit.Panel1.Controls.Add(NewPane("اعضا", MemberGrid));
            MainSplit.Panel2.Controls.Add(DetailTable);

            this.panel2.Controls.Add(MainSplit);
            this.panel2.Controls.Add(FooterPanel);
            this.panel2.Controls.Add(toolStrip1);
            this.ClientSize = new Size(900, 600);
            this.Name = "MemberForm";
            this.RightToLeftLayout = true;
            this.Text = "مدیریت اعضا";
            this.Load += new EventHandler(this.MemberForm_Load);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
