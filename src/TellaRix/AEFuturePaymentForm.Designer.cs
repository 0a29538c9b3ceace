namespace TellaRix
{
    partial class AEFuturePaymentForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.DateTxt = new MyMaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.CancelCmd = new System.Windows.Forms.Button();
            this.OkCmd = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.InfoTxt = new MyTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.PayCmd = new System.Windows.Forms.Button();
            this.AmountTxt = new MyTextBox();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.AmountTxt);
            this.panel2.Controls.Add(this.PayCmd);
            this.panel2.Controls.Add(this.InfoTxt);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.DateTxt);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.CancelCmd);
            this.panel2.Controls.Add(this.OkCmd);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Size = new System.Drawing.Size(334, 223);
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
            this.CancelCmd.Location = new System.Drawing.Point(102, 171);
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
            this.OkCmd.Location = new System.Drawing.Point(21, 171);
            this.OkCmd.Name = "OkCmd";
            this.OkCmd.Size = new System.Drawing.Size(75, 35);
            this.OkCmd.TabIndex = 3;
            this.OkCmd.Text = "تایید ویرایش";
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
            // InfoTxt
            // 
            this.InfoTxt.Location = new System.Drawing.Point(52, 94);
            this.InfoTxt.MaxLength = 150;
            this.InfoTxt.Multiline = true;
            this.InfoTxt.Name = "InfoTxt";
            this.InfoTxt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.InfoTxt.Size = new System.Drawing.Size(160, 59);
            this.InfoTxt.TabIndex = 2;
            this.InfoTxt.TextMode = TextKind.Text;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label6.Location = new System.Drawing.Point(218, 97);
            this.label6.Name = "label6";
            this.label6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label6.Size = new System.Drawing.Size(51, 13);
            this.label6.TabIndex = 54;
            this.label6.Text = "توضیحات:";
            // 
            // PayCmd
            // 
            this.PayCmd.Location = new System.Drawing.Point(173, 171);
            this.PayCmd.Name = "PayCmd";
            this.PayCmd.Size = new System.Drawing.Size(75, 35);
            this.PayCmd.TabIndex = 5;
            this.PayCmd.Text = "پرداخت";
            this.PayCmd.UseVisualStyleBackColor = true;
            this.PayCmd.Click += new System.EventHandler(this.PayCmd_Click);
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
            this.AmountTxt.TextMode = TextKind.Price;
            // 
            // AEFuturePaymentForm
            // 
            this.AcceptButton = this.OkCmd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelCmd;
            this.ClientSize = new System.Drawing.Size(356, 268);
            this.MaxButton = false;
            this.Name = "AEFuturePaymentForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "پرداخت آتی";
            this.Load += new System.EventHandler(this.AEFuturePaymentForm_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private MyMaskedTextBox DateTxt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button CancelCmd;
        private System.Windows.Forms.Button OkCmd;
        private System.Windows.Forms.Label label1;
        private MyTextBox InfoTxt;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button PayCmd;
        private MyTextBox AmountTxt;
    }
}
