/*
 * Exercises the administration screens through their private click handlers, each test on a fresh
 * database from TestDb.Fresh. The screens covered are projects, payment terms, accounts, users,
 * roles and rights, settings, and the permission checks. Open gives each screen a shown MDI
 * parent, and Close tears that parent down and logs out. The handler in Dialogs.OnForm receives
 * every form a screen opens, and Dialogs.Shown collects the message texts, whose last entry the
 * tests compare. Ok fills named fields and presses a dialog's save handler; the tests then read
 * the grids or DataLayer to check the result. All of this goes through static Globals state, which
 * each test restores in finally.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace TellaRix.Tests
{
    /// <summary>Projects, payment terms, accounts, users, roles, settings and the rights, through their screens.</summary>
    public class AdminTests
    {
        /// <summary>
        /// D holds DataLayer.Instance, which the tests call directly to seed data and to read back
        /// what the screens saved.
        /// </summary>
        private static readonly DataLayer D = DataLayer.Instance;
        /// <summary>
        /// These must match the screens' texts character for character, since asserts compare them
        /// with entries of Dialogs.Shown.
        /// </summary>
        private const string Done = "عملیات با موفقیت انجام شد";
        private const string Incomplete = "لطفا فیلدها را کامل کنید";
        private const string Denied = "شما به این قسمت دسترسی ندارید";
        private const string NotANumber = "عدد وارد شده صحیح نمی باشد";

        /// <summary>Shows a list screen as an MDI child, as MainForm does; the dialogs its buttons open go to the returned list.</summary>
        private static List<Form> Open(MyForm screen)
        {
            // A new container each call; it is shown so that MDI children can be shown in it.
            Globals.MainMDIForm = new Form { IsMdiContainer = true };
            // Set to do nothing, so screens that add themselves to the task bar find a delegate to
            // call.
            Globals.AddToTaskBarDelegate = b => { };
            Globals.MainMDIForm.Show();
            screen.MdiParent = Globals.MainMDIForm;
            screen.Show();
            List<Form> opened = new List<Form>();
            // This replaces any earlier OnForm handler; tests that need other behaviour reassign
            // it after Open.
            Dialogs.OnForm = f => opened.Add(f);
            return opened;
        }

        /// <summary>
        /// Closes every MDI child, disposes the container and zeroes UserCount and UserID, so the
        /// next test starts logged out with no parent. MainMDIForm must be set, so Open has to run
        /// first.
        /// </summary>
        private static void Close()
        {
            foreach (Form f in Globals.MainMDIForm.MdiChildren) f.Close();
            Globals.MainMDIForm.Dispose();
            Globals.MainMDIForm = null;
            Globals.UserCount = 0;
            Globals.UserID = 0;
        }

        private static void Select(DataGridView grid, int row)
        {
            // Clearing first leaves exactly one selected row, the one the edit and delete handlers
            // then read.
            grid.ClearSelection();
            grid.Rows[row].Selected = true;
        }

        private static string[] Column(DataGridView grid, string name)
        {
            // Cell values in display order, so they reflect any search filter; a null cell value
            // would throw at ToString.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[name].Value.ToString()).ToArray();
        }

        /// <summary>Fills a dialog's fields and presses its OK button.</summary>
        private static void Ok(Form dialog, params (string Field, string Text)[] fields)
        {
            // Fields a call does not name keep their text. A second Ok on the same dialog
            // therefore changes only the fields it lists.
            foreach (var f in fields)
                Dialogs.Field<Control>(dialog, f.Field).Text = f.Text;
            // SettingForm saves through SaveCmd_Click; every other dialog here uses OkCmd_Click.
            Dialogs.Click(dialog, dialog is SettingForm ? "SaveCmd_Click" : "OkCmd_Click");
        }

        [Fact]
        public void ProjectsAreListedSearchedAddedRenamedAndDeleted()
        {
            TestDb.Fresh();
            ProjectForm screen = new ProjectForm();
            List<Form> opened = Open(screen);
            // Counts calls of the static RefreshProjectDelegate; each successful project save
            // should make exactly one.
            int membersReloads = 0;
            Globals.RefreshProject members = () => membersReloads++;
            Globals.RefreshProjectDelegate += members;
            try
            {
                DataGridView grid = Dialogs.Field<DataGridView>(screen, "ProjectGrid");
                // A dialog that disposes itself while shown gives the screens back.
                Dialogs.OnForm = f => { opened.Add(f); Dialogs.Click(f, "CloseCmd_Click"); };
                // NewProjectCmd opens one AEProjectForm, and once it closes the MDI parent is
                // enabled again.
                Dialogs.Click(screen, "NewProjectCmd_Click");
                Assert.IsType<AEProjectForm>(opened.Single());
                Assert.True(Globals.MainMDIForm.Enabled);
                // Back to only recording forms, so later dialogs stay open for inspection.
                Dialogs.OnForm = f => opened.Add(f);

                // The test builds its own dialogs; saving in them still reloads the screen's grid.
                AEProjectForm add = new AEProjectForm();
                // An empty name is refused with the incomplete message, and the dialog is not
                // disposed.
                Ok(add, ("ProjectNameTxt", ""));
                Assert.Equal(Incomplete, Dialogs.Shown.Last());
                Assert.False(add.IsDisposed);
                Ok(add, ("ProjectNameTxt", "سهند"));
                Assert.True(add.IsDisposed);
                Ok(new AEProjectForm(), ("ProjectNameTxt", "البرز"));
                Assert.Equal(new[] { "سهند", "البرز" }, Column(grid, "ProjectName"));
                // Two saves, two reloads; the refused empty name did not count.
                Assert.Equal(2, membersReloads);

                // Setting Text filters the grid at once; "البر" matches only "البرز".
                Dialogs.Field<TextBox>(screen, "SearchTxt").Text = "البر";
                Assert.Equal(new[] { "البرز" }, Column(grid, "ProjectName"));
                // The search is cleared so that row indices refer to the full list again.
                Dialogs.Field<TextBox>(screen, "SearchTxt").Text = "";

                Select(grid, 1);
                Dialogs.Click(screen, "EditProjectCmd_Click");
                Assert.IsType<AEProjectForm>(opened[1]);
                // The edit dialog is built from the row bound to the second grid line and must
                // show its current name.
                AEProjectForm edit = new AEProjectForm(((DataRowView)grid.Rows[1].DataBoundItem).Row);
                Assert.Equal("البرز", Dialogs.Field<TextBox>(edit, "ProjectNameTxt").Text);
                Ok(edit, ("ProjectNameTxt", "دماوند"));
                Assert.Equal(new[] { "سهند", "دماوند" }, Column(grid, "ProjectName"));

                Select(grid, 0);
                Dialogs.Click(screen, "DeleteProjectCmd_Click");
                Assert.Equal(new[] { "دماوند" }, Column(grid, "ProjectName"));
                // Deleting row 0 removes "سهند" both from the grid and from GetProjects(false).
                Assert.Equal(new[] { "دماوند" }, D.GetProjects(false).AsEnumerable().Select(r => r.Field<string>("ProjectName")));

                // The close button closes the screen as any other route does.
                int closing = 0;
                screen.FormClosing += (s, e) => closing++;
                Dialogs.Click(screen, "CloseCmd_Click");
                // FormClosing fires exactly once, and the screen ends disposed.
                Assert.Equal(1, closing);
                Assert.True(screen.IsDisposed);
            }
            finally
            {
                // The delegate is static, so the counter is removed before later tests run.
                Globals.RefreshProjectDelegate -= members;
                Close();
            }
        }

        [Fact]
        public void ProjectPaymentTermsAreAddedEditedAndDeleted()
        {
            TestDb.Fresh();
            int project = D.InsertProject("سهند");
            ProjectForm screen = new ProjectForm();
            List<Form> opened = Open(screen);
            // Declared outside try so that finally can dispose it; it is no MDI child, so Close
            // would not close it.
            ProjectPaymentsTermForm terms = null;
            try
            {
                DataGridView projects = Dialogs.Field<DataGridView>(screen, "ProjectGrid");
                Select(projects, 0);
                Dialogs.Click(screen, "ProjectPaymentsTermCmd_Click");
                Assert.IsType<ProjectPaymentsTermForm>(opened.Single());

                // The captured form is only checked for its type; the test works on its own
                // instance built from the same project row.
                terms = new ProjectPaymentsTermForm(((DataRowView)projects.Rows[0].DataBoundItem).Row);
                terms.Show();
                DataGridView grid = Dialogs.Field<DataGridView>(terms, "TermGrid");
                // A new project starts with no terms.
                Assert.Empty(grid.Rows);
                Dialogs.Click(terms, "NewTermCmd_Click");
                Assert.IsType<AEProjectPaymentsTerm>(opened[1]);

                AEProjectPaymentsTerm add = new AEProjectPaymentsTerm(project);
                // The amount is refused while empty. The date stays filled, so the next Ok only
                // adds the amount, giving 1403/01/15 with 5000000.
                Ok(add, ("AmountTxt", ""), ("DateTxt", "1403/01/15"));
                Assert.Equal(Incomplete, Dialogs.Shown.Last());
                Ok(add, ("AmountTxt", "5000000"));
                Ok(new AEProjectPaymentsTerm(project), ("AmountTxt", "7000000"), ("DateTxt", "1403/06/01"));
                Assert.Equal(new[] { "1403/01/15", "1403/06/01" }, Column(grid, "PaymentDate"));
                Assert.Equal(new[] { "5000000", "7000000" }, Column(grid, "Amount"));

                Select(grid, 1);
                Dialogs.Click(terms, "EditTermCmd_Click");
                Assert.IsType<AEProjectPaymentsTerm>(opened[2]);
                AEProjectPaymentsTerm edit = new AEProjectPaymentsTerm(((DataRowView)grid.Rows[1].DataBoundItem).Row);
                Assert.Equal("1403/06/01", Dialogs.Field<MaskedTextBox>(edit, "DateTxt").Text);
                Ok(edit, ("AmountTxt", "8000000"));
                Assert.Equal(new[] { "5000000", "8000000" }, Column(grid, "Amount"));
                // 5000000 plus the edited 8000000 gives 13000000; the replaced 7000000 no longer
                // counts.
                Assert.Equal(13000000, D.GetSumOfProjectPaymentsTerm(project));

                Select(grid, 0);
                Dialogs.Click(terms, "DeleteTermCmd_Click");
                // Deleting the first term leaves only the edited one.
                Assert.Equal(new[] { "8000000" }, Column(grid, "Amount"));
            }
            finally
            {
                terms?.Dispose();
                Close();
            }
        }

        [Fact]
        public void AccountsAreAddedEditedDeletedAndShowTheirHistory()
        {
            TestDb.Fresh();
            AccountForm screen = new AccountForm();
            List<Form> opened = Open(screen);
            try
            {
                DataGridView grid = Dialogs.Field<DataGridView>(screen, "AccountGrid");
                Dialogs.Click(screen, "NewAccountCmd_Click");
                Assert.IsType<AEAccountForm>(opened.Single());

                AEAccountForm add = new AEAccountForm();
                // An empty start asset is refused before anything is saved.
                Ok(add, ("AccountNoTxt", "111-222"), ("BankDDL", "ملت"), ("StartAssetTxt", ""));
                Assert.Equal(Incomplete, Dialogs.Shown.Last());
                // A twenty-digit amount is refused as not a number, and the dialog stays open for
                // correction.
                Ok(add, ("StartAssetTxt", "99999999999999999999"));
                Assert.Equal(NotANumber, Dialogs.Shown.Last());
                Assert.False(add.IsDisposed);
                // The second account below gives no owner name, which shows that field is
                // optional.
                Ok(add, ("StartAssetTxt", "1000000"), ("OwnerNameTxt", "تعاونی"));
                Ok(new AEAccountForm(), ("AccountNoTxt", "333-444"), ("BankDDL", "ملی"), ("StartAssetTxt", "250000"));
                Assert.Equal(new[] { "111-222", "333-444" }, Column(grid, "AccountNo"));

                // "ملی" appears only as a bank name, so the search also covers the bank column.
                Dialogs.Field<TextBox>(screen, "SearchTxt").Text = "ملی";
                Assert.Equal(new[] { "333-444" }, Column(grid, "AccountNo"));
                Dialogs.Field<TextBox>(screen, "SearchTxt").Text = "";

                Select(grid, 1);
                Dialogs.Click(screen, "EditAccountCmd_Click");
                Assert.IsType<AEAccountForm>(opened[1]);
                AEAccountForm edit = new AEAccountForm(((DataRowView)grid.Rows[1].DataBoundItem).Row);
                // The edit dialog preselects the account's bank.
                Assert.Equal("ملی", Dialogs.Field<ComboBox>(edit, "BankDDL").Text);
                Ok(edit, ("OwnerNameTxt", "صندوق"), ("StartAssetTxt", "300000"));
                Assert.Equal("صندوق", grid.Rows[1].Cells["OwnerName"].Value);

                // A received payment into the first account: its asset and its history report.
                int account = Convert.ToInt32(grid.Rows[0].Cells["AccountID"].Value);
                // 400000 is paid into the first account.
                D.InsertPayment(account, "1403/02/01", new DateTime(2024, 4, 20), 400000, "R1", true, D.InsertProject("سهند"), "", 0, 0, true, Globals.PaymentKinds.Cash, false);
                // Called directly to reload the grid; it is set by the open account screen and
                // would throw if it were null.
                Globals.RefreshPaymentDelegate();
                // 1000000 start asset + 400000 received = 1400000.
                Assert.Equal("1400000", grid.Rows[0].Cells["TotalAsset"].Value.ToString());
                Select(grid, 0);
                Dialogs.Click(screen, "AccountHistoryCmd_Click");
                // The history report opens as an MDI child, not through OnForm, so it is looked up
                // among the children.
                RPT_AccountHistoryForm history = Globals.MainMDIForm.MdiChildren.OfType<RPT_AccountHistoryForm>().Single();
                LocalReport report = Dialogs.Field<ReportViewer>(history, "reportViewer1").LocalReport;
                Assert.Equal("111-222", report.Parameters.Single(p => p.Name == "AccountNo").Value);
                // The report gets the total as formatted text with thousands separators.
                Assert.Equal("1,400,000", report.Parameters.Single(p => p.Name == "Stock").Value);

                Select(grid, 1);
                // The second account is removed, leaving "111-222".
                Dialogs.Click(screen, "DeleteAccountCmd_Click");
                Assert.Equal(new[] { "111-222" }, Column(grid, "AccountNo"));
            }
            finally { Close(); }
        }

        [Fact]
        public void UsersAreListedSearchedAddedEditedAndDeletedButNotTheOneLoggedIn()
        {
            TestDb.Fresh();
            // Roles are inserted in this order, which is also the order the role combo lists them.
            int admin = D.InsertRole("مدیر");
            int clerk = D.InsertRole("کارمند");
            UserForm screen = new UserForm();
            List<Form> opened = Open(screen);
            try
            {
                DataGridView grid = Dialogs.Field<DataGridView>(screen, "UserGrid");
                Dialogs.Click(screen, "NewUserCmd_Click");
                Assert.IsType<AEUserForm>(opened.Single());

                AEUserForm add = new AEUserForm();
                Assert.Equal(new[] { "مدیر", "کارمند" }, Dialogs.Field<ComboBox>(add, "RoleDDL").Items.Cast<object>().Select(i => i.ToString()));
                // An empty password is refused.
                Ok(add, ("FNameTxt", "علی"), ("LNameTxt", "رضایی"), ("UserNameTxt", "ali"), ("PasswordTxt", ""));
                Assert.Equal(Incomplete, Dialogs.Shown.Last());
                // This user keeps the combo's default first role, "مدیر", as the RoleName column
                // then shows.
                Ok(add, ("PasswordTxt", "secret"));
                AEUserForm second = new AEUserForm();
                Dialogs.Field<ComboBox>(second, "RoleDDL").SelectedIndex = 1;
                Ok(second, ("FNameTxt", "مینا"), ("LNameTxt", "کریمی"), ("UserNameTxt", "mina"), ("PasswordTxt", "pw"));
                Assert.Equal(new[] { "مدیر", "کارمند" }, Column(grid, "RoleName"));

                // "کریم" matches only mina's last name.
                Dialogs.Field<TextBox>(screen, "SearchTxt").Text = "کریم";
                Assert.Equal(new[] { "mina" }, Column(grid, "UserName"));
                // Characters with a special meaning in a filter pattern must give an empty grid
                // rather than an error.
                Dialogs.Field<TextBox>(screen, "SearchTxt").Text = "a*[b";
                Assert.Empty(grid.Rows);
                Dialogs.Field<TextBox>(screen, "SearchTxt").Text = "";

                Select(grid, 1);
                // The handler's name is spelled this way on the screen.
                Dialogs.Click(screen, "EditaccountCmd_Click");
                Assert.IsType<AEUserForm>(opened[1]);
                AEUserForm edit = new AEUserForm(((DataRowView)grid.Rows[1].DataBoundItem).Row);
                // The edit dialog preselects mina's role by its RoleID.
                Assert.Equal(clerk, ((Globals.ComboboxItem)Dialogs.Field<ComboBox>(edit, "RoleDDL").SelectedItem).Value1);
                Dialogs.Field<ComboBox>(edit, "RoleDDL").SelectedIndex = 0;
                Ok(edit, ("PasswordTxt", "new"));
                // The new password works; Login returns mina's id, 2.
                Assert.Equal(2, D.Login("mina", "new"));
                Assert.Equal(new[] { "مدیر", "مدیر" }, Column(grid, "RoleName"));

                // Logging in as ali sets UserID, which the delete handler compares with the
                // selected row.
                Globals.UserID = D.Login("ali", "secret");
                Dialogs.Shown.Clear();
                Select(grid, 0);
                // Deleting the logged-in user is refused with its own message, and ali stays.
                Dialogs.Click(screen, "DeleteUserCmd_Click");
                Assert.Equal("شما با این کاربر وارد شده اید و نمیتوانید آن را حذف کنید", Dialogs.Shown.Last());
                Select(grid, 1);
                // Deleting another user succeeds.
                Dialogs.Click(screen, "DeleteUserCmd_Click");
                Assert.Equal(new[] { "ali" }, Column(grid, "UserName"));
            }
            finally { Close(); }
        }

        [Fact]
        public void RolesAreAddedWithRightsEditedSearchedAndDeleted()
        {
            TestDb.Fresh();
            RoleForm screen = new RoleForm();
            List<Form> opened = Open(screen);
            try
            {
                ListView list = Dialogs.Field<ListView>(screen, "RoleListView");
                Dialogs.Click(screen, "NewRoleCmd_Click");
                Assert.IsType<AERoleForm>(opened.Single());

                // GetAccounts (6) and GetAssetOfAccounts (12) are shown with the same name; each keeps its own check.
                AERoleForm add = new AERoleForm();
                CheckedListBox rights = Dialogs.Field<CheckedListBox>(add, "RightsList");
                // There is one checkbox per stored procedure name, and a box's index is that
                // procedure's number.
                Assert.Equal(Globals.StoredProcedureNames.Length, rights.Items.Count);
                // Indices 6, 12 and 32 stand for GetAccounts, GetAssetOfAccounts and GetProjects.
                foreach (int i in new[] { 6, 12, 32 }) rights.SetItemChecked(i, true);
                Ok(add, ("RoleNameTxt", ""));
                Assert.Equal(Incomplete, Dialogs.Shown.Last());
                Ok(add, ("RoleNameTxt", "حسابدار"));
                // After Fresh the roles table was empty, so its first row is the role just saved.
                int role = D.GetRoles().Rows[0].Field<int>("RoleID");
                Assert.Equal(new[] { "GetAccounts", "GetAssetOfAccounts", "GetProjects" }, Rights(role));
                Ok(new AERoleForm(), ("RoleNameTxt", "مدیر"));
                // Two roles are listed.
                Assert.Equal(2, list.Items.Count);

                // The search narrows the list, and a reload (here after a new role) keeps it narrowed.
                Dialogs.Field<TextBox>(screen, "SearchTxt").Text = "حساب";
                Assert.Equal(new[] { "حسابدار" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Ok(new AERoleForm(), ("RoleNameTxt", "انباردار"));
                // "انباردار" does not contain "حساب", so the reload after adding it keeps it
                // hidden.
                Assert.Equal(new[] { "حسابدار" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));

                list.Items[0].Selected = true;
                Dialogs.Click(screen, "EditRoleCmd_Click");
                Assert.IsType<AERoleForm>(opened[1]);
                AERoleForm edit = new AERoleForm(D.GetRoles().Rows[0]);
                rights = Dialogs.Field<CheckedListBox>(edit, "RightsList");
                // The edit dialog rechecks the saved rights by index.
                Assert.Equal(new[] { 6, 12, 32 }, rights.CheckedIndices.Cast<int>());
                // Index 12 is unchecked and 29, InsertProject, is checked.
                rights.SetItemChecked(12, false);
                rights.SetItemChecked(29, true);
                Dialogs.Shown.Clear();
                Ok(edit, ("RoleNameTxt", "حسابدار ارشد"));
                // A successful edit shows exactly one message, the success text.
                Assert.Equal(new[] { Done }, Dialogs.Shown);
                Assert.Equal(new[] { "GetAccounts", "GetProjects", "InsertProject" }, Rights(role));
                // The new name still contains the search text, so the role stays listed.
                Assert.Equal(new[] { "حسابدار ارشد" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));

                Dialogs.Field<TextBox>(screen, "SearchTxt").Text = "";
                list.Items[0].Selected = true;
                Dialogs.Click(screen, "DeleteRoleCmd_Click");
                // Deleting the role removes it from the list and also removes every right it had.
                Assert.Equal(new[] { "مدیر", "انباردار" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Empty(Rights(role));
            }
            finally { Close(); }
        }

        /// <summary>
        /// The right names of one role, sorted, so comparisons do not depend on storage order.
        /// </summary>
        private static string[] Rights(int role)
        {
            return D.GetRoleAccess(role).AsEnumerable().Select(r => r.Field<string>("SPName")).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void SettingsAreSavedAndSeenInUse()
        {
            TestDb.Fresh();
            // Properties.Settings.Default is fetched by reflection and used through the
            // ApplicationSettingsBase indexer by name.
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(Globals).Assembly
                .GetType("TellaRix.Properties.Settings").GetProperty("Default").GetValue(null);
            // The folder is removed first so that the backup count starts at zero.
            string folder = Path.Combine(Path.GetTempPath(), "TellaRixAdminTests");
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            try
            {
                // The key is kept to prove that a refused save writes nothing.
                object key = settings["APIKey"];
                SettingForm form = new SettingForm();
                // An empty score unit refuses the whole save.
                Ok(form, ("BackUpPathTxt", folder), ("ScoreUnitTxt", ""), ("ScorePerDayTxt", "2.5"), ("APIKeyTxt", "key"), ("PhoneNumberTxt", "1000"));
                Assert.Equal(Incomplete, Dialogs.Shown.Last());
                Assert.Equal(key, settings["APIKey"]);

                Dialogs.Field<TextBox>(form, "ScoreUnitTxt").Text = "500000";
                Dialogs.Field<CheckBox>(form, "BackUpOnExitChk").Checked = true;
                Dialogs.Field<CheckBox>(form, "AskForBackUpOnExitChk").Checked = false;
                Dialogs.Field<CheckBox>(form, "AskForScoreDetailChk").Checked = false;
                Dialogs.Field<CheckBox>(form, "ShowTransmitsChk").Checked = true;
                // Index 2 of the grouping combo saves "Debt", and index 1 of the members view
                // saves "ByPerson".
                Dialogs.Field<ComboBox>(form, "ScoreGroupingDDL").SelectedIndex = 2;
                Dialogs.Field<ComboBox>(form, "MembersViewDDL").SelectedIndex = 1;
                Dialogs.Click(form, "SaveCmd_Click");
                // Reload reads the stored values back, so the check covers what was persisted.
                // Expected values must have the setting's exact type, for example 500000L and
                // 2.5f, because object equality compares types.
                settings.Reload();
                Assert.Equal(new object[] { folder, true, false, 500000L, 2.5f, false, "Debt", "ByPerson", true, "key", "1000" },
                    new[] { "BackUpPath", "BackUpOnExit", "AskForBackUpOnExit", "ScoreUnit", "ScorePerDay", "AskForScoreDetail",
                        "ScoreGrouping", "MembersView", "ShowTransmits", "APIKey", "PhoneNumber" }.Select(n => settings[n]));
                // A new form shows the saved value.
                Assert.Equal("500000", Dialogs.Field<TextBox>(new SettingForm(), "ScoreUnitTxt").Text);

                // Members view: one person with two files is one row by person, two by register number.
                int person = D.InsertPerson("علی", "رضایی", "1", "001", "حسن", "021", "0912", "تهران", "", "", "1360/01/01", "True", "مرد", 1);
                int project = D.InsertProject("سهند");
                D.InsertDocument(person, project, "1", "", 0, 0, 0, 100);
                D.InsertDocument(person, project, "2", "", 0, 0, 0, 100);
                // After the save the members view is "ByPerson", so one person with two files
                // gives one row.
                Assert.Single(D.GetMembers(0, (string)settings["MembersView"]).Rows);
                Assert.Equal(2, D.GetMembers(0, "ByRegisterNumber").Rows.Count);

                // Score questions: not asked, the saved numbers are used; asked, an empty answer is refused.
                Dialogs.Shown.Clear();
                List<Form> asked = new List<Form>();
                Dialogs.OnForm = f => asked.Add(f);
                // With questions off, the report form opens no dialog and stays open.
                Assert.False(new RPT_ScoreForm(project, "سهند").IsDisposed);
                Assert.Empty(asked);
                // Changing the setting in memory is enough, because the next report form reads it.
                settings["AskForScoreDetail"] = true;
                // The captured question is never answered. Its empty answer is refused with the
                // not-a-number text, and the report form disposes itself.
                Assert.True(new RPT_ScoreForm(project, "سهند").IsDisposed);
                Assert.NotEmpty(asked);
                Assert.Equal(new[] { "عدد وارد شده صحیح نمی باشد" }, Dialogs.Shown);

                // Back up on exit: without asking, a backup lands in the folder; asking, Cancel keeps the program open.
                Globals.DBUpdatedAndNeedBackUp = true;
                Globals.ResizeFormDelegate = null;   // no screen is open; a disposed one would be resized
                MainForm main = new MainForm();
                // The closing handler is private, so it is invoked by reflection with a
                // user-closing event.
                MethodInfo closing = typeof(MainForm).GetMethod("MainForm_Closing", BindingFlags.NonPublic | BindingFlags.Instance);
                closing.Invoke(main, new object[] { main, new FormClosingEventArgs(CloseReason.UserClosing, false) });
                // Without asking, closing writes exactly one .bak file into the chosen folder.
                Assert.Single(Directory.GetFiles(folder, "*.bak"));
                settings["AskForBackUpOnExit"] = true;
                // The next question is answered with Cancel, which sets e.Cancel and keeps the
                // program open.
                Dialogs.Answer = DialogResult.Cancel;
                FormClosingEventArgs e = new FormClosingEventArgs(CloseReason.UserClosing, false);
                closing.Invoke(main, new object[] { main, e });
                Assert.True(e.Cancel);
                Assert.Equal("آیا مایل به تهیه فایل پشتیبان از اطلاعات خود هستید؟", Dialogs.Shown.Last());
                main.Dispose();
            }
            finally
            {
                // Global and persisted settings are put back so later tests start from the
                // defaults.
                Globals.DBUpdatedAndNeedBackUp = false;
                settings.Reset();
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ARoleWithoutARightIsRefusedWithTheMessageAndWithItAllowed()
        {
            TestDb.Fresh();
            AERoleForm role = new AERoleForm();
            CheckedListBox rights = Dialogs.Field<CheckedListBox>(role, "RightsList");
            // Each enum value is the index of its checkbox. The role gets GetProjects,
            // InsertProject, GetUsers, EditUser and GetRoles, but no right to edit or delete
            // projects or to delete users.
            foreach (Globals.StoredProcedures sp in new[] { Globals.StoredProcedures.GetProjects, Globals.StoredProcedures.InsertProject,
                Globals.StoredProcedures.GetUsers, Globals.StoredProcedures.EditUser, Globals.StoredProcedures.GetRoles })
                rights.SetItemChecked((int)sp, true);
            Ok(role, ("RoleNameTxt", "کارمند"));
            // With only one role, the new user gets it as the combo's first item.
            Ok(new AEUserForm(), ("FNameTxt", "مینا"), ("LNameTxt", "کریمی"), ("UserNameTxt", "mina"), ("PasswordTxt", "pw"));

            // UserCount is taken from the database so that login and the later rights checks run
            // as for a real user.
            Globals.UserCount = D.GetUserCount();
            Ok(new LoginForm(), ("UserNameTxt", "mina"), ("PasswordTxt", "pw"));
            // mina is the only user, so her id is 1.
            Assert.Equal(1, Globals.UserID);

            D.InsertProject("سهند");
            ProjectForm projects = new ProjectForm();
            List<Form> opened = Open(projects);
            try
            {
                Dialogs.Shown.Clear();
                Dialogs.Click(projects, "NewProjectCmd_Click");
                // InsertProject is granted, so the new-project dialog opens.
                Assert.IsType<AEProjectForm>(opened.Single());
                Select(Dialogs.Field<DataGridView>(projects, "ProjectGrid"), 0);
                Dialogs.Click(projects, "DeleteProjectCmd_Click");
                Dialogs.Click(projects, "EditProjectCmd_Click");
                // Delete and edit are each refused with the denied message, and the project stays.
                Assert.Equal(new[] { Denied, Denied }, Dialogs.Shown);
                Assert.Single(D.GetProjects(false).Rows);

                // The users screen's edit button asks for the right to edit users.
                UserForm users = new UserForm { MdiParent = Globals.MainMDIForm };
                users.Show();
                Select(Dialogs.Field<DataGridView>(users, "UserGrid"), 0);
                // EditUser is granted, so the edit dialog opens.
                Dialogs.Click(users, "EditaccountCmd_Click");
                Assert.IsType<AEUserForm>(opened.Last());
                Dialogs.Click(users, "DeleteUserCmd_Click");
                // Deleting users is not granted.
                Assert.Equal(Denied, Dialogs.Shown.Last());

                // The roles screen whose list can no longer be read (its right was taken away) still takes a search.
                RoleForm roles = new RoleForm { MdiParent = Globals.MainMDIForm };
                roles.Show();
                Globals.UserCount = 0;   // an administrator takes it
                // Takes GetRoles away from the user's own role.
                D.DeleteRoleAccess(D.GetRoles().Rows[0].Field<int>("RoleID"), "GetRoles", false);
                Globals.UserCount = 1;
                // With UserCount back at 1, the reload checks rights again and leaves the roles
                // table null.
                Globals.RefreshRoleDelegate();
                Assert.Null(Dialogs.Field<DataTable>(roles, "RoleTbl"));
                Dialogs.Field<TextBox>(roles, "SearchTxt").Text = "مدیر";
                // Searching over the null table throws nothing and lists no roles.
                Assert.Empty(Dialogs.Field<ListView>(roles, "RoleListView").Items);
            }
            finally { Close(); }
        }
    }
}
