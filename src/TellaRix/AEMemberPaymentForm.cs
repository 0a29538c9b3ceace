/*
 * Shows a dialog that adds a new payment or receipt record, or edits an existing one, for a person
 * in a project. One constructor takes document, project and person ids for a new record. The other
 * fills the controls from an existing payment row. Both load the account list and the pay/receive
 * choices before any selection is made. On OK the input is checked, then DataLayer.InsertPayment
 * or EditPayment is called depending on whether _PaymentID is zero. On success the Globals refresh
 * delegates run and the form disposes itself.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace TellaRix
{
    public class AEMemberPaymentForm : MyForm
    {
        #region Controls
        System.ComponentModel.IContainer components = null;
        private Button CancelCmd;
        private Button OkCmd;
        private Label label1;
        private Label label7;
        private Label label2;
        private ComboBox AccountDDL;
        private Label label4;
        private MyMaskedTextBox DateTxt;
        private MyTextBox ReceiptNumberTxt;
        private MyTextBox InfoTxt;
        private Label label6;
        private Button ReceiptSearchCmd;
        private CheckBox ChequeCHB;
        private Label label3;
        private ComboBox PaymentDDL;
        private CheckBox PassChequeCHB;
        private MyTextBox AmountTxt;
        /// <summary>
        /// Value1 false means pay and true means receive. The handlers compare
        /// PaymentDDL.SelectedItem to these by reference, so these same instances must be the ones
        /// added to the list.
        /// </summary>
        private Globals.ComboboxItem PayItem = new Globals.ComboboxItem { Text = "پرداخت", Value1 = false };
        private Globals.ComboboxItem ReceiveItem = new Globals.ComboboxItem { Text = "دریافت", Value1 = true };
        #endregion

        #region Variables
        /// <summary>
        /// _PaymentID stays zero in the new-record constructor, and both Load and OkCmd_Click treat
        /// zero as insert mode. _DocumentID and _PersonID are only set by that constructor and are
        /// only sent on insert.
        /// </summary>
        private long _DocumentID, _PaymentID, _PersonID;
        private int _ProjectID;
        /// <summary>
        /// Set only by the edit constructor. OkCmd_Click reads its PaymentKindID column when
        /// editing.
        /// </summary>
        private DataRow _PaymentRow = null;
        private PersianCalendar PCalendar;
        #endregion View

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AEMemberPaymentForm));
            this.CancelCmd = new Button();
            this.OkCmd = new Button();
            this.label1 = new Label();
            this.label7 = new Label();
            this.label2 = new Label();
            this.AccountDDL = new ComboBox();
            this.label4 = new Label();
            this.DateTxt = new MyMaskedTextBox();
            this.ReceiptNumberTxt = new MyTextBox();
            this.InfoTxt = new MyTextBox();
            this.label6 = new Label();
            this.ReceiptSearchCmd = new Button();
            this.ChequeCHB = new CheckBox();
            this.label3 = new Label();
            this.PaymentDDL = new ComboBox();
            this.PassChequeCHB = new CheckBox();
            this.AmountTxt = new MyTextBox();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.AmountTxt);
            this.panel2.Controls.Add(this.PassChequeCHB);
            this.panel2.Controls.Add(this.ChequeCHB);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.PaymentDDL);
            this.panel2.Controls.Add(this.InfoTxt);
            this.panel2.Controls.Add(this.ReceiptSearchCmd);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.ReceiptNumberTxt);
            this.panel2.Controls.Add(this.DateTxt);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.AccountDDL);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.CancelCmd);
            this.panel2.Controls.Add(this.OkCmd);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Size = new Size(388, 293);
            // 
            // CancelCmd
            // 
            this.CancelCmd.DialogResult = DialogResult.Cancel;
            this.CancelCmd.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.CancelCmd.Location = new Point(105, 242);
            this.CancelCmd.Name = "CancelCmd";
            this.CancelCmd.Size = new Size(65, 35);
            this.CancelCmd.TabIndex = 9;
            this.CancelCmd.Text = "انصراف";
            this.CancelCmd.UseVisualStyleBackColor = true;
            this.CancelCmd.Click += new EventHandler(this.CancelCmd_Click);
            // 
            // OkCmd
            // 
            this.OkCmd.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.OkCmd.Location = new Point(24, 242);
            this.OkCmd.Name = "OkCmd";
            this.OkCmd.Size = new Size(75, 35);
            this.OkCmd.TabIndex = 8;
            this.OkCmd.Text = "تایید";
            this.OkCmd.UseVisualStyleBackColor = true;
            this.OkCmd.Click += new EventHandler(this.OkCmd_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label1.Location = new Point(271, 72);
            this.label1.Name = "label1";
            this.label1.RightToLeft = RightToLeft.Yes;
            this.label1.Size = new Size(31, 13);
            this.label1.TabIndex = 40;
            this.label1.Text = "مبلغ:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label7.Location = new Point(271, 45);
            this.label7.Name = "label7";
            this.label7.RightToLeft = RightToLeft.Yes;
            this.label7.Size = new Size(91, 13);
            this.label7.TabIndex = 39;
            this.label7.Text = "شماره رسید/چک:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label2.Location = new Point(271, 153);
            this.label2.Name = "label2";
            this.label2.RightToLeft = RightToLeft.Yes;
            this.label2.Size = new Size(75, 13);
            this.label2.TabIndex = 41;
            this.label2.Text = "شماره حساب:";
            // 
            // AccountDDL
            // 
            this.AccountDDL.DropDownStyle = ComboBoxStyle.DropDownList;
            this.AccountDDL.FormattingEnabled = true;
            this.AccountDDL.Location = new Point(102, 150);
            this.AccountDDL.Name = "AccountDDL";
            this.AccountDDL.RightToLeft = RightToLeft.Yes;
            this.AccountDDL.Size = new Size(163, 21);
            this.AccountDDL.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label4.Location = new Point(271, 96);
            this.label4.Name = "label4";
            this.label4.RightToLeft = RightToLeft.Yes;
            this.label4.Size = new Size(98, 13);
            this.label4.TabIndex = 44;
            this.label4.Text = "تاریخ دریافت/وصول :";
            // 
            // DateTxt
            // 
            this.DateTxt.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.DateTxt.Location = new Point(52, 96);
            this.DateTxt.Mask = "0000/00/00";
            this.DateTxt.Name = "DateTxt";
            this.DateTxt.RightToLeft = RightToLeft.Yes;
            this.DateTxt.Size = new Size(213, 21);
            this.DateTxt.TabIndex = 2;
            this.DateTxt.GotFocus += new EventHandler(this.DateTxt_GotFocus);
            // 
            // ReceiptNumberTxt
            // 
            this.ReceiptNumberTxt.Location = new Point(90, 43);
            this.ReceiptNumberTxt.MaxLength = 20;
            this.ReceiptNumberTxt.Name = "ReceiptNumberTxt";
            this.ReceiptNumberTxt.RightToLeft = RightToLeft.Yes;
            this.ReceiptNumberTxt.Size = new Size(175, 20);
            this.ReceiptNumberTxt.TabIndex = 0;
            // 
            // InfoTxt
            // 
            this.InfoTxt.Location = new Point(52, 177);
            this.InfoTxt.MaxLength = 150;
            this.InfoTxt.Multiline = true;
            this.InfoTxt.Name = "InfoTxt";
            this.InfoTxt.RightToLeft = RightToLeft.Yes;
            this.InfoTxt.Size = new Size(213, 59);
            this.InfoTxt.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label6.Location = new Point(271, 180);
            this.label6.Name = "label6";
            this.label6.RightToLeft = RightToLeft.Yes;
            this.label6.Size = new Size(51, 13);
            this.label6.TabIndex = 52;
            this.label6.Text = "توضیحات:";
            // 
            // ReceiptSearchCmd
            // 
            this.ReceiptSearchCmd.Cursor = Cursors.Hand;
            this.ReceiptSearchCmd.FlatAppearance.BorderSize = 0;
            this.ReceiptSearchCmd.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.ReceiptSearchCmd.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.ReceiptSearchCmd.FlatStyle = FlatStyle.Flat;
            this.ReceiptSearchCmd.Font = new Font("Tahoma", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.ReceiptSearchCmd.Image = ((Image)(resources.GetObject("ReceiptSearchCmd.Image")));
            this.ReceiptSearchCmd.Location = new Point(52, 34);
            this.ReceiptSearchCmd.Name = "ReceiptSearchCmd";
            this.ReceiptSearchCmd.Size = new Size(31, 34);
            this.ReceiptSearchCmd.TabIndex = 8;
            this.ReceiptSearchCmd.TabStop = false;
            this.ReceiptSearchCmd.UseVisualStyleBackColor = true;
            this.ReceiptSearchCmd.Click += new EventHandler(this.ReceiptSearchCmd_Click);
            // 
            // ChequeCHB
            // 
            this.ChequeCHB.AutoSize = true;
            this.ChequeCHB.Font = new Font("Tahoma", 9F);
            this.ChequeCHB.ForeColor = Color.Black;
            this.ChequeCHB.Location = new Point(50, 125);
            this.ChequeCHB.Name = "ChequeCHB";
            this.ChequeCHB.RightToLeft = RightToLeft.Yes;
            this.ChequeCHB.Size = new Size(46, 18);
            this.ChequeCHB.TabIndex = 4;
            this.ChequeCHB.Text = "چک";
            this.ChequeCHB.UseVisualStyleBackColor = true;
            this.ChequeCHB.CheckedChanged += new EventHandler(this.ChequeCHK_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label3.Location = new Point(271, 126);
            this.label3.Name = "label3";
            this.label3.RightToLeft = RightToLeft.Yes;
            this.label3.Size = new Size(54, 13);
            this.label3.TabIndex = 55;
            this.label3.Text = "نوع رسید:";
            // 
            // PaymentDDL
            // 
            this.PaymentDDL.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PaymentDDL.FormattingEnabled = true;
            this.PaymentDDL.Location = new Point(102, 123);
            this.PaymentDDL.Name = "PaymentDDL";
            this.PaymentDDL.RightToLeft = RightToLeft.Yes;
            this.PaymentDDL.Size = new Size(163, 21);
            this.PaymentDDL.TabIndex = 3;
            this.PaymentDDL.SelectedIndexChanged += new EventHandler(this.PaymentDDL_SelectedIndexChanged);
            // 
            // PassChequeCHB
            // 
            this.PassChequeCHB.AutoSize = true;
            this.PassChequeCHB.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.PassChequeCHB.Location = new Point(51, 152);
            this.PassChequeCHB.Name = "PassChequeCHB";
            this.PassChequeCHB.RightToLeft = RightToLeft.Yes;
            this.PassChequeCHB.Size = new Size(45, 17);
            this.PassChequeCHB.TabIndex = 6;
            this.PassChequeCHB.Text = "پاس";
            this.PassChequeCHB.UseVisualStyleBackColor = true;
            this.PassChequeCHB.Visible = false;
            this.PassChequeCHB.CheckedChanged += new EventHandler(this.PassChequeCHB_CheckedChanged);
            // 
            // AmountTxt
            // 
            this.AmountTxt.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.AmountTxt.TextMode = TextKind.Price;
            this.AmountTxt.Location = new Point(52, 69);
            this.AmountTxt.MaxLength = 11;
            this.AmountTxt.Name = "AmountTxt";
            this.AmountTxt.RightToLeft = RightToLeft.Yes;
            this.AmountTxt.Size = new Size(213, 21);
            this.AmountTxt.TabIndex = 1;
            // 
            // AEMemberPaymentForm
            // 
            this.AcceptButton = this.OkCmd;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.CancelCmd;
            this.ClientSize = new Size(410, 338);
            this.MaxButton = false;
            this.Name = "AEMemberPaymentForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "افزودن رسید جدید";
            this.Load += new EventHandler(this.AEMemberPaymentForm_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Designer

        #region Constructor
        /// <summary>
        /// RefreshBanks and AddPaymentDDLItems must follow InitializeComponent, because the combo
        /// boxes are created there.
        /// </summary>
        public AEMemberPaymentForm(long DocumentID, int ProjectID, long PersonID)
        {
            _PersonID = PersonID;
            _DocumentID = DocumentID;
            _ProjectID = ProjectID;
            InitializeComponent();
            RefreshBanks();
            AddPaymentDDLItems();
        }

        /// <summary>
        /// The order matters here. Setting ChequeCHB.Checked fires ChequeCHK_CheckedChanged while
        /// PaymentDDL is still empty, so its SelectedItem is null and the account list stays
        /// enabled. Adding the items then selects Receive and reruns that rule.
        /// </summary>
        public AEMemberPaymentForm(DataRow PaymentRow)
        {
            InitializeComponent();
            RefreshBanks();
            _PaymentRow = PaymentRow;
            // The cheque/cash kind of an existing record cannot be changed here.
            ChequeCHB.Enabled = false;

            ChequeCHB.Checked = Convert.ToInt32(PaymentRow[Globals.Payment.PaymentKindID.ToString()]) == 1;
            _PaymentID = Convert.ToInt64(PaymentRow[Globals.Payment.PaymentID.ToString()]);
            AmountTxt.Text = PaymentRow[Globals.Payment.Amount.ToString()].ToString();
            ReceiptNumberTxt.Text = PaymentRow[Globals.Payment.ReceiptNumber.ToString()].ToString();
            DateTxt.Text = PaymentRow[Globals.Payment.Date.ToString()].ToString();
            InfoTxt.Text = PaymentRow[Globals.Payment.Info.ToString()].ToString();
            _ProjectID = Convert.ToInt32(PaymentRow[Globals.Payment.ProjectID.ToString()]);
            AddPaymentDDLItems();
            if (ChequeCHB.Checked)
            {
                PassChequeCHB.Visible = true;
                PassChequeCHB.Checked = Convert.ToBoolean(PaymentRow[Globals.Payment.Passed.ToString()]);
            }
            foreach (Globals.ComboboxItem item in AccountDDL.Items)
            {
                // Both sides are compared as strings, so the int stored in Value1 matches the
                // row's AccountID whatever numeric type the column holds.
                if (item.Value1.ToString() == PaymentRow[Globals.Payment.AccountID.ToString()].ToString())
                {
                    AccountDDL.SelectedItem = item;
                    break;
                }
            }

            int index;
            // A true Type column selects ReceiveItem, otherwise PayItem, matching the Value1
            // flags.
            if (Convert.ToBoolean(PaymentRow[Globals.Payment.Type.ToString()]))
            {
                index = PaymentDDL.Items.IndexOf(ReceiveItem);
                PaymentDDL.SelectedIndex = index;
            }
            else
            {
                index = PaymentDDL.Items.IndexOf(PayItem);
                PaymentDDL.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Index 1 is ReceiveItem, so new records default to receive. The selection fires
        /// PaymentDDL_SelectedIndexChanged.
        /// </summary>
        private void AddPaymentDDLItems()
        {
            PaymentDDL.Items.Add(PayItem);
            PaymentDDL.Items.Add(ReceiveItem);
            PaymentDDL.SelectedIndex = 1;
        }

        #endregion Constructor

        #region Form Events
        private void AEMemberPaymentForm_Load(object sender, System.EventArgs e)
        {
            PCalendar = new PersianCalendar();
            // Only a new record gets today's Persian date. The digits are joined without slashes
            // because the 0000/00/00 mask adds them. For example, year 1402, month 3, day 7 gives
            // "14020307", which shows as 1402/03/07.
            if (_PaymentID == 0)
            {
                string month = PCalendar.GetMonth(DateTime.Now).ToString();
                if (month.Length == 1) month = "0" + month;
                string day = PCalendar.GetDayOfMonth(DateTime.Now).ToString();
                if (day.Length == 1) day = "0" + day;
                DateTxt.Text = PCalendar.GetYear(DateTime.Now).ToString() + month + day;
            }
        }
        #endregion Form Events

        #region Buttons Click
        /// <summary>
        /// Each item reads "AccountNo / BankName", with the AccountID as an int in Value1. Items
        /// are appended without clearing the list, so this runs once per constructor.
        /// </summary>
        private void RefreshBanks()
        {
            DataTable dt = DataLayer.Instance.GetAccounts();
            Globals.ComboboxItem item;
            foreach (DataRow dr in dt.Rows)
            {
                item = new Globals.ComboboxItem();
                item.Text = dr[Globals.Account.AccountNo.ToString()].ToString() + " / " + dr[Globals.Account.BankName.ToString()].ToString();
                item.Value1 = Convert.ToInt32(dr[Globals.Account.AccountID.ToString()]);
                AccountDDL.Items.Add(item);
            }
            if (AccountDDL.Items.Count > 0)
                AccountDDL.SelectedIndex = 0;
        }

        private void OkCmd_Click(object sender, EventArgs e)
        {
            if (!Globals.IsValidPDate(DateTxt.Text, true))
                return;

            long Amount;
            // && binds tighter than ||, so a missing receipt number or amount always blocks. A
            // missing account blocks only for a received non-cheque payment.
            if (ReceiptNumberTxt.Text == "" || AmountTxt.Text == "" || AccountDDL.SelectedIndex == -1 && !ChequeCHB.Checked && PaymentDDL.SelectedItem == ReceiveItem)
            {
                MessageBox.Show("لطفا فیلدها را کامل کنید");
            }
            else if (AccountDDL.SelectedIndex == -1 && PassChequeCHB.Checked)
            {
                // A passed cheque needs an account, because passing re-enables the account list.
                MessageBox.Show("لطفا شماره حساب را انتخاب کنید");
            }
            else if (!long.TryParse(AmountTxt.Text, out Amount))
            {
                MessageBox.Show("عدد وارد شده صحیح نمی باشد");
            }
            else
            {
                bool flag = false;
                int AccountID = 0;
                // AccountID stays 0 when no account is chosen, for example for an unpassed
                // received cheque.
                if (AccountDDL.SelectedIndex != -1)
                    AccountID = Convert.ToInt32(((Globals.ComboboxItem)AccountDDL.SelectedItem).Value1);
                bool type = Convert.ToBoolean(((Globals.ComboboxItem)PaymentDDL.SelectedItem).Value1);
                Globals.PaymentKinds kind = Globals.PaymentKinds.Cash;
                if (ChequeCHB.Checked) kind = Globals.PaymentKinds.Cheque;
                DateTime gDate = Globals.GetGDate(DateTxt.Text);
                if (_PaymentID == 0)
                {
                    // A new cash record is stored as passed, and a new cheque as not passed.
                    // Insert counts as success when the returned value is above zero.
                    if (DataLayer.Instance.InsertPayment(AccountID, DateTxt.Text, gDate, Amount,
                            ReceiptNumberTxt.Text, type, _ProjectID, InfoTxt.Text.Trim(), _PersonID, _DocumentID, !ChequeCHB.Checked,
                            kind, true) > 0)
                        flag = true;
                }
                else
                {
                    // Only an existing cheque record (kind 1) takes its passed state from the
                    // checkbox; all other records are saved as passed. The cast requires the
                    // column value to be a boxed Int16.
                    if ((Int16)_PaymentRow[Globals.Payment.PaymentKindID.ToString()] == 1)
                        flag = DataLayer.Instance.EditPayment(_PaymentID, AccountID, DateTxt.Text, gDate, Amount,
                        ReceiptNumberTxt.Text, type, _ProjectID, InfoTxt.Text.Trim(), PassChequeCHB.Checked, kind);
                    else
                        flag = DataLayer.Instance.EditPayment(_PaymentID, AccountID, DateTxt.Text, gDate, Amount,
                            ReceiptNumberTxt.Text, type, _ProjectID, InfoTxt.Text.Trim(), true, kind);
                }
                // On failure the form stays open and no message is shown here.
                if (flag)
                {
                    if (Globals.RefreshPaymentDelegate != null)
                        Globals.RefreshPaymentDelegate();

                    if (Globals.RefreshMemberDelegate != null)
                        Globals.RefreshMemberDelegate();

                    this.Dispose();
                }
            }
        }

        private void CancelCmd_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        #endregion

        /// <summary>
        /// Selects the whole masked text, which is 10 characters including the two slashes, so
        /// typing replaces the date.
        /// </summary>
        private void DateTxt_GotFocus(object sender, EventArgs e)
        {
            DateTxt.SelectionStart = 0;
            DateTxt.SelectionLength = 10;
        }

        private void ReceiptSearchCmd_Click(object sender, EventArgs e)
        {
            if (ReceiptNumberTxt.Text == "")
            {
                MessageBox.Show("لطفا شماره رسید را وارد کنید", "");
                return;
            }

            // Looks the receipt up by its number alone and shows the found row in a modal
            // ViewReceipt form.
            DataRow dr = DataLayer.Instance.SearchReceipt(ReceiptNumberTxt.Text);
            if (dr == null)
            {
                MessageBox.Show("رسید مورد نظر یافت نشد", "");
                return;
            }

            ViewReceipt ORForm = new ViewReceipt(dr);
            ORForm.ShowDialog();
        }

        /// <summary>
        /// Keeps this rule: a received cheque that is not yet passed has no account, so the list is
        /// cleared and disabled. In every other case the list is enabled, and the first account is
        /// selected if none is chosen.
        /// </summary>
        private void ChequeCHK_CheckedChanged(object sender, EventArgs e)
        {
            if (PaymentDDL.SelectedItem == ReceiveItem && ChequeCHB.Checked && !PassChequeCHB.Checked)
            {
                AccountDDL.SelectedIndex = -1;
                AccountDDL.Enabled = false;
            }
            else
            {
                AccountDDL.Enabled = true;
                if (AccountDDL.Items.Count > 0 && AccountDDL.SelectedIndex == -1)
                   AccountDDL.SelectedIndex = 0;
            }
        }

        private void PaymentDDL_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The pay/receive choice is part of the account rule, so the rule is rerun when the
            // choice changes.
            ChequeCHK_CheckedChanged(null, null);
        }

        /// <summary>
        /// Checking pass always enables the account list. Unchecking it on a received cheque clears
        /// and disables the list again. Unchecking it on a pay cheque leaves the list as it is.
        /// </summary>
        private void PassChequeCHB_CheckedChanged(object sender, EventArgs e)
        {
            if (PassChequeCHB.Checked)
            {
                AccountDDL.Enabled = true;
                if (AccountDDL.Items.Count > 0 && AccountDDL.SelectedIndex == -1)
                    AccountDDL.SelectedIndex = 0;
            }
            else if (PaymentDDL.SelectedItem == ReceiveItem && ChequeCHB.Checked)
            {
                AccountDDL.SelectedIndex = -1;
                AccountDDL.Enabled = false;
            }
        }
    }
}
