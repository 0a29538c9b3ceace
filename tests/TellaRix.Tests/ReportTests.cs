/*
 * Checks each report form against a freshly seeded database by reading what its ReportViewer was
 * given: the data source names, the column values of each source, the report parameters and the
 * rendered text. The constructor seeds the data and makes an MDI parent the program's main form.
 * Each test either builds a report itself or clicks a screen's handler that opens one, and finds
 * it among that parent's MDI children. Message texts the program shows are read from
 * Dialogs.Shown, and modal forms are answered through Dialogs.OnForm. Score settings written by
 * the tests are reloaded in Dispose, so the next test starts from the stored values.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using TellaRix.Reports;
using Xunit;

namespace TellaRix.Tests
{
    /// <summary>
    /// Each report as its screen builds it, opened as an MDI child, on a fresh database holding one
    /// project, one member's file (101) and a bank account whose payments the data layer entered:
    /// receipt 1001 cash 40,000,000 300 days ago and 1002 a cheque of 30,000,000 200 days ago (both
    /// passed, into the account), 1003 a cheque of 20,000,000 due 10 days ago and 1004 one of
    /// 10,000,000 due in 30 days (not passed), future payments of 5,000,000 due 5 days ago and
    /// 15,000,000 due in 20 days, 9001 25,000,000 paid out of the account 50 days ago and 9002 a
    /// cheque of 7,000,000 paid from the account and not passed.
    /// </summary>
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// Parent is the MDI container for every report; Reports&lt;T&gt; counts its children, so a
        /// report that never opened or that closed itself is not counted.
        /// </summary>
        private readonly Form Parent = new Form { IsMdiContainer = true };
        private readonly int Project;
        private readonly long Person;
        private readonly long File;
        private readonly int Account;

        /// <summary>
        /// The program's Settings class is reached through its static Default property on MyForm's
        /// assembly; the score tests write into this one instance and Dispose reloads it.
        /// </summary>
        private static readonly ApplicationSettingsBase Settings = (ApplicationSettingsBase)typeof(MyForm).Assembly
            .GetType("TellaRix.Properties.Settings").GetProperty("Default").GetValue(null);

        public ReportTests()
        {
            // Each test starts from an empty database, so the rows entered below, plus whatever a
            // test adds, are the only data the reports see.
            TestDb.Fresh();
            DataLayer d = DataLayer.Instance;
            Project = d.InsertProject("پروژه مهر");
            Person = d.InsertPerson("علی", "رضایی", "123", "0012345678", "حسن", "021555", "09121111111", "تهران", "021666", "میدان انقلاب", "1365/05/12", "تهران", "مرد", 1);
            File = d.InsertDocument(Person, Project, "101", "بلوک الف", 100, 10000000, 0, 0);
            Account = d.InsertAccount("1234-5678", "ملت", 5000000, "تعاونی", "1404/01/01");
            // Dates are set in days from today, so the cheque that is due (1003) and the one that
            // is not (1004) stay the same on any run day.
            Pay(-300, 40000000, "1001", true, true, Globals.PaymentKinds.Cash);
            Pay(-200, 30000000, "1002", true, true, Globals.PaymentKinds.Cheque);
            Pay(-10, 20000000, "1003", true, false, Globals.PaymentKinds.Cheque);
            Pay(30, 10000000, "1004", true, false, Globals.PaymentKinds.Cheque);
            Pay(-5, 5000000, "", true, false, Globals.PaymentKinds.FuturePayment);
            Pay(20, 15000000, "", true, false, Globals.PaymentKinds.FuturePayment);
            // 9001 and 9002 are not received, so Pay puts them on no person or file and enters
            // both against the account.
            Pay(-50, 25000000, "9001", false, true, Globals.PaymentKinds.Cash);
            Pay(-40, 7000000, "9002", false, false, Globals.PaymentKinds.Cheque);
            // Clears any messages left by the seeding, so each test's checks on Dialogs.Shown see
            // only its own.
            Dialogs.Shown.Clear();
            // Reports opened by a screen's handlers are looked up among Parent's MDI children, so
            // Parent is made the program's main MDI form; the task bar delegate is set to do
            // nothing.
            Globals.MainMDIForm = Parent;
            Globals.AddToTaskBarDelegate = b => { };
            Parent.Show();
        }

        public void Dispose()
        {
            // Drops any modal-form handler a test set, so it cannot answer dialogs in the next
            // test. Disposing Parent also disposes its MDI children, and Reload discards setting
            // values changed in memory.
            Dialogs.OnForm = null;
            Parent.Dispose();
            Settings.Reload();
        }

        #region helpers
        /// <summary>A payment as the payment dialog enters it: a member's receipt goes to the file, a payment out to none.</summary>
        private void Pay(int days, long amount, string receipt, bool received, bool passed, Globals.PaymentKinds kind)
        {
            // Only a received payment that has not passed gets account 0. For example, 1003
            // (received, not passed) gets 0, 1001 (passed) gets Account, and 9002 (not received)
            // also gets Account.
            bool intoAccount = passed || !received;
            DataLayer.Instance.InsertPayment(intoAccount ? Account : 0, Globals.GetPDate(DateTime.Today.AddDays(days)), DateTime.Today.AddDays(days), amount, receipt,
                received, Project, "", received ? Person : 0, received ? File : 0, passed, kind, false);
        }

        private static ReportViewer Viewer(Form report) { return Dialogs.Field<ReportViewer>(report, "reportViewer1"); }

        /// <summary>
        /// Single fails the test if the parameter is missing or appears twice.
        /// </summary>
        private static string Parameter(Form report, string name) { return Viewer(report).LocalReport.Parameters.Single(p => p.Name == name).Value; }

        /// <summary>One column of a report data source (a table or a view), as text.</summary>
        private static string[] Column(Form report, string source, string column)
        {
            object value = Viewer(report).LocalReport.DataSources.Single(s => s.Name == source).Value;
            // A DataTable is read through its DefaultView, so any sort or filter set on that view
            // applies. Values come back through ToString, so amounts compare as plain digits such
            // as 45000000.
            DataView view = value as DataView ?? ((DataTable)value).DefaultView;
            return view.Cast<DataRowView>().Select(r => r[column].ToString()).ToArray();
        }

        private T Show<T>(T report) where T : Form
        {
            // The report is made an MDI child of Parent before it is shown, so Reports<T> can find
            // it.
            report.MdiParent = Parent;
            report.Show();
            return report;
        }

        private Form[] Reports<T>() { return Parent.MdiChildren.Where(f => f is T).ToArray(); }

        /// <summary>
        /// Today's date in the same GetPDate format that the reports use for their date parameters.
        /// </summary>
        private static string Today { get { return Globals.GetPDate(DateTime.Now); } }
        #endregion

        [Fact]
        public void MemberPaymentReportSplitsPassedUnpassedChequesAndFuturePayments()
        {
            // 1005 is a future payment entered as passed, so it is listed with the passed receipts
            // in MemberPayment and not among the unpassed future payments.
            Pay(-1, 2000000, "1005", true, true, Globals.PaymentKinds.FuturePayment);   // a future payment that has passed
            DataTable payments = DataLayer.Instance.Rpt_DocumentPayment(File);
            RPT_MemberPaymentForm report = Show(new RPT_MemberPaymentForm(payments, "علی رضایی", "101", Project, "100", "10000000", "0", "0"));

            Assert.Equal(new[] { "MemberPayment", "NotPassedCheques", "NotPassedFuturePayments" }, Viewer(report).LocalReport.DataSources.Select(s => s.Name));
            Assert.Equal(new[] { "1001", "1002", "1005" }, Column(report, "MemberPayment", "ReceiptNumber"));
            // Both unpassed cheques are listed, whether due or not; 9002 belongs to no file, so it
            // is absent.
            Assert.Equal(new[] { "1003", "1004" }, Column(report, "NotPassedCheques", "ReceiptNumber"));
            // Unpassed future payments have empty receipt numbers, so they are told apart by
            // amount.
            Assert.Equal(new[] { "5000000", "15000000" }, Column(report, "NotPassedFuturePayments", "Amount"));
            Assert.Equal("پروژه مهر", Parameter(report, "ProjectName"));
            Assert.Equal(Today, Parameter(report, "Date"));
            // The rendered text holds 1003, which shows that the second data source reaches the
            // printed report as well as the bound data.
            Assert.Contains("1003", Viewer(report).ReportText);
        }

        [Fact]
        public void AccountHistoryRunsTheBalanceFromTheStartAssetOverPassedPayments()
        {
            // Only one account exists, so the first row is Account's row.
            DataRow account = DataLayer.Instance.GetAccounts().Rows[0];
            RPT_AccountHistoryForm report = Show(new RPT_AccountHistoryForm(Account, account));

            Assert.Equal(new[] { "1001", "1002", "9001" }, Column(report, "AccountHistoryDS", "ReceiptNumber"));
            // Worked balance: the start asset 5,000,000 plus 1001 gives 45,000,000, plus 1002
            // gives 75,000,000, and 9001 paid out gives 50,000,000. 9002 has not passed and the
            // unpassed cheques carry account 0, so none of them appear.
            Assert.Equal(new[] { "45000000", "75000000", "50000000" }, Column(report, "AccountHistoryDS", "Remaining"));
            // Stock is the final balance formatted with group separators, while StartAsset is
            // passed as the raw number.
            Assert.Equal("50,000,000", Parameter(report, "Stock"));
            Assert.Equal("5000000", Parameter(report, "StartAsset"));
            Assert.Contains("Stock: 50,000,000", Viewer(report).ReportText);
        }

        /// <summary>The score report as the members screen opens it: built in the constructor, shown unless it closed itself.</summary>
        private RPT_ScoreForm Score()
        {
            // The score form does its work in its constructor and can dispose itself, as it does
            // after a refused answer. Calling Show on a disposed form throws, so the form is shown
            // only while it is still alive.
            RPT_ScoreForm report = new RPT_ScoreForm(Project, "پروژه مهر");
            if (!report.IsDisposed)
                Show(report);
            return report;
        }

        [Fact]
        public void ScoreReportUsesTheGroupingsReportAndScoresPassedReceiptsBySettings()
        {
            // With asking turned off, the form uses the stored ScorePerDay and ScoreUnit without
            // opening any dialog.
            Settings["AskForScoreDetail"] = false;
            Settings["ScorePerDay"] = 1f;
            // Set as float and long, the same types this file reads back from these settings.
            Settings["ScoreUnit"] = 1000000L;
            foreach (string grouping in new[] { "None", "Area", "Debt" })
            {
                Settings["ScoreGrouping"] = grouping;
                RPT_ScoreForm report = Score();

                // Each grouping value selects its own embedded .rdlc report by name, while the
                // scored data stays the same.
                Assert.Equal("TellaRix.Reports.ScoreReports." + grouping + "GroupScore.rdlc", Viewer(report).LocalReport.ReportEmbeddedResource);
                // 40 units x 300 days + 30 units x 200 days; the unpassed cheques and future payments score nothing.
                Assert.Equal(new[] { "18000" }, Column(report, "ScoreDS", "Score"));
                Assert.Equal("پروژه مهر", Parameter(report, "ProjectName"));
            }
        }

        [Fact]
        public void ScoreReportAsksItsNumbersAndRefusesAZero()
        {
            Settings["AskForScoreDetail"] = true;
            // Answers are dequeued one per dialog: 2 and 500000 for the first report, then 0 for
            // the second report, which refuses it.
            Queue<string> answers = new Queue<string>(new[] { "2", "500000", "0", "1000000" });
            List<string> questions = new List<string>();
            // Each modal form is expected to hold exactly one Label and one TextBox; the question
            // text is recorded, the next answer is typed in, and the form is closed with OK.
            Dialogs.OnForm = f =>
            {
                questions.Add(f.Controls.OfType<Label>().Single().Text);
                f.Controls.OfType<TextBox>().Single().Text = answers.Dequeue();
                f.DialogResult = DialogResult.OK;
            };

            RPT_ScoreForm report = Score();
            Assert.Equal(new[] { "امتیاز هر روز", "واحد امتیازدهی" }, questions);
            // 80 units x 300 days x 2 + 60 units x 200 days x 2
            Assert.Equal(new[] { "72000" }, Column(report, "ScoreDS", "Score"));
            // The answers are saved into the settings.
            Assert.Equal(2f, Settings["ScorePerDay"]);
            Assert.Equal(500000L, Settings["ScoreUnit"]);

            RPT_ScoreForm refused = Score();
            // A zero answer shows the error message and the form disposes itself, so Score never
            // shows it.
            Assert.True(refused.IsDisposed);
            Assert.Contains("عدد وارد شده صحیح نمی باشد", Dialogs.Shown);
            // Only the first score report is among Parent's children.
            Assert.Single(Reports<RPT_ScoreForm>());
        }

        [Fact]
        public void PrintSheetShowsTheMembersValuesWithTheBirthYear()
        {
            // The sheet's inputs are taken from the stored person row, the same values the caller
            // passes.
            DataRow p = DataLayer.Instance.GetPersonByID(Person);
            Func<string, string> v = c => p[c].ToString();
            // Payed is this person's total on the file: 40,000,000 + 30,000,000 = 70,000,000 from
            // the passed receipts. The unpassed cheques and the future payments are not counted.
            RPT_PrintSheetForm report = Show(new RPT_PrintSheetForm(v("FName"), v("LName"), v("NCode"), v("FatherName"), v("BirthDate"), v("CertNumber"),
                DataLayer.Instance.GetPersonPaymentForDocument(Person, File).ToString("#,##0"), "", "", v("Address"), v("Phone"), "101", v("Send"), v("Mobile"), v("Gender")));

            // Only the year part of the stored birth date is kept.
            Assert.Equal("1365", Parameter(report, "BirthDate"));
            Assert.Equal("70,000,000", Parameter(report, "Payed"));
            // The national code is passed as text, so its leading zeros survive.
            Assert.Equal("0012345678", Parameter(report, "NationalCode"));
            Assert.Empty(Viewer(report).LocalReport.DataSources);
            Assert.Contains("FName: علی", Viewer(report).ReportText);
        }

        private ChequeReceiptForm Cheques()
        {
            return Show(new ChequeReceiptForm());
        }

        [Fact]
        public void ChequeReceiptPrintReportsTheShownPaymentsWithTheirTitleAndRange()
        {
            ChequeReceiptForm screen = Cheques();
            // 1004 also contains "100" but is dated 30 days ahead, after the end date of today, so
            // only 1001 to 1003 are shown and printed.
            Dialogs.Field<TextBox>(screen, "SearchTxt").Text = "100";
            Dialogs.Click(screen, "PrintCmd_Click");

            Form report = Reports<RPT_PaymentForm>().Single();
            Assert.Equal(new[] { "1001", "1002", "1003" }, Column(report, "PaymentDS", "ReceiptNumber"));
            Assert.Equal("گزارش از انواع پرداختی های اعضا", Parameter(report, "Title"));
            // The start date parameter copies whatever the screen's start date box holds.
            Assert.Equal(Dialogs.Field<MaskedTextBox>(screen, "StartDateTxt").Text, Parameter(report, "StartDate"));
            Assert.Equal(Today, Parameter(report, "EndDate"));
            Assert.Equal(Today, Parameter(report, "Date"));
            Assert.Contains("1002", Viewer(report).ReportText);

            Dialogs.Field<TextBox>(screen, "SearchTxt").Text = "";
            // Cheques in range, listed oldest first here: 1002 (200 days ago), 9002 (40 days ago)
            // and 1003 (10 days ago). 1004 lies after today's end date.
            Dialogs.Field<RadioButton>(screen, "ChequeRadioCmd").Checked = true;
            // Print reports the grid as it stands, so the screen is refreshed before printing.
            Dialogs.Click(screen, "RefreshCmd_Click");
            Dialogs.Click(screen, "PrintCmd_Click");
            report = Reports<RPT_PaymentForm>().Last();
            Assert.Equal(new[] { "1002", "9002", "1003" }, Column(report, "PaymentDS", "ReceiptNumber"));
            Assert.Equal("گزارش از چک های اعضا", Parameter(report, "Title"));

            // With a range that matches no payments, Print shows a message instead of opening a
            // report, so the count stays at two.
            Dialogs.Field<MaskedTextBox>(screen, "StartDateTxt").Text = "1390/01/01";
            Dialogs.Field<MaskedTextBox>(screen, "EndDateTxt").Text = "1390/12/29";
            Dialogs.Click(screen, "RefreshCmd_Click");
            Dialogs.Click(screen, "PrintCmd_Click");
            Assert.Contains("گزارش نتیجه اي براي نمایش ندارد", Dialogs.Shown);
            Assert.Equal(2, Reports<RPT_PaymentForm>().Length);
        }

        [Fact]
        public void ChequeReceiptReportItemsShowDueAndComingPaymentsByPrivilege()
        {
            ChequeReceiptForm screen = Cheques();
            // Clicks a report handler on the screen and returns the newest payment report among
            // Parent's children.
            Func<string, Form> open = handler =>
            {
                Dialogs.Click(screen, handler);
                return Reports<RPT_PaymentForm>().Last();
            };

            Form report = open("NotPassedChequesCmd_Click");
            // Only cheques already due and unpassed: 1004 falls due in 30 days, so it is excluded.
            Assert.Equal(new[] { "1003" }, Column(report, "PaymentDS", "ReceiptNumber"));
            Assert.Equal("گزارش چک های سررسيد شده و پاس نشده", Parameter(report, "Title"));
            // These fixed reports leave the start date parameter empty.
            Assert.Equal("", Parameter(report, "StartDate"));
            report = open("NotPassedFuturePaymentsCmd_Click");
            // Only the future payment due 5 days ago is listed; the one due in 20 days is not yet
            // due.
            Assert.Equal(new[] { "5000000" }, Column(report, "PaymentDS", "Amount"));
            report = open("ChequeAndFuturePaymentCmd_Click");
            // Coming payments, nearest first: the future payment due in 20 days, then cheque 1004
            // due in 30 days.
            Assert.Equal(new[] { "15000000", "10000000" }, Column(report, "PaymentDS", "Amount"));
            Assert.Equal("گزارش واريزی های آتی و چک های آينده", Parameter(report, "Title"));

            // A user whose role holds only the unpassed cheques report.
            int role = DataLayer.Instance.InsertRole("گزارشگر");
            // The new role is granted the unpassed cheques report's stored procedure and nothing
            // else.
            DataLayer.Instance.InsertRoleAccess(role, Globals.StoredProcedures.RPT_NotPassedCheques.ToString(), false);
            Globals.UserID = DataLayer.Instance.InsertUser("حسین", "احمدی", "report", "1", role);
            Globals.UserCount = 1;
            Dialogs.Shown.Clear();
            open("NotPassedChequesCmd_Click");
            // The permitted report opens: the three reports above plus this one make four.
            Assert.Equal(4, Reports<RPT_PaymentForm>().Length);
            open("NotPassedFuturePaymentsCmd_Click");
            // The refused report opens nothing and shows only the no-access message, the single
            // entry since Shown was cleared.
            Assert.Equal(4, Reports<RPT_PaymentForm>().Length);
            Assert.Equal(new[] { "شما به این قسمت دسترسی ندارید" }, Dialogs.Shown);
        }

        [Fact]
        public void ReceiptSearchShowsTheFoundReceiptOrSaysWhy()
        {
            // The dialog is never shown; its search handler is called directly.
            AEMemberPaymentForm dialog = new AEMemberPaymentForm(File, Project, Person);
            // The read-only boxes of the dialog the search shows, by column (the dialog is disposed once closed).
            Func<string, Dictionary<string, string>> search = number =>
            {
                Dictionary<string, string> shown = null;
                // Records the read-only text boxes of a ViewReceipt's panel2 by control name; for
                // any other form shown, the result is null.
                Dialogs.OnForm = f => shown = f is ViewReceipt ? Dialogs.Field<Panel>(f, "panel2").Controls.OfType<TextBox>().Where(t => t.ReadOnly).ToDictionary(t => t.Name, t => t.Text) : null;
                Dialogs.Field<MyTextBox>(dialog, "ReceiptNumberTxt").Text = number;
                Dialogs.Click(dialog, "ReceiptSearchCmd_Click");
                return shown;
            };

            Dictionary<string, string> receipt = search("1002");
            Assert.Equal("علی رضایی", receipt["Name"]);
            Assert.Equal("101", receipt["RegisterNumber"]);
            Assert.Equal("پروژه مهر", receipt["ProjectName"]);
            // The amount is formatted with group separators, and the date is the receipt's date in
            // GetPDate format.
            Assert.Equal("30,000,000", receipt["Amount"]);
            Assert.Equal(Globals.GetPDate(DateTime.Today.AddDays(-200)), receipt["Date"]);
            Assert.Equal("1002", receipt["ReceiptNumber"]);
            Assert.Equal("ملت", receipt["BankName"]);
            Assert.Equal("1234-5678", receipt["AccountNo"]);
            Assert.Equal("چک", receipt["PaymentKindName"]);
            Assert.Equal("دریافت", receipt["Type"]);

            // An unknown number and an empty number both show no receipt, and each shows its own
            // message, in this order.
            Assert.Null(search("5555"));
            Assert.Null(search(""));
            Assert.Equal(new[] { "رسید مورد نظر یافت نشد", "لطفا شماره رسید را وارد کنید" }, Dialogs.Shown);
        }
    }
}
