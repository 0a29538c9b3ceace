/*
 * A Windows Forms dialog that adds or edits one future payment term for a project, holding an
 * amount and a Persian-calendar date. The project-id constructor opens it in add mode. The DataRow
 * constructor prefills the fields and stores the term's id. A nonzero _ProjectPaymentTermID then
 * selects edit mode in both Load and OK. OK checks the date, parses the amount, and calls the
 * DataLayer insert or edit; on success it runs the shared refresh delegate and disposes the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Web;

using System.Globalization;

namespace TellaRix
{
    public class AEProjectPaymentsTerm : MyForm
    {
        #region Declaration.
        /// <summary>
        /// Zero means add mode; only the DataRow constructor sets it.
        /// </summary>
        long _ProjectPaymentTermID;
        int _ProjectID;
        DataRow _ProjectPaymentsTermRow;
        PersianCalendar PCalendar;
        #endregion
        #region Constructor and Load.
        public AEProjectPaymentsTerm(int ProjectID)
        {
            InitializeComponent();
            _ProjectID = ProjectID;
        }
        public AEProjectPaymentsTerm(DataRow ProjectPaymentsTermRow)
        {
            InitializeComponent();
            _ProjectPaymentsTermRow = ProjectPaymentsTermRow;

            _ProjectPaymentTermID = Convert.ToInt64(ProjectPaymentsTermRow[Globals.ProjectPaymentsTerm.ProjectPaymentsTermID.ToString()]);
            AmountTxt.Text = ProjectPaymentsTermRow[Globals.ProjectPaymentsTerm.Amount.ToString()].ToString();
            DateTxt.Text = ProjectPaymentsTermRow[Globals.ProjectPaymentsTerm.PaymentDate.ToString()].ToString();

            _ProjectID = Convert.ToInt32(ProjectPaymentsTermRow[Globals.Payment.ProjectID.ToString()]);
        }

        private void AEProjectPaymentsTermForm_Load(object sender, EventArgs e)
        {
            PCalendar = new PersianCalendar();

            // The constructor runs before Load, so in edit mode the row's date is kept and only a
            // new term gets today's date.
            if (_ProjectPaymentTermID == 0)
            {
                string MonthString = PCalendar.GetMonth(DateTime.Now).ToString();
                if (MonthString.Length == 1)
                    MonthString = "0" +MonthString ;

                string DayString = PCalendar.GetDayOfMonth(DateTime.Now).ToString();
                if (DayString.Length == 1)
                    DayString = "0" + DayString;

                // Month and day are zero-padded so the digits line up with the "0000/00/00" mask,
                // e.g. year 1402, month 3, day 7 gives "14020307".
                DateTxt.Text = PCalendar.GetYear(DateTime.Now) + MonthString + DayString;
            }
        }
        #endregion
        #region Events.
        private void OkCmd_Click(object sender, EventArgs e)
        {
            // An invalid date ends the click here, leaving the form open for correction.
            if (!Globals.IsValidPDate(DateTxt.Text, true))
                return;

            long Amount;
            if (AmountTxt.Text == "")
            {
                MessageBox.Show("لطفا فیلدها را کامل کنید");
            }
            // Pasted text, or a number too long for a long, is refused rather than thrown on.
            else if (!long.TryParse(AmountTxt.Text, out Amount))
            {
                MessageBox.Show("عدد وارد شده صحیح نمی باشد");
            }
            else
            {
                bool Result = false;

                // An insert counts as successful only when the DataLayer returns a positive value.
                if (_ProjectPaymentTermID == 0)
                {
                    if (DataLayer.Instance.InsertProjectPaymentsTerm(_ProjectID, DateTxt.Text, Amount) > 0)
                        Result = true;
                }
                else
                {
                    // The id sent to the edit call is read again from the row and converted to
                    // int.
                    int ProjectPaymentsTermID = Convert.ToInt32(_ProjectPaymentsTermRow[Globals.ProjectPaymentsTerm.ProjectPaymentsTermID.ToString()]);

                    Result = DataLayer.Instance.EditProjectPaymentsTerm(ProjectPaymentsTermID, DateTxt.Text, Amount);
                }

                // On failure no message is shown and the form stays open with the entered values.
                if (Result)
                {
                    // Listeners are notified only when the delegate has been assigned; the dialog
                    // then closes by disposing itself.
                    if (Globals.RefreshProjectPaymentsTermDelegate != null)
                        Globals.RefreshProjectPaymentsTermDelegate();

                    Dispose();
                }
            }
        }
        private void CancelCmd_Click(object sender, EventArgs e)
        {
            Dispose();
        }
        private void DateTxt_GotFocus(object sender, EventArgs e)
        {
            // Ten characters span the whole "0000/00/00" mask, eight digits plus two slashes, so
            // typing replaces the full date.
            DateTxt.SelectionStart = 0;
            DateTxt.SelectionLength = 10;
        }
        #endregion
        #region Design.
        //Constructor and Dispose.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private MyMaskedTextBox DateTxt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button CancelCmd;
        private System.Windows.Forms.Button OkCmd;
        private System.Windows.Forms.Label label1;
        private MyTextBox AmountTxt;

        /// <summary>
        /// AmountTxt is capped at 10 characters, which keeps the typed amount within long's range
        /// for the TryParse in OkCmd_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.DateTxt = new TellaRix.MyMaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.CancelCmd = new System.Windows.Forms.Button();
            this.OkCmd = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.AmountTxt = new TellaRix.MyTextBox();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.AmountTxt);
            this.panel2.Controls.Add(this.DateTxt);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.CancelCmd);
            this.panel2.Controls.Add(this.OkCmd);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Size = new System.Drawing.Size(334, 160);
            // 
            // DateTxt
            // 
            this.DateTxt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.DateTxt.Location = new System.Drawing.Point(52, 67);
            this.DateTxt.Mask = "0000/00/00";
            this.DateTxt.Name = "DateTxt";
            this.DateTxt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.DateTxt.Size = new System.Drawing.Size(160, 21);
            this.DateTxt.TabIndex = 1;
            this.DateTxt.GotFocus += new System.EventHandler(this.DateTxt_GotFocus);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label4.Location = new System.Drawing.Point(218, 67);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 50;
            this.label4.Text = "تاریخ دریافت:";
            // 
            // CancelCmd
            // 
            this.CancelCmd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelCmd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.CancelCmd.Location = new System.Drawing.Point(106, 105);
            this.CancelCmd.Name = "CancelCmd";
            this.CancelCmd.Size = new System.Drawing.Size(65, 35);
            this.CancelCmd.TabIndex = 4;
            this.CancelCmd.Text = "انصراف";
            this.CancelCmd.UseVisualStyleBackColor = true;
            this.CancelCmd.Click += new System.EventHandler(this.CancelCmd_Click);
            // 
            // OkCmd
            // 
            this.OkCmd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.OkCmd.Location = new System.Drawing.Point(25, 105);
            this.OkCmd.Name = "OkCmd";
            this.OkCmd.Size = new System.Drawing.Size(75, 35);
            this.OkCmd.TabIndex = 3;
            this.OkCmd.Text = "تایید";
            this.OkCmd.UseVisualStyleBackColor = true;
            this.OkCmd.Click += new System.EventHandler(this.OkCmd_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label1.Location = new System.Drawing.Point(218, 43);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 49;
            this.label1.Text = "مبلغ:";
            // 
            // AmountTxt
            // 
            this.AmountTxt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.AmountTxt.Location = new System.Drawing.Point(52, 40);
            this.AmountTxt.MaxLength = 10;
            this.AmountTxt.Name = "AmountTxt";
            this.AmountTxt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.AmountTxt.Size = new System.Drawing.Size(160, 21);
            this.AmountTxt.TabIndex = 0;
            this.AmountTxt.TextMode = TellaRix.TextKind.Price;
            // 
            // AEProjectPaymentsTerm
            // 
            this.AcceptButton = this.OkCmd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelCmd;
            this.ClientSize = new System.Drawing.Size(356, 205);
            this.MaxButton = false;
            this.Name = "AEProjectPaymentsTerm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "پرداخت آتی پروژه";
            this.Load += new System.EventHandler(this.AEProjectPaymentsTermForm_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
