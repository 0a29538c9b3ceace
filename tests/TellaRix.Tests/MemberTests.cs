/*
 * Tests the members screen end to end. Each test starts from a fresh database holding one project
 * with two payment terms and one bank account, hosts MemberForm under an MDI parent, and drives it
 * by calling its click handlers by name through Dialogs. Commands that open dialogs go through Do:
 * it points Dialogs.OnForm at a callback that fills the dialog's fields and presses its OK
 * handler, while a static timer closes message boxes that appear meanwhile. Assertions read grid
 * rows, the DataTables bound to the grids, the messages collected in Dialogs.Shown and some values
 * from DataLayer. Dispose clears the callback, closes the screens, disposes the parent and reloads
 * the settings that tests change.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace TellaRix.Tests
{
    /// <summary>
    /// The members screen as MainForm opens it (an MDI child), driven through its handlers and
    /// the dialogs it opens, on a fresh database with one project of two payment terms and one
    /// bank account.
    /// </summary>
    public class MemberTests : IDisposable
    {
        /// <summary>
        /// Made Globals.MainMDIForm in the constructor, so screens the members form opens become
        /// its MDI children; Dispose closes them through MdiChildren, and the report test finds its
        /// report windows there.
        /// </summary>
        private readonly Form Parent = new Form { IsMdiContainer = true, Size = new System.Drawing.Size(1280, 800) };
        private readonly int Project;
        /// <summary>
        /// Set only by Open; Grid, Table, PickMember and the instance Do all read it, so each test
        /// calls Open before them.
        /// </summary>
        private MemberForm Members;

        public MemberTests()
        {
            // Every test starts on an empty database, so the row counts asserted below count only
            // what that test adds.
            TestDb.Fresh();
            Project = DataLayer.Instance.InsertProject("پروژه یک");
            // The two terms total 120,000,000 (50,000,000 + 70,000,000); a file added in this
            // project gets them as two future payments, so a file shows two payment rows before
            // any receipt.
            DataLayer.Instance.InsertProjectPaymentsTerm(Project, "1404/01/15", 50000000);
            DataLayer.Instance.InsertProjectPaymentsTerm(Project, "1404/07/15", 70000000);
            DataLayer.Instance.InsertAccount("1234", "ملت", 0, "تعاونی", "1404/01/01");
            Globals.MainMDIForm = Parent;
            // A callback that does nothing, so opening a screen needs no task bar.
            Globals.AddToTaskBarDelegate = b => { };
            Parent.Show();
        }

        public void Dispose()
        {
            // Cleared first so that closing the screens below hands no dialog to a callback left
            // over from a test.
            Dialogs.OnForm = null;
            // Closed as a user closes them, so they leave the shared resize hook.
            foreach (Form screen in Parent.MdiChildren)
                screen.Close();
            Parent.Dispose();
            // Tests change ShowTransmits, MembersView and AskForScoreDetail in memory; reloading
            // drops those values so the next test does not inherit them, as long as they were not
            // saved.
            Settings.Reload();
        }

        #region helpers
        /// <summary>The program's settings (its Settings class is internal).</summary>
        private static readonly ApplicationSettingsBase Settings = (ApplicationSettingsBase)typeof(MemberForm).Assembly
            .GetType("TellaRix.Properties.Settings").GetProperty("Default").GetValue(null);

        private void Open()
        {
            // MdiParent is set before Show so the form opens as an MDI child of Parent.
            Members = new MemberForm { MdiParent = Parent };
            Members.Show();
        }

        private static T F<T>(object form, string name) { return Dialogs.Field<T>(form, name); }
        private DataGridView Grid(string name) { return F<DataGridView>(Members, name); }
        /// <summary>
        /// Values are read from the bound rows rather than the cells, which lets tests check
        /// columns such as PaymentKindID by their Globals names.
        /// </summary>
        private DataTable Table(string grid) { return (DataTable)Grid(grid).DataSource; }

        private static void Pick(DataGridView grid, int row)
        {
            // Setting CurrentCell selects the row as a click would; DataGridView refuses an
            // invisible cell as current, hence the first visible one.
            grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        private void PickMember(string fname)
        {
            DataGridView grid = Grid("MemberGrid");
            // Matched by substring because the Name cell holds more than the first name (the edit
            // test finds the last name in it); First throws if no row matches.
            Pick(grid, grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Name"].Value.ToString().Contains(fname)).Index);
        }

        private void PickPayment(string receipt)
        {
            DataGridView grid = Grid("PaymentGrid");
            // Matched exactly on the receipt number, unlike PickMember.
            Pick(grid, grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["ReceiptNumber"].Value.ToString() == receipt).Index);
        }

        /// <summary>
        /// Closes message boxes while Dialogs' timer is busy in OnForm (Mono does not fire a
        /// timer again while its tick runs), as the one a dialog's OK shows on saving.
        /// </summary>
        private static readonly Timer Boxes = new Timer { Interval = 30 };

        static MemberTests()
        {
            // Wired once per class, so every test shares the same timer and handler.
            Boxes.Tick += (s, e) =>
            {
                // The matches are copied with ToList before closing, because closing a form
                // changes Application.OpenForms while it would be enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && f.GetType().Name == "MessageBoxForm").ToList())
                    Dialogs.Close(f);
            };
        }

        /// <summary>Clicks a command of a form; each dialog it opens goes to onForm.</summary>
        private static void Do(object form, string handler, Action<Form> onForm)
        {
            // Set before the click, because the handler shows its dialog modally and returns only
            // after it closes, so the callback must already be in place.
            Dialogs.OnForm = onForm;
            Boxes.Start();
            // The finally block stops the timer and clears OnForm even when the handler throws, so
            // a failing test leaves no callback behind.
            try { Dialogs.Click(form, handler); }
            finally { Boxes.Stop(); Dialogs.OnForm = null; }
        }

        private void Do(string handler, Action<Form> onForm) { Do(Members, handler, onForm); }

        private void AddMember(string fname, string lname, string birth = "13600101")
        {
            // Fills first name, last name, a birth date typed as bare digits into the mask, and a
            // mobile number; without the last name and mobile the dialog refuses to save.
            Do("NewMemberCmd_Click", f =>
            {
                F<MyTextBox>(f, "FNameTxt").Text = fname;
                F<MyTextBox>(f, "LNameTxt").Text = lname;
                // The edit test reads this value back from the mask as 1360/01/01.
                F<MyMaskedTextBox>(f, "BirthDateTxt").Text = birth;
                F<MyTextBox>(f, "MobileTxt").Text = "09120000000";
                Dialogs.Click(f, "OkCmd_Click");
            });
        }

        /// <summary>A file in the project for the selected member.</summary>
        private void AddFile(string register)
        {
            // Only the register number is set; the dialog's other fields keep their defaults,
            // which put the file in the project with the two terms, as the terms test shows.
            Do("NewDocumentCmd_Click", f =>
            {
                F<MyTextBox>(f, "RegTxt").Text = register;
                Dialogs.Click(f, "OkCmd_Click");
            });
        }

        private void AddPayment(string receipt, long amount, bool cheque)
        {
            Do("NewPaymentCmd_Click", f =>
            {
                F<MyTextBox>(f, "ReceiptNumberTxt").Text = receipt;
                F<MyTextBox>(f, "AmountTxt").Text = amount.ToString();
                // Checked saves a cheque that is not passed; unchecked saves a cash receipt that
                // is passed.
                F<CheckBox>(f, "ChequeCHB").Checked = cheque;
                Dialogs.Click(f, "OkCmd_Click");
            });
        }

        /// <summary>A member with one file, selected.</summary>
        private void MemberWithFile(string fname = "علی")
        {
            AddMember(fname, "رضایی");
            // The member must be selected before AddFile, because the new file goes to the
            // selected member.
            PickMember(fname);
            AddFile("101");
        }

        private DataRow Payment(string receipt)
        {
            // Single throws when the receipt is missing or listed twice, so a bare call asserts
            // exactly one matching row.
            return Table("PaymentGrid").AsEnumerable().Single(r => r[Globals.Payment.ReceiptNumber.ToString()].ToString() == receipt);
        }

        /// <summary>
        /// Converted to short so it compares with the Globals.PaymentKinds values cast to short.
        /// </summary>
        private static short Kind(DataRow payment) { return Convert.ToInt16(payment[Globals.Payment.PaymentKindID.ToString()]); }
        #endregion

        [Fact]
        public void AddsTwoMembersAndFindsOneBySearch()
        {
            Open();
            AddMember("علی", "رضایی");
            AddMember("مریم", "احمدی");
            // Neither member has files yet, so each is listed once.
            Assert.Equal(2, Grid("MemberGrid").Rows.Count);

            // Setting the text filters the grid at once, with no command clicked.
            F<MyTextBox>(Members, "SearchTxt").Text = "مریم";
            Assert.Equal(1, Grid("MemberGrid").Rows.Count);
            Assert.Contains("مریم", Grid("MemberGrid").Rows[0].Cells["Name"].Value.ToString());
        }

        [Fact]
        public void LeavingARequiredFieldEmptyIsRefused()
        {
            Open();
            bool stayed = false;
            // Last name and mobile are left blank.
            Do("NewMemberCmd_Click", f =>
            {
                F<MyTextBox>(f, "FNameTxt").Text = "علی";
                F<MyMaskedTextBox>(f, "BirthDateTxt").Text = "13600101";
                Dialogs.Click(f, "OkCmd_Click");
                // The dialog is still not disposed after OK, which shows the save was refused.
                stayed = !f.IsDisposed;
            });
            Assert.True(stayed);
            Assert.Contains("لطفا فیلدها را کامل کنید", Dialogs.Shown);
            Assert.Equal(0, Grid("MemberGrid").Rows.Count);
        }

        [Fact]
        public void EditsAndDeletesAMember()
        {
            Open();
            AddMember("علی", "رضایی");
            PickMember("علی");
            string birth = null;
            Do("EditMemberCmd_Click", f =>
            {
                // Read before editing, to check that the stored date comes back with slashes.
                birth = F<MyMaskedTextBox>(f, "BirthDateTxt").Text;
                F<MyTextBox>(f, "LNameTxt").Text = "کریمی";
                Dialogs.Click(f, "OkCmd_Click");
            });
            Assert.Equal("1360/01/01", birth);
            Assert.Contains("کریمی", Grid("MemberGrid").Rows[0].Cells["Name"].Value.ToString());

            // Clicked directly, with no callback set.
            Dialogs.Click(Members, "DeleteMemberCmd_Click");
            Assert.Equal(0, Grid("MemberGrid").Rows.Count);
        }

        [Fact]
        public void ActionsNeedTheirRights()
        {
            // A user whose role may list and add members, and nothing more.
            int role = DataLayer.Instance.InsertRole("ثبت اعضا");
            // Rights are keyed by stored procedure name; this role gets only GetMembers and
            // InsertPerson.
            DataLayer.Instance.InsertRoleAccess(role, Globals.StoredProcedures.GetMembers.ToString(), false);
            DataLayer.Instance.InsertRoleAccess(role, Globals.StoredProcedures.InsertPerson.ToString(), false);
            Globals.UserID = DataLayer.Instance.InsertUser("حسین", "احمدی", "members", "1", role);
            Globals.UserCount = 1;
            Open();
            AddMember("علی", "رضایی");
            Assert.Equal(1, Grid("MemberGrid").Rows.Count);

            Form opened = null;
            // Records any dialog opened; Assert.Null below means neither command opened one.
            Dialogs.OnForm = f => opened = f;
            // Cleared so only the two refusals are compared, in order.
            Dialogs.Shown.Clear();
            Dialogs.Click(Members, "EditMemberCmd_Click");
            Dialogs.Click(Members, "NewDocumentCmd_Click");
            Assert.Null(opened);
            // Each refused command shows the same message once.
            Assert.Equal(new[] { "شما به این قسمت دسترسی ندارید", "شما به این قسمت دسترسی ندارید" }, Dialogs.Shown);
        }

        [Fact]
        public void EachMembersFileInAProjectGetsItsTermsAsFuturePayments()
        {
            Open();
            AddMember("علی", "رضایی");
            AddMember("مریم", "احمدی");
            foreach (string name in new[] { "علی", "مریم" })
            {
                PickMember(name);
                AddFile(name == "علی" ? "101" : "102");
                Assert.Equal(1, Grid("DocumentGrid").Rows.Count);
                DataTable payments = Table("PaymentGrid");
                // Amounts are sorted before comparing, so the grid's row order does not matter;
                // they equal the project's two terms.
                Assert.Equal(new[] { 50000000.0, 70000000.0 }, payments.AsEnumerable().Select(r => Convert.ToDouble(r[Globals.Payment.Amount.ToString()])).OrderBy(a => a));
                Assert.All(payments.AsEnumerable(), r => Assert.Equal((short)Globals.PaymentKinds.FuturePayment, Kind(r)));
            }
        }

        [Fact]
        public void EditingAFilePricedByAreaKeepsItsPrice()
        {
            // A second project without terms, reached below at index 1 of the file dialog's
            // project list.
            DataLayer.Instance.InsertProject("پروژه دو");
            Open();
            AddMember("علی", "رضایی");
            PickMember("علی");
            Do("NewDocumentCmd_Click", f =>
            {
                F<MyTextBox>(f, "RegTxt").Text = "101";
                F<RadioButton>(f, "MetrajPriceRadio").Checked = true;
                // A project without terms, then back: the total stays 0.
                F<ComboBox>(f, "ProjectDDL").SelectedIndex = 1;
                F<ComboBox>(f, "ProjectDDL").SelectedIndex = 0;
                // The first OK with 100.5 is refused with the invalid-number message asserted
                // below, and the dialog stays open for the second OK with 100.
                F<MyTextBox>(f, "AreaTxt").Text = "100.5";
                F<MyTextBox>(f, "MetrajPriceTxt").Text = "1000000";
                Dialogs.Click(f, "OkCmd_Click");
                F<MyTextBox>(f, "AreaTxt").Text = "100";
                Dialogs.Click(f, "OkCmd_Click");
            });
            Assert.Contains("عدد وارد شده صحیح نمی باشد", Dialogs.Shown);
            // The project's terms (120,000,000) must not become the price of a file priced by area.
            Do("EditDocumentCmd_Click", f => Dialogs.Click(f, "OkCmd_Click"));
            DataRow file = Table("DocumentGrid").Rows[0];
            // Compared as 0L, so the column holds an Int64; the debt is area times price per
            // metre, 100 × 1,000,000 = 100,000,000.
            Assert.Equal(0L, file[Globals.Document.TotalPrice.ToString()]);
            Assert.Equal(100000000.0, Convert.ToDouble(file[Globals.Document.Debt.ToString()]));
        }

        [Fact]
        public void RecordsAReceiptAndACheque()
        {
            Open();
            MemberWithFile();
            AddPayment("R1", 1000000, false);
            AddPayment("C1", 2000000, true);

            DataRow receipt = Payment("R1"), cheque = Payment("C1");
            Assert.Equal((short)Globals.PaymentKinds.Cash, Kind(receipt));
            Assert.True(Convert.ToBoolean(receipt[Globals.Payment.Passed.ToString()]));
            Assert.Equal((short)Globals.PaymentKinds.Cheque, Kind(cheque));
            Assert.False(Convert.ToBoolean(cheque[Globals.Payment.Passed.ToString()]));
            // Returns 1,000,000 although the file also has the 2,000,000 cheque and the two terms,
            // so neither of those counts.
            Assert.Equal(1000000, DataLayer.Instance.GetPersonPaymentForDocument(Convert.ToInt64(receipt[Globals.Payment.PersonID.ToString()]), Convert.ToInt64(receipt[Globals.Payment.DocumentID.ToString()])));
        }

        [Fact]
        public void SettlesAFuturePayment()
        {
            Open();
            MemberWithFile();
            DataGridView grid = Grid("PaymentGrid");
            // Selects the 50,000,000 term row.
            Pick(grid, grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToDouble(r.Cells["Amount"].Value) == 50000000).Index);

            // The edit command opens a future payment in its own editor, whose pay button settles it.
            Form editor = null;
            // The callback only records the dialog so its type can be checked.
            Do("EditPaymentCmd_Click", f => editor = f);
            Assert.IsType<AEFuturePaymentForm>(editor);
            // A second editor is built from the selected row and driven without being shown; its
            // pay command opens the receipt dialog filled below.
            AEFuturePaymentForm future = new AEFuturePaymentForm(((DataRowView)grid.SelectedRows[0].DataBoundItem).Row);
            Do(future, "PayCmd_Click", f =>
            {
                // Only the receipt number is set; the amount comes from the term.
                F<MyTextBox>(f, "ReceiptNumberTxt").Text = "R9";
                Dialogs.Click(f, "OkCmd_Click");
            });

            DataRow paid = Payment("R9");
            Assert.Equal((short)Globals.PaymentKinds.Cash, Kind(paid));
            Assert.True(Convert.ToBoolean(paid[Globals.Payment.Passed.ToString()]));
            Assert.Equal(50000000, Convert.ToDouble(paid[Globals.Payment.Amount.ToString()]));
            // The 70,000,000 term is still a future payment.
            Assert.Single(Table("PaymentGrid").AsEnumerable().Where(r => Kind(r) == (short)Globals.PaymentKinds.FuturePayment));
        }

        [Fact]
        public void EditsAndDeletesAPayment()
        {
            Open();
            MemberWithFile();
            AddPayment("R1", 1000000, false);
            PickPayment("R1");
            Form editor = null;
            Do("EditPaymentCmd_Click", f =>
            {
                editor = f;
                F<MyTextBox>(f, "AmountTxt").Text = "1500000";
                Dialogs.Click(f, "OkCmd_Click");
            });
            // A cash receipt opens the ordinary payment editor, unlike a future payment.
            Assert.IsType<AEMemberPaymentForm>(editor);
            Assert.Equal(1500000, Convert.ToDouble(Payment("R1")[Globals.Payment.Amount.ToString()]));

            PickPayment("R1");
            Dialogs.Click(Members, "DeletePaymentCmd_Click");
            Assert.DoesNotContain(Table("PaymentGrid").AsEnumerable(), r => r[Globals.Payment.ReceiptNumber.ToString()].ToString() == "R1");
            // The two terms remain.
            Assert.Equal(2, Table("PaymentGrid").Rows.Count);
        }

        [Fact]
        public void TransfersAFileAndReturnsIt()
        {
            // Set before Open; Dispose reloads it.
            Settings["ShowTransmits"] = true;
            Open();
            // The other member is added first, so a transfer target exists and the member with the
            // file stays selected.
            AddMember("مریم", "احمدی");
            MemberWithFile("علی");
            int choices = 0;
            Do("TransferCmd_Click", f =>
            {
                ComboBox to = F<ComboBox>(f, "PersonDDL");
                choices = to.Items.Count;
                to.SelectedIndex = 0;
                Dialogs.Click(f, "OkCmd_Click");
            });
            // Only one choice: the owner is not offered as the target.
            Assert.Equal(1, choices);
            PickMember("علی");
            Assert.Equal(0, Grid("DocumentGrid").Rows.Count);
            // The former owner keeps a row for the transfer in PersonTransferGrid.
            Assert.Equal(1, Grid("PersonTransferGrid").Rows.Count);

            PickMember("مریم");
            Assert.Equal(1, Grid("DocumentGrid").Rows.Count);
            // Both terms move with the file.
            Assert.Equal(2, Table("PaymentGrid").Rows.Count);
            Assert.Equal(1, Grid("TransferGrid").Rows.Count);
            // Clicked with the receiving member selected; the file goes back to its former owner.
            Dialogs.Click(Members, "ReturnCmd_Click");
            // Listed by register number, the returned file's row stays chosen: it is his again.
            Assert.Contains("علی", Grid("MemberGrid").SelectedRows[0].Cells["Name"].Value.ToString());
            PickMember("مریم");
            Assert.Equal(0, Grid("DocumentGrid").Rows.Count);

            PickMember("علی");
            Assert.Equal(1, Grid("DocumentGrid").Rows.Count);
            Assert.Equal(0, Grid("TransferGrid").Rows.Count);
            Assert.Equal(2, Table("PaymentGrid").Rows.Count);
        }

        [Fact]
        public void FollowsTheMembersViewAndTheProjectFilter()
        {
            Open();
            MemberWithFile("علی");
            // A second file for the same member, so listed by register number this member takes a
            // row per file.
            AddFile("102");
            AddMember("مریم", "احمدی");
            int byRegister = Grid("MemberGrid").Rows.Count;
            // Listed by register number, the row of a file chooses that file.
            Pick(Grid("MemberGrid"), 1);
            // Row 1 belongs to the second file, and the file grid selects register 102.
            Assert.Equal("102", F<DataGridView>(Members, "DocumentGrid").SelectedRows[0].Cells["RegisterNumber"].Value);

            Settings["MembersView"] = "ByPerson";
            // Reloads the open screen under the new view setting.
            Globals.RefreshMemberDelegate();
            Assert.Equal(2, Grid("MemberGrid").Rows.Count);
            Assert.NotEqual(byRegister, Grid("MemberGrid").Rows.Count);

            ComboBox projects = F<ComboBox>(Members, "ProjectDDL");
            // Only the member with files in the project is left; the member without files drops
            // out.
            projects.SelectedIndex = 1;
            Assert.Equal(1, Grid("MemberGrid").Rows.Count);
        }

        [Fact]
        public void AReloadKeepsTheChosenFileAndMember()
        {
            Open();
            MemberWithFile("علی");
            AddMember("مریم", "احمدی");
            PickMember("مریم");
            AddFile("102");
            AddFile("201");
            // Local helpers reading the selected row's cell and picking a row by register number
            // in either grid.
            string Chosen(string grid, string column) => Grid(grid).SelectedRows[0].Cells[column].Value.ToString();
            void PickFile(string grid, string column, string register) =>
                Pick(Grid(grid), Grid(grid).Rows.Cast<DataGridViewRow>().First(r => r.Cells[column].Value.ToString() == register).Index);

            // Listed by register number: a receipt on her second file keeps that file, its row and its payments.
            PickFile("MemberGrid", "RegisterNumbers", "201");
            AddPayment("R1", 1000000, false);
            Assert.Equal("201", Chosen("MemberGrid", "RegisterNumbers"));
            Assert.Equal("201", Chosen("DocumentGrid", "RegisterNumber"));
            // Called for its Single check: the receipt is listed among the selected file's
            // payments.
            Payment("R1");
            // An edit of her first file keeps it.
            PickFile("MemberGrid", "RegisterNumbers", "102");
            Do("EditDocumentCmd_Click", f => Dialogs.Click(f, "OkCmd_Click"));
            Assert.Equal("102", Chosen("MemberGrid", "RegisterNumbers"));
            Assert.Equal("102", Chosen("DocumentGrid", "RegisterNumber"));

            // Listed by person: the member and the file chosen among hers stay chosen.
            Settings["MembersView"] = "ByPerson";
            Globals.RefreshMemberDelegate();
            PickMember("مریم");
            PickFile("DocumentGrid", "RegisterNumber", "201");
            Do("EditDocumentCmd_Click", f => Dialogs.Click(f, "OkCmd_Click"));
            Assert.Contains("مریم", Chosen("MemberGrid", "Name"));
            Assert.Equal("201", Chosen("DocumentGrid", "RegisterNumber"));
        }

        [Fact]
        public void OpensEachReport()
        {
            // Turned off so the score report opens without asking for details.
            Settings["AskForScoreDetail"] = false;
            Open();
            MemberWithFile();
            AddPayment("R1", 1000000, false);
            // Index 1 selects the project with the file; the score report then names it.
            F<ComboBox>(Members, "ProjectDDL").SelectedIndex = 1;
            PickMember("علی");

            Dialogs.Click(Members, "DocumentPaymentReportCmd_Click");
            Dialogs.Click(Members, "PrintSheetCmd_Click");
            Dialogs.Click(Members, "ScoreReportCmd_Click");
            // Each report opens as an MDI child of Parent and is found by its type; Single throws
            // if a report opened twice or not at all.
            Func<Type, string> report = t => F<ReportViewer>(Parent.MdiChildren.Single(c => c.GetType() == t), "reportViewer1").ReportText;
            Assert.Contains("R1", report(typeof(RPT_MemberPaymentForm)));
            // The paid total is printed with thousands separators.
            Assert.Contains("Payed: 1,000,000", report(typeof(TellaRix.Reports.RPT_PrintSheetForm)));
            Assert.Contains("ProjectName: پروژه یک", report(typeof(RPT_ScoreForm)));
        }
    }
}
