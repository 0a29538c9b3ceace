/*
 * Adds or edits a single future-payment record through DataLayer. The first constructor prepares a
 * new entry for a document, project and person. The second loads an existing payment row, which
 * sets _FuturePaymentID and switches the form into edit mode. On load, a new entry gets today's
 * Persian date. OkCmd validates the fields, then inserts or edits and fires
 * Globals.RefreshPaymentDelegate so other views reload; PayCmd instead hands the stored row to
 * AEMemberPaymentForm.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Globalization;

namespace TellaRix
{
    public partial class AEFuturePaymentForm : MyForm
    {
        #region System
        //---------------------------------------------------------------------------
        #region variables
        private long _FuturePaymentID = 0;
        /// <summary>
        /// _DocumentID and _PersonID are only passed on insert; EditPayment receives neither.
        /// </summary>
        private long _DocumentID = 0;
        private long _PersonID = 0;
        private int _ProjectID = 0;
        /// <summary>
        /// Kept only for PayCmd, which passes it on; it stays null when the add-mode constructor is
        /// used.
        /// </summary>
        private DataRow _FuturePaymentRow;
        private PersianCalendar PCalendar;
        #endregion
        //---------------------------------------------------------------------------
        #region constructor
        public AEFuturePaymentForm(long DocumentID, int ProjectID,long PersonID)
        {
            InitializeComponent();
            _PersonID = PersonID;
            _DocumentID = DocumentID;
            _ProjectID = ProjectID;
            OkCmd.Text = "تایید";
            // In add mode there is no saved row to pay, so the button that needs _FuturePaymentRow
            // is hidden.
            PayCmd.Visible = false;
        }
        public AEFuturePaymentForm(DataRow FuturePaymentRow)
        {
            InitializeComponent();
            _FuturePaymentRow = FuturePaymentRow;
            // Any nonzero ID here makes Load skip the default date and makes OkCmd call
            // EditPayment instead of InsertPayment.
            _FuturePaymentID = Convert.ToInt64(FuturePaymentRow[Globals.Payment.PaymentID.ToString()]);
            AmountTxt.Text = FuturePaymentRow[Globals.Payment.Amount.ToString()].ToString();
            DateTxt.Text = FuturePaymentRow[Globals.Payment.Date.ToString()].ToString();
            InfoTxt.Text = FuturePaymentRow[Globals.Payment.Info.ToString()].ToString();
            _ProjectID = Convert.ToInt32(FuturePaymentRow[Globals.Payment.ProjectID.ToString()]);

        }
        #endregion
        //---------------------------------------------------------------------------
        #region Events
        private void AEFuturePaymentForm_Load(object sender, EventArgs e)
        {
            PCalendar = new PersianCalendar();

            // Only new entries get a default date. Month and day are zero-padded so the digits
            // fill the 0000/00/00 mask; e.g. month 3 and day 7 become "03" and "07" and follow the
            // year digits.
            if (_FuturePaymentID == 0)
            {
                String j = PCalendar.GetMonth(DateTime.Now).ToString();
                if (j.Length == 1)
                    j = "0" + j;
                String j2 = PCalendar.GetDayOfMonth(DateTime.Now).ToString();
                if (j2.Length == 1)
                    j2 = "0" + j2;
                DateTxt.Text = PCalendar.GetYear(DateTime.Now).ToString() + j + j2;
            }
        }

        #endregion
        //---------------------------------------------------------------------------
        #region Controller events

        private void OkCmd_Click(object sender, EventArgs e)
        {
            // The date is checked first; on failure the handler returns and leaves the form open.
            if (!Globals.IsValidPDate(DateTxt.Text,true))
                return;

            long Amount;
            // Empty and non-numeric amounts each show a message and keep the form open; TryParse
            // also rejects values outside the long range.
            if (AmountTxt.Text == "")
            {
                MessageBox.Show("لطفا فیلدها را کامل کنید");
            }
            else if (!long.TryParse(AmountTxt.Text, out Amount))
            {
                MessageBox.Show("عدد وارد شده صحیح نمی باشد");
            }
            else
            {
                Boolean result = false;

                // Future payments are stored with receipt number 0 and marked received, and both
                // the Persian date text and its Gregorian equivalent from GetGDate are passed
                // along.
                int ReceiptNo = 0;
                bool IsReceived = true;
                DateTime d = Globals.GetGDate(DateTxt.Text);

                // InsertPayment counts as success only when it returns a value above 0.
                if (_FuturePaymentID == 0)
                {
                    if (DataLayer.Instance.InsertPayment(ReceiptNo, DateTxt.Text, d, Amount,""
                        , IsReceived, _ProjectID,InfoTxt.Text.Trim(),_PersonID,_DocumentID,false,Globals.PaymentKinds.FuturePayment,true) > 0)
                        result = true;
                }
                else
                    result = DataLayer.Instance.EditPayment(_FuturePaymentID, ReceiptNo, DateTxt.Text, d, Amount, "", IsReceived, _ProjectID, InfoTxt.Text.Trim(),false,Globals.PaymentKinds.FuturePayment);
                // On failure nothing is shown and the form stays open. On success, any listener on
                // the delegate is told to reload before the form is disposed.
                if (result)
                {
                    if (Globals.RefreshPaymentDelegate != null)
                        Globals.RefreshPaymentDelegate();
                    this.Dispose();
                }
            }
        }

        private void CancelCmd_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private void PayCmd_Click(object sender, EventArgs e)
        {

            // The member payment dialog is shown modally with the same row, and this form is
            // disposed after it closes, whatever its result.
            AEMemberPaymentForm MemberPaymentForm = new AEMemberPaymentForm(_FuturePaymentRow);
            MemberPaymentForm.Text = "ثبت پرداخت آتی";
            MemberPaymentForm.ShowDialog();
            this.Dispose();
        }


        #endregion
        //---------------------------------------------------------------------------
        #endregion

        private void DateTxt_GotFocus(object sender, EventArgs e)
        {
            // Selects the whole 10-character masked date so that typing replaces it.
            DateTxt.SelectionStart = 0;
            DateTxt.SelectionLength = 10;
        }
    }
}
