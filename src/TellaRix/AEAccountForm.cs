/*
 * Shows a dialog that adds a bank account or, when built from an existing account row, edits it.
 * Both constructors fill the bank combo box from the data layer. The edit constructor also keeps
 * the account's ID, preloads the fields and selects the bank whose text matches the row. On OK the
 * inputs are checked, and the stored ID decides between an insert stamped with today's
 * Persian-calendar date and an edit. On success the refresh callback runs, if one is set, before
 * the form is disposed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Globalization;

namespace TellaRix
{
    public partial class AEAccountForm : MyForm
    {
        #region Variables
        /// <summary>
        /// Zero marks add mode. The row-taking constructor replaces it with the edited account's
        /// ID, and OkCmd_Click branches on it.
        /// </summary>
        Int64 _AccountID = 0;
        #endregion Variables

        #region Constructors
        public AEAccountForm()
        {
            InitializeComponent();

            RefreshBanks();
        }

        public AEAccountForm(DataRow AccountRow)
        {
            InitializeComponent();
            _AccountID = Convert.ToInt32(AccountRow[Globals.Account.AccountID.ToString()]);
            AccountNoTxt.Text = AccountRow[Globals.Account.AccountNo.ToString()].ToString();
            OwnerNameTxt.Text = AccountRow[Globals.Account.OwnerName.ToString()].ToString();
            // Banks must be loaded before the loop below can match one. If no item text equals the
            // row's bank name, the first bank selected by RefreshBanks stays selected.
            RefreshBanks();
            foreach (Globals.ComboboxItem item in BankDDL.Items)
            {
                if (item.Text == AccountRow[Globals.Account.BankName.ToString()].ToString())
                {
                    BankDDL.SelectedItem = item;
                    break;
                }
            }
            StartAssetTxt.Text = AccountRow[Globals.Account.StartAsset.ToString()].ToString();
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Appends one item per bank row, using the bank name as both display text and value, then
        /// selects the first item when there is at least one. Items are appended to whatever the
        /// combo box already holds.
        /// </summary>
        private void RefreshBanks()
        {
            DataTable dtBanks = DataLayer.Instance.GetBanks();
            Globals.ComboboxItem item;
            foreach (DataRow dr in dtBanks.Rows)
            {
                item = new Globals.ComboboxItem();
                item.Text = dr[Globals.Account.BankName.ToString()].ToString();
                item.Value1 = dr[Globals.Account.BankName.ToString()].ToString();
                BankDDL.Items.Add(item);
            }
            if (BankDDL.Items.Count > 0)
                BankDDL.SelectedIndex = 0;
        }
        #endregion Methods

        #region Event Handlers
        private void CancelCmd_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        private void OkCmd_Click(object sender, EventArgs e)
        {
            #region input validation
            // The owner name may be empty; only the account number, bank and start asset are
            // required.
            if (AccountNoTxt.Text == "" ||
                BankDDL.Text == "" ||
                StartAssetTxt.Text == "")
            {
                MessageBox.Show("لطفا فیلدها را کامل کنید");
                return;
            }
            // The start asset must be a whole number that fits a long (pasted text may not be).
            long StartAsset;
            if (!long.TryParse(StartAssetTxt.Text, out StartAsset))
            {
                MessageBox.Show("عدد وارد شده صحیح نمی باشد");
                return;
            }
            #endregion input validation

            bool result = false;
            if (_AccountID == 0)    // add account
            {
                PersianCalendar pc = new PersianCalendar();
                // Month and day are padded to two digits, so year 1402, month 3, day 7 becomes
                // "1402/03/07" on the next lines.
                string month = (pc.GetMonth(DateTime.Now).ToString().Length == 1) ? "0" + pc.GetMonth(DateTime.Now).ToString() : pc.GetMonth(DateTime.Now).ToString();
                string Day = (pc.GetDayOfMonth(DateTime.Now).ToString().Length == 1) ? "0" + pc.GetDayOfMonth(DateTime.Now).ToString() : pc.GetDayOfMonth(DateTime.Now).ToString();
                string date = pc.GetYear(DateTime.Now).ToString() + "/" + month + "/" + Day;

                // The insert counts as successful only when it returns a value greater than zero.
                if (DataLayer.Instance.InsertAccount(AccountNoTxt.Text, BankDDL.Text, StartAsset, OwnerNameTxt.Text, date) > 0)
                    result = true;
            }
            else
            {                
                result = DataLayer.Instance.EditAccount(_AccountID, AccountNoTxt.Text, BankDDL.Text, StartAsset, OwnerNameTxt.Text);
            }

            #region refresh account
            if (result)
            {
                if (Globals.RefreshPaymentDelegate != null)
                    Globals.RefreshPaymentDelegate();
                Dispose();
            }
            #endregion refresh account
        }
        #endregion Event Handlers
    }
}
