/*
 * Exercises DataLayer against a freshly built database and the payment screens built on it. Most
 * tests start from Fresh(), which seeds two members with one file each, an account and four
 * payments of different kinds dated relative to today. They then check totals, lists, transfers,
 * scores, deletions, access rights and backup through DataLayer.Instance. Payments are stored with
 * both a Persian date string and a DateTime, so range filters and day counts depend on Today. Form
 * tests open ChequeReceiptForm under a temporary MDI parent and close both in finally, because
 * Globals.MainMDIForm is static.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using Xunit;

namespace TellaRix.Tests
{
    /// <summary>The database (schema, saved queries, stand-ins) through DataLayer and the screens that use it.</summary>
    public class DatabaseTests
    {
        /// <summary>
        /// The shared DataLayer singleton. Every test works through it on the database that
        /// TestDb.Fresh() rebuilt.
        /// </summary>
        private static readonly DataLayer D = DataLayer.Instance;
        /// <summary>
        /// Read once when the class loads. Seed payments are offsets from it, so the relative
        /// assertions hold whichever day the tests run.
        /// </summary>
        private static readonly DateTime Today = DateTime.Now.Date;

        /// <summary>
        /// Ids returned by Fresh(). People, project and account are int, while files are long, as
        /// the insert methods return them.
        /// </summary>
        private class Seed
        {
            public int Ali, Mina, Project, Account;
            public long AliFile, MinaFile;
        }

        /// <summary>
        /// A fresh database with two members, a file each in one project (Ali's priced by area:
        /// 100 x 50,000 less 1,000,000 discount; Mina's 20,000,000 in total), an account and four
        /// payments: Ali's cash receipt of 2,000,000 ten days ago, Mina's uncleared cheque of
        /// 3,000,000 five days ago, Mina's unpaid future payment of 4,000,000 due two days ago, and
        /// 500,000 paid out to Ali yesterday.
        /// </summary>
        private static Seed Fresh()
        {
            TestDb.Fresh();
            Seed s = new Seed();
            s.Ali = D.InsertPerson("علی", "رضایی", "1", "001", "حسن", "021", "09120000001", "تهران", "", "", "1360/01/01", "True", "مرد", 1);
            s.Mina = D.InsertPerson("مینا", "کریمی", "2", "002", "رضا", "021", "09120000002", "تهران", "", "", "1365/01/01", "True", "زن", 1);
            s.Project = D.InsertProject("پروژه یک");
            s.AliFile = D.InsertDocument(s.Ali, s.Project, "12", "بلوک ۱", 100, 50000, 1000000, 0);
            s.MinaFile = D.InsertDocument(s.Mina, s.Project, "7", "بلوک ۲", 0, 0, 0, 20000000);
            s.Account = D.InsertAccount("111-222", "ملت", 1000000, "تعاونی", "1402/01/01");
            // Account 0 on the two unpassed payments keeps them out of any account, while the
            // passed ones go to the seeded account.
            Pay(s.Account, -10, 2000000, "R1", true, s.Project, s.Ali, s.AliFile, true, Globals.PaymentKinds.Cash);
            Pay(0, -5, 3000000, "R2", true, s.Project, s.Mina, s.MinaFile, false, Globals.PaymentKinds.Cheque);
            Pay(0, -2, 4000000, "", true, s.Project, s.Mina, s.MinaFile, false, Globals.PaymentKinds.FuturePayment);
            // Received false marks money paid out. The list's net is 2,000,000 + 3,000,000 +
            // 4,000,000 - 500,000 = 8,500,000, but among passed payments only 2,000,000 is
            // received and 500,000 paid.
            Pay(s.Account, -1, 500000, "R4", false, s.Project, s.Ali, s.AliFile, true, Globals.PaymentKinds.Cash);
            // Clears messages from the inserts so that each test counts only its own.
            Dialogs.Shown.Clear();
            return s;
        }

        /// <summary>
        /// Inserts a payment dated Today plus days, passing the same day as a Persian string and as
        /// a DateTime so the two stored forms agree.
        /// </summary>
        private static long Pay(int account, int days, long amount, string receipt, bool received, int project, long person, long file, bool passed, Globals.PaymentKinds kind)
        {
            DateTime g = Today.AddDays(days);
            return D.InsertPayment(account, Globals.GetPDate(g), g, amount, receipt, received, project, "", person, file, passed, kind, false);
        }

        private static DataTable AllPayments()
        {
            // A two-year window around Today covers every seeded payment.
            return D.RPT_GetAllPayments(Today.AddDays(-365), Today.AddDays(365));
        }

        private static ChequeReceiptForm OpenChequeReceiptForm()
        {
            // The form is shown as an MDI child, so a visible MDI parent is created first and
            // AddToTaskBarDelegate is set to do nothing.
            Globals.MainMDIForm = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            Globals.AddToTaskBarDelegate = b => { };
            Globals.MainMDIForm.Show();
            ChequeReceiptForm form = new ChequeReceiptForm { MdiParent = Globals.MainMDIForm };
            form.Show();
            return form;
        }

        private static void Close(ChequeReceiptForm form)
        {
            // Disposes the child, then the parent, and clears the static field so the next test
            // builds its own.
            form.Dispose();
            Globals.MainMDIForm.Dispose();
            Globals.MainMDIForm = null;
        }

        [Fact]
        public void ChequeReceiptFormListsByRangeAndKindWithTheNetTotalAndSearches()
        {
            Fresh();
            ChequeReceiptForm form = OpenChequeReceiptForm();
            try
            {
                DataGridView grid = Dialogs.Field<DataGridView>(form, "ChequeReceiptGrid");
                Label total = Dialogs.Field<Label>(form, "PaidLbl");
                MaskedTextBox start = Dialogs.Field<MaskedTextBox>(form, "StartDateTxt");

                // The last year, every kind: received 2,000,000 + 3,000,000 + 4,000,000 less 500,000 paid out.
                Assert.Equal(4, grid.Rows.Count);
                Assert.Equal("8,500,000", total.Text);
                // An unpassed cheque shows red, a future payment blue, cash keeps the default.
                Func<short, System.Drawing.Color> colour = k => grid.Rows.Cast<DataGridViewRow>().First(r => (short)r.Cells["PaymentKindID"].Value == k).DefaultCellStyle.BackColor;
                Assert.Equal(System.Drawing.Color.FromArgb(235, 200, 200), colour(1));
                Assert.Equal(System.Drawing.Color.FromArgb(200, 200, 245), colour(2));
                Assert.Equal(System.Drawing.Color.Empty, colour(0));

                Dialogs.Field<RadioButton>(form, "ChequeRadioCmd").Checked = true;
                Dialogs.Click(form, "RefreshCmd_Click");
                // The cheque filter keeps only R2, so the total is its 3,000,000.
                Assert.Equal(new[] { "R2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ReceiptNumber"].Value.ToString()));
                Assert.Equal("3,000,000", total.Text);

                Dialogs.Field<RadioButton>(form, "AllRadioCmd").Checked = true;
                // From three days ago, only the future payment at -2 and the payment out at -1
                // fall in range: 4,000,000 - 500,000 = 3,500,000.
                start.Text = Globals.GetPDate(Today.AddDays(-3));
                Dialogs.Click(form, "RefreshCmd_Click");
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("3,500,000", total.Text);

                start.Text = Globals.GetPDate(Today.AddDays(-365));
                Dialogs.Click(form, "RefreshCmd_Click");
                // The search filters the bound rows as the text changes, with no refresh. The name
                // matches both of Mina's payments.
                Dialogs.Field<TextBox>(form, "SearchTxt").Text = "مینا";
                Assert.Equal(2, grid.Rows.Count);
                Dialogs.Field<TextBox>(form, "SearchTxt").Text = "R1";
                Assert.Equal("علی رضایی", grid.Rows.Cast<DataGridViewRow>().Single().Cells["Name"].Value);
                // Text containing filter characters such as * and [ must not throw, and it matches
                // nothing.
                Dialogs.Field<TextBox>(form, "SearchTxt").Text = "R*[1";
                Assert.Empty(grid.Rows);
                Dialogs.Field<TextBox>(form, "SearchTxt").Text = "";

                // An empty date field is refused and leaves the list as it was.
                start.Text = "";
                Dialogs.Click(form, "RefreshCmd_Click");
                Assert.Contains("تاریخ وارد شده صحیح نمیباشد", Dialogs.Shown);
                // The refused refresh keeps the four rows loaded by the previous one.
                Assert.Equal(4, grid.Rows.Count);
            }
            finally { Close(form); }
        }

        [Fact]
        public void ChequeReceiptFormEditsAReceiptAndAFuturePaymentFromItsRows()
        {
            Seed s = Fresh();
            ChequeReceiptForm form = OpenChequeReceiptForm();
            try
            {
                DataGridView grid = Dialogs.Field<DataGridView>(form, "ChequeReceiptGrid");
                List<Form> opened = new List<Form>();
                // Collects the forms that EditCmd opens rather than showing them.
                Dialogs.OnForm = f => opened.Add(f);
                // In list order, rows 1 and 2 are the cheque and the future payment, and each
                // opens the dialog for its kind.
                foreach (int i in new[] { 1, 2 })
                {
                    grid.ClearSelection();
                    grid.Rows[i].Selected = true;
                    Dialogs.Click(form, "EditCmd_Click");
                }
                Assert.IsType<AEMemberPaymentForm>(opened[0]);
                Assert.IsType<AEFuturePaymentForm>(opened[1]);

                // The dialogs take a row of the list as EditCmd gives it: the cheque is cleared into the account.
                DataTable rows = (DataTable)grid.DataSource;
                // Built from the grid's own DataRow, in the same way EditCmd passes it.
                AEMemberPaymentForm cheque = new AEMemberPaymentForm(rows.Rows[1]);
                Assert.Equal("3000000", Dialogs.Field<TextBox>(cheque, "AmountTxt").Text);
                Dialogs.Field<TextBox>(cheque, "AmountTxt").Text = "";
                // An empty amount is refused with a message, and the dialog stays open.
                Dialogs.Click(cheque, "OkCmd_Click");
                Assert.Contains("لطفا فیلدها را کامل کنید", Dialogs.Shown);
                Dialogs.Field<TextBox>(cheque, "AmountTxt").Text = "3500000";
                // Marking the cheque passed books it into the seeded account, as the assertions
                // below expect.
                Dialogs.Field<CheckBox>(cheque, "PassChequeCHB").Checked = true;
                Dialogs.Click(cheque, "OkCmd_Click");
                Assert.True(cheque.IsDisposed);

                AEFuturePaymentForm future = new AEFuturePaymentForm(rows.Rows[2]);
                Dialogs.Field<TextBox>(future, "AmountTxt").Text = "4100000";
                Dialogs.Click(future, "OkCmd_Click");
                Assert.True(future.IsDisposed);

                // After the edits, the list net is 2,000,000 + 3,500,000 + 4,100,000 - 500,000 =
                // 9,100,000.
                DataRow c = AllPayments().AsEnumerable().Single(r => r.Field<string>("ReceiptNumber") == "R2");
                Assert.Equal(3500000d, c.Field<double>("Amount"));
                Assert.True(c.Field<bool>("Passed"));
                Assert.Equal(s.Account, c.Field<int>("AccountID"));
                DataRow f2 = AllPayments().AsEnumerable().Single(r => r.Field<short>("PaymentKindID") == 2);
                Assert.Equal(4100000d, f2.Field<double>("Amount"));
                Assert.False(f2.Field<bool>("Passed"));
                // The list reloads through RefreshPaymentDelegate.
                Assert.Equal("9,100,000", Dialogs.Field<Label>(form, "PaidLbl").Text);
            }
            finally { Close(form); }
        }

        [Fact]
        public void BackupIsAProtectedZipAndRestoreBringsItBack()
        {
            TestDb.Fresh();
            D.InsertProject("پیش از پشتیبان");
            // A fixed name under the temp folder, deleted first so that a file left by an earlier
            // run cannot satisfy the backup checks.
            string bak = Path.Combine(Path.GetTempPath(), "tellarix-db-test", "1405-01-01 10 00 00.bak");
            if (File.Exists(bak)) File.Delete(bak);
            Dialogs.Shown.Clear();

            // On success, the backup is a zip with a single encrypted entry, and no message is
            // shown.
            Assert.True(D.DBBackup(bak));
            Assert.Empty(Dialogs.Shown);   // nor the compaction's error
            using (ZipFile zip = ZipFile.Read(bak))
                Assert.True(zip.Entries.Single().UsesEncryption);

            D.InsertProject("پس از پشتیبان");
            Assert.Equal(2, D.GetProjects(false).Rows.Count);
            // Restore returns to the state at backup time, with only the first project, and the
            // database still accepts inserts afterwards.
            Assert.True(D.DBRestore(bak));
            Assert.Equal(new[] { "پیش از پشتیبان" }, D.GetProjects(false).AsEnumerable().Select(r => r.Field<string>("ProjectName")));
            Assert.True(D.InsertProject("پس از بازگردانی") > 0);

            // An archive without the database restores nothing and keeps the data.
            string other = Path.Combine(Path.GetDirectoryName(bak), "other.bak");
            // A password-protected zip that holds only an unrelated entry.
            using (ZipFile zip = new ZipFile { Password = "x" })
            {
                zip.AddEntry("notes.txt", "x");
                zip.Save(other);
            }
            // The restore fails, shows its error message and leaves both projects in place.
            Assert.False(D.DBRestore(other));
            Assert.Equal("مشکلی در بازگردانی فایل پشتیبان پیش آمد", Dialogs.Shown.Last());
            Assert.Equal(2, D.GetProjects(false).Rows.Count);
        }

        [Fact]
        public void OnceUsersExistOnlyTheRightsOfTheUsersRoleAreAllowed()
        {
            TestDb.Fresh();
            int role = D.InsertRole("حسابدار");
            // Rights are granted per role by stored-procedure name. The second role's right must
            // not reach a user of the first.
            D.InsertRoleAccess(role, "GetProjects", false);
            D.InsertRoleAccess(role, "InsertProject", false);
            int other = D.InsertRole("مدیر");
            D.InsertRoleAccess(other, "GetRoles", false);
            D.InsertUser("علی", "رضایی", "ali", "secret", role);
            try
            {
                // With UserCount at one, calls are checked against the logged-in user's role. Both
                // statics are reset in finally.
                Globals.UserCount = D.GetUserCount();
                Globals.UserID = D.Login("ali", "secret");
                Assert.Equal(1, Globals.UserCount);
                // A wrong password logs in as 0.
                Assert.Equal(0, D.Login("ali", "wrong"));
                Dialogs.Shown.Clear();

                Assert.True(D.GetAccessPrivilege(Globals.StoredProcedures.GetProjects, Globals.UserID, false));
                Assert.False(D.GetAccessPrivilege(Globals.StoredProcedures.GetRoles, Globals.UserID, false));
                // Granted calls run and show nothing except, at most, the success message.
                Assert.NotNull(D.GetProjects(true));
                Assert.True(D.InsertProject("پروژه") > 0);   // checked while its own transaction is open
                Assert.DoesNotContain(Dialogs.Shown, m => m != "عملیات با موفقیت انجام شد");

                // Each refused call shows the no-access message once: GetRoles returns null and
                // InsertAccount returns 0.
                Assert.Null(D.GetRoles());
                Assert.Equal(0, D.InsertAccount("1", "ملی", 0, "", "1402/01/01"));
                Assert.Equal(2, Dialogs.Shown.Count(m => m == "شما به این قسمت دسترسی ندارید"));
            }
            finally
            {
                Globals.UserCount = 0;
                Globals.UserID = 0;
            }
        }

        [Fact]
        public void ProjectMemberAndAccountTotalsCountOnlyPassedMoney()
        {
            Seed s = Fresh();
            int empty = D.InsertProject("پروژه بی قسط");
            int reza = D.InsertPerson("رضا", "احمدی", "", "", "", "", "", "", "", "", "", "", "", 1);

            // DocumentCount is the project's two files. Received and Payed sum only passed
            // payments, so Mina's cheque and future payment are left out.
            DataRow p = D.GetProjects(true).AsEnumerable().Single(r => r.Field<int>("ProjectID") == s.Project);
            Assert.Equal(2L, p["DocumentCount"]);
            Assert.Equal(2000000d, p["Received"]);   // the uncleared cheque and the unpaid future payment are not in
            Assert.Equal(500000d, p["Payed"]);

            // A project with no terms sums to 0. Two terms add up to 1,000,000 + 2,500,000 =
            // 3,500,000.
            Assert.Equal(0, D.GetSumOfProjectPaymentsTerm(empty));
            D.InsertProjectPaymentsTerm(empty, "1405/01/01", 1000000);
            D.InsertProjectPaymentsTerm(empty, "1405/06/01", 2500000);
            Assert.Equal(3500000, D.GetSumOfProjectPaymentsTerm(empty));

            // A row per file in register-number order: Paid, and Remaining = price - discount - Paid.
            DataRow[] files = D.GetMembers(s.Project).AsEnumerable().ToArray();
            // Rows follow numeric register order, "7" before "12". Ali's remaining is 100 x 50,000
            // - 1,000,000 - 2,000,000 = 2,000,000, and Mina's is the full 20,000,000 because
            // nothing of hers has passed.
            Assert.Equal(new[] { "7", "12" }, files.Select(r => r["RegisterNumbers"]));
            Assert.Equal(new object[] { 1L, 2L }, files.Select(r => r["RowNumber"]));
            Assert.Equal(new object[] { 0d, 2000000d }, files.Select(r => r["Paid"]));
            Assert.Equal(new object[] { 20000000d, 2000000d }, files.Select(r => r["Remaining"]));
            Assert.Equal("مینا کریمی", files[0]["Name"]);

            // A row per person; everyone shows in the whole list, files or not.
            D.InsertDocument(s.Ali, empty, "30", "", 0, 0, 0, 1000000);
            // Project 0 with ByPerson lists every person, including Reza with no files. A project
            // id limits the list to people with files in that project.
            DataRow[] people = D.GetMembers(0, "ByPerson").AsEnumerable().ToArray();
            Assert.Equal(3, people.Length);
            DataRow ali = people.Single(r => r.Field<int>("PersonID") == s.Ali);
            Assert.Equal(2L, ali["DocumentCount"]);
            Assert.Equal(3000000d, ali["Remaining"]);
            // RegisterNumbers joins the numbers with commas, so they are sorted before comparing.
            Assert.Equal(new[] { "12", "30" }, ali["RegisterNumbers"].ToString().Split(',').OrderBy(x => x));
            Assert.Equal(0L, people.Single(r => r.Field<int>("PersonID") == reza)["DocumentCount"]);
            Assert.Single(D.GetMembers(empty, "ByPerson").Rows);

            DataRow account = D.GetAssetOfAccounts().Rows[0];
            // The account's asset is its opening 1,000,000 plus the passed receipt less the passed
            // payment out, which is 2,500,000. The history has one row each, the received one
            // first.
            Assert.Equal(1000000d + 2000000 - 500000, account["TotalAsset"]);
            Assert.Equal(new[] { true, false }, D.Rpt_AccountHistory(s.Account).AsEnumerable().Select(r => r.Field<bool>("Type")));
        }

        [Fact]
        public void TransferMovesTheFileAndItsFuturePaymentsAndReturnUndoesIt()
        {
            Seed s = Fresh();
            int reza = D.InsertPerson("رضا", "احمدی", "", "", "", "", "09120000003", "", "", "", "", "", "", 1);
            string date = Globals.GetPDate(Today);

            Assert.True(D.TransferDocument(s.MinaFile.ToString(), s.Mina, reza, date, "فروش"));
            Assert.Equal(s.MinaFile, D.GetPersonDocuments(reza).Rows.Cast<DataRow>().Single().Field<int>("DocumentID"));
            Assert.Empty(D.GetPersonDocuments(s.Mina).Rows);
            DataRow t = D.GetDocumentTransfers(s.MinaFile).Rows.Cast<DataRow>().Single();
            Assert.Equal("مینا کریمی", t["FromPersonName"]);
            Assert.Equal("رضا احمدی", t["ToPersonName"]);
            Assert.Single(D.GetPersonTransfers(s.Mina).Rows);
            // Returns the owner of the file's single payment of the given kind.
            Func<long, int> owner = kind => D.GetDocumentPayments(s.MinaFile).AsEnumerable().Single(r => r.Field<short>("PaymentKindID") == kind).Field<int>("PersonID");
            Assert.Equal(reza, owner(2));       // the unpaid future payment goes with the file
            Assert.Equal(s.Mina, owner(1));     // what Mina paid stays hers

            Pay(s.Account, 0, 700000, "R9", true, s.Project, reza, s.MinaFile, true, Globals.PaymentKinds.Cash);
            // GetPersonPaymentForDocument counts Reza's own 700,000 on the file.
            Assert.Equal(700000, D.GetPersonPaymentForDocument(reza, s.MinaFile));

            // Return: the file and its future payments go back, and what Reza paid since the transfer is removed.
            Assert.True(D.ReturnFromTransfer(reza, s.Mina, s.MinaFile, date, t.Field<int>("TransferID")));
            Assert.Single(D.GetPersonDocuments(s.Mina).Rows);
            Assert.Empty(D.GetDocumentTransfers(s.MinaFile).Rows);
            Assert.Equal(new[] { "R2", "" }, D.GetDocumentPayments(s.MinaFile).AsEnumerable().Select(r => r["ReceiptNumber"].ToString()));
            Assert.Equal(s.Mina, owner(2));
        }

        [Fact]
        public void ScoreSumsReceivedPassedAmountsPerUnitTimesDaysTimesScorePerDay()
        {
            Seed s = Fresh();
            Pay(s.Account, -4, 1000000, "R5", true, s.Project, s.Mina, s.MinaFile, true, Globals.PaymentKinds.Cash);
            // Scores the seeded project at 1.5 per day for each unit of 1,000,000.
            DataRow[] rows = D.Rpt_DocumentScore(1.5f, 1000000, s.Project).AsEnumerable().ToArray();
            // Ali: 2,000,000 ten days ago = 2 x 10 x 1.5; Mina: only her cleared 1,000,000 four days ago.
            Assert.Equal(new[] { "12", "7" }, rows.Select(r => r.Field<string>("RegisterNumber")));
            // Mina's score is 1,000,000 / 1,000,000 x 4 days x 1.5 = 6, and her uncleared cheque
            // and unpaid future payment add nothing.
            Assert.Equal(30d, (double)rows[0]["Score"], 6);
            Assert.Equal(6d, (double)rows[1]["Score"], 6);
            Assert.Equal("علی رضایی", rows[0]["Name"]);
            Assert.Equal(100, rows[0]["Area"]);
            Assert.Equal(2000000d, rows[0]["Debt"]);
        }

        [Fact]
        public void DeletingWhatOthersUseIsRefusedWithAMessageAndAFileTakesItsPaymentsAlong()
        {
            Seed s = Fresh();
            // Deleting something that a file or payment uses returns false and shows one refusal
            // each, in this order.
            Assert.False(D.DeletePerson(s.Ali));
            Assert.False(D.DeleteProject(s.Project));
            Assert.False(D.DeleteAccount(s.Account));
            Assert.Equal(new[]
            {
                "این شخص دارای پرونده است و قابل حذف نیست",
                "این پروژه دارای پرونده است و قابل حذف نیست",
                "در این حساب پرداخت ثبت شده است و قابل حذف نیست"
            }, Dialogs.Shown);
            Assert.Equal(4, AllPayments().Rows.Count);
            // GetMaxDocumentID is the last file inserted.
            Assert.Equal(s.MinaFile, D.GetMaxDocumentID());

            // The transfer first gives the file a transfer history, which must not block its
            // deletion.
            Assert.True(D.TransferDocument(s.AliFile.ToString(), s.Ali, s.Mina, Globals.GetPDate(Today)));
            Assert.True(D.DeleteDocument(s.AliFile));
            // Deleting Ali's file removes its payments R1 and R4 and its transfer. The account and
            // Ali are then unused and can be deleted.
            Assert.Equal(2, AllPayments().Rows.Count);
            Assert.Empty(D.GetDocumentTransfers(s.AliFile).Rows);
            Assert.True(D.DeleteAccount(s.Account));
            Assert.True(D.DeletePerson(s.Ali));
        }
    }
}
