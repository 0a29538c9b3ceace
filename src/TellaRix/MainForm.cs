/*
 * Sets up the application's main MDI window and controls access to it and the backup on exit. On
 * load it reads a hardware serial, checks the trial or activation state and, if users exist, asks
 * for a login; failing either check disposes the form. Each toolbar click first checks the current
 * user's privilege through DataLayer, then shows a single cached child form, recreating it only
 * when it was closed. Child forms reach back through Globals: this form registers itself as the
 * MDI parent and as the handler that adds buttons to the bottom panel, and it forwards resize
 * events to Globals.ResizeFormDelegate.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Ionic.Zip;
using System.Diagnostics;
using System.Management;
using System.Collections.Generic;

namespace TellaRix
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        #region State Variables
        /// <summary>
        /// One cached instance per child form, so a repeated click brings the open window to the
        /// front instead of opening a second copy.
        /// </summary>
        private MemberForm _MemberForm = null;
        private AccountForm _AccountForm = null;
        private ProjectForm _ProjectForm = null;
        private RoleForm _RoleForm = null;
        private UserForm _UserForm = null;
        private SMSGroupForm _SmsForm = null;
        private SettingForm _SettingForm = null;
        private ChequeReceiptForm _ChequeReceiptForm = null;
        private List<Button> TaskBarButtonsList = new List<Button>();
        #endregion

        #region Form Events
        /// <summary>
        /// Only hooked up by MainForm_Load after a successful login, so closing before then never
        /// offers a backup.
        /// </summary>
        private void MainForm_Closing(object sender, FormClosingEventArgs e)
        {
            if (!Globals.DBUpdatedAndNeedBackUp)
                return;
            // The third argument is false here and true in every click handler.
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.BackUp, Globals.UserID, false))
                return;
            // These casts throw if a setting is missing or is not a bool.
            bool AskForBackup = (bool)Properties.Settings.Default["AskForBackUpOnExit"];
            bool BackupOnExit = (bool)Properties.Settings.Default["BackUpOnExit"];
            // Slashes and colons are replaced because they are not allowed in Windows file names;
            // for example "a/b c:d" becomes "a-b c d.bak" inside the configured backup folder.
            string fileName = System.IO.Path.Combine(Properties.Settings.Default["BackUpPath"].ToString(), Globals.GetPDate(DateTime.Now, true).Replace('/', '-').Replace(':', ' ') + ".bak");
            // Asking takes precedence: when AskForBackUpOnExit is set, BackUpOnExit is ignored.
            if (AskForBackup)
            {
                DialogResult dg = MessageBox.Show("آیا مایل به تهیه فایل پشتیبان از اطلاعات خود هستید؟", "تهیه فایل پشتیبان", MessageBoxButtons.YesNoCancel);
                // Cancel keeps the application open; No closes it without a backup.
                if (dg == DialogResult.Cancel)
                    e.Cancel = true;
                else if (dg == DialogResult.Yes)
                {
                    DataLayer.Instance.DBBackup(fileName, true);
                }
            }
            else if (BackupOnExit)
            {
                DataLayer.Instance.DBBackup(fileName, false); 
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            ObjectsSN auto = new ObjectsSN();
            Globals.HW_Serial = auto.GetSN();
            // The serial dialog appears only when the trial check and the activation check both
            // fail.
            if (!auto.CheckTrailVersion()) if (!auto.Validate())
            {
                GetSerialForm sn = new GetSerialForm("مدت زمان استفاده رایگان شما از این نرم افزار به پایان رسیده\r\n لطفاً کد فعال سازی را وارد کنید.");
                sn.ShowDialog();
                // Validation runs again after the dialog so a newly entered code takes effect at
                // once; if it still fails the form is disposed and SetVisibleCore absorbs the
                // failed show.
                if (!auto.Validate())
                {
                    this.Dispose(); return;
                }
            }
            // Registered only after the license check passes, so child forms never see a disposed
            // parent.
            Globals.MainMDIForm = this;
            Globals.AddToTaskBarDelegate += new Globals.AddToTaskBar(this.AddToTaskBar);
            // With no users in the database the login dialog is skipped entirely.
            Globals.UserCount = DataLayer.Instance.GetUserCount(false);
            LoginForm LF = new LoginForm();
            if (Globals.UserCount > 0)
            {
                LF.ShowDialog();
                // A UserID of 0 after the login dialog is treated as a failed or cancelled login.
                if (Globals.UserID == 0)
                {
                    this.Dispose(); return;
                }
            }
            this.FormClosing += new FormClosingEventHandler(this.MainForm_Closing);
        }
        #endregion

        /// <summary>
        /// Under Mono a maximized form that Load disposes (no activation, nobody logged in) is
        /// shown on after Load and throws; the program then just ends.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            // The filter lets an ObjectDisposedException through unless this form itself is
            // already disposed.
            try { base.SetVisibleCore(value); }
            catch (ObjectDisposedException) when (IsDisposed) { }
        }

        #region Other Events

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Null is checked because no child form may have subscribed yet; the sender and
            // arguments are always passed as null.
            if (Globals.ResizeFormDelegate != null)
                Globals.ResizeFormDelegate(null, null);
        }

        private void MemberCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.GetMembers, Globals.UserID, true))
                return;

            // Closing a non-modal MDI child disposes it, so a disposed instance is replaced
            // instead of shown again.
            if (_MemberForm == null || _MemberForm.IsDisposed)
            {
                _MemberForm = new MemberForm() { MdiParent = this };
            }
            _MemberForm.Show(); _MemberForm.BringToFront();
        }

        private void AccountCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.GetAssetOfAccounts, Globals.UserID, true))
                return;

            if (_AccountForm == null || _AccountForm.IsDisposed)
            {
                _AccountForm = new AccountForm() { MdiParent = this };
            }
            _AccountForm.Show(); _AccountForm.BringToFront();
        }

        private void BackUpCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.BackUp, Globals.UserID, true))
                return;

            SaveFileDialog svf = new SaveFileDialog();
            svf.Title = "تهیه فایل پشتیبان";
            svf.Filter = "Backup files (*.bak)|*.bak";
            if (svf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DataLayer.Instance.DBBackup(svf.FileName, true);
            }
        }

        private void RoleAccessCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.GetRoles, Globals.UserID, true))
                return;

            if (_RoleForm == null || _RoleForm.IsDisposed)
            {
                _RoleForm = new RoleForm() { MdiParent = this };
            }
            _RoleForm.Show(); _RoleForm.BringToFront();
        }

        private void UserCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.GetUsers, Globals.UserID, true))
                return;

            if (_UserForm == null || _UserForm.IsDisposed)
            {
                _UserForm = new UserForm() { MdiParent = this };
            }
            _UserForm.Show(); _UserForm.BringToFront();

        }

        private void RestoreCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.RestoreBackUp, Globals.UserID, true))
                return;

            // A restore is refused while any child form is open.
            if (MdiChildren.Count() > 0)
            {
                MessageBox.Show("لطفا تمامی فرم ها را ببندید");
                return;
            }
            OpenFileDialog svf = new OpenFileDialog();
            svf.Title = "بازگردانی فایل پشتیبان";
            svf.Filter = "Backup files (*.bak)|*.bak";
            if (svf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DataLayer.Instance.DBRestore(svf.FileName, true);
            }
        }

        private void ProjectCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.GetProjects, Globals.UserID, true))
                return;

            if (_ProjectForm == null || _ProjectForm.IsDisposed)
            {
                _ProjectForm = new ProjectForm() { MdiParent = this };
            }
            _ProjectForm.Show(); _ProjectForm.BringToFront();
        }
        #endregion

        private void AddToTaskBar(Button Cmd)
        {
            // Called through Globals.AddToTaskBarDelegate by child forms; Refresh repaints the
            // panel so the new button appears immediately.
            TaskPanel.Controls.Add(Cmd);
            TaskPanel.Refresh();
        }

        private void ChequeReceiptCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.RPT_GetAllPayments, Globals.UserID, true))
                return;

            if (_ChequeReceiptForm == null || _ChequeReceiptForm.IsDisposed)
            {
                _ChequeReceiptForm = new ChequeReceiptForm() { MdiParent = this };
            }
            _ChequeReceiptForm.Show();
            _ChequeReceiptForm.BringToFront();
        }

        private void SmsCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.GetSMSGroups, Globals.UserID, true))
                return;

            if (_SmsForm == null || _SmsForm.IsDisposed)
            {
                _SmsForm = new SMSGroupForm() { MdiParent = this };
            }
            _SmsForm.Show();
            _SmsForm.BringToFront();
        }

        private void SettingCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.ChangeSettings, Globals.UserID, true))
                return;

            if (_SettingForm == null || _SettingForm.IsDisposed)
            {
                _SettingForm = new SettingForm() { MdiParent = this };
            }
            _SettingForm.Show();
            _SettingForm.BringToFront();
        }

        private void LogoPicBox_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure to start the default handler for the address is swallowed, so
                // clicking the logo can never raise an error.
                ProcessStartInfo psi = new ProcessStartInfo("http://www.vendor.example/");
                Process.Start(psi);
            }
            catch { }
        }
    }
}
