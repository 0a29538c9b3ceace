/*
 * Shows one found payment row as a read-only dialog. The constructor builds an eleven-row table of
 * column name, caption and display text. It then adds one caption label and one read-only text box
 * per row to panel2, stacking the rows 27 pixels apart above the OK button.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TellaRix
{
    /// <summary>
    /// The receipt that the receipt search found, read-only: one caption and one read-only box
    /// (named after its column) per detail.
    /// </summary>
    public class ViewReceipt : MyForm
    {
        private Button OkCmd;

        public ViewReceipt(DataRow Row)
        {
            InitializeComponent();

            // Each row is column name (the box's Name), caption, and shown text. Amount is
            // formatted with "#,##0" in the current culture, so 1400000 gives 1,400,000. Type
            // shows دریافت for true and پرداخت for false. Both conversions throw on a DBNull cell,
            // so these two columns must hold values.
            string[,] Details = {
                { Globals.Person.Name.ToString(), "پرداخت کننده:", Row[Globals.Person.Name.ToString()].ToString() },
                { Globals.Document.RegisterNumber.ToString(), "شماره عضویت:", Row[Globals.Document.RegisterNumber.ToString()].ToString() },
                { Globals.Project.ProjectName.ToString(), "پروژه:", Row[Globals.Project.ProjectName.ToString()].ToString() },
                { Globals.Payment.Amount.ToString(), "مبلغ:", Convert.ToDouble(Row[Globals.Payment.Amount.ToString()]).ToString("#,##0") },
                { Globals.Payment.Date.ToString(), "تاریخ:", Row[Globals.Payment.Date.ToString()].ToString() },
                { Globals.Payment.ReceiptNumber.ToString(), "شماره رسید/چک:", Row[Globals.Payment.ReceiptNumber.ToString()].ToString() },
                { Globals.Payment.BankName.ToString(), "بانک:", Row[Globals.Payment.BankName.ToString()].ToString() },
                { Globals.Account.AccountNo.ToString(), "شماره حساب:", Row[Globals.Account.AccountNo.ToString()].ToString() },
                { Globals.PaymentKind.PaymentKindName.ToString(), "نوع رسید:", Row[Globals.PaymentKind.PaymentKindName.ToString()].ToString() },
                { Globals.Payment.Type.ToString(), "دریافت/پرداخت:", Convert.ToBoolean(Row[Globals.Payment.Type.ToString()]) ? "دریافت" : "پرداخت" },
                { Globals.Payment.Info.ToString(), "توضیحات:", Row[Globals.Payment.Info.ToString()].ToString() }
            };
            for (int i = 0; i < Details.GetLength(0); i++)
            {
                // Labels sit at y = 18 + 27i and boxes at 15 + 27i, three pixels higher to line up
                // with the text. For the last row (i = 10) that puts the label at 288 and the box
                // at 285, above the OK button at 316.
                panel2.Controls.Add(new Label { Text = Details[i, 1], Location = new Point(228, 18 + 27 * i), AutoSize = true, RightToLeft = RightToLeft.Yes });
                panel2.Controls.Add(new TextBox { Name = Details[i, 0], Text = Details[i, 2], ReadOnly = true, Location = new Point(22, 15 + 27 * i), Size = new Size(200, 21), RightToLeft = RightToLeft.Yes });
            }
        }

        /// <summary>
        /// OkCmd is both the accept and the cancel button and carries DialogResult.OK, so Enter and
        /// Escape both press it.
        /// </summary>
        private void InitializeComponent()
        {
            this.OkCmd = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.OkCmd);
            this.panel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel2.Size = new System.Drawing.Size(336, 364);
            // 
            // OkCmd
            // 
            this.OkCmd.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkCmd.Location = new System.Drawing.Point(22, 316);
            this.OkCmd.Name = "OkCmd";
            this.OkCmd.Size = new System.Drawing.Size(75, 35);
            this.OkCmd.TabIndex = 0;
            this.OkCmd.Text = "تایید";
            this.OkCmd.UseVisualStyleBackColor = true;
            // 
            // ViewReceipt
            // 
            this.AcceptButton = this.OkCmd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.OkCmd;
            this.ClientSize = new System.Drawing.Size(358, 409);
            this.MaxButton = false;
            this.Name = "ViewReceipt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "مشاهده رسید";
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
