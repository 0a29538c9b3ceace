namespace TellaRix
{
    partial class AEAccountForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AccountNoTxt = new TellaRix.MyTextBox();
            this.CancelCmd = new System.Windows.Forms.Button();
            this.OkCmd = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.OwnerNameTxt = new TellaRix.MyTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BankDDL = new System.Windows.Forms.ComboBox();
            this.StartAssetTxt = new TellaRix.MyTextBox();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.BankDDL);
            this.panel2.Controls.Add(this.StartAssetTxt);
            this.panel2.Controls.Add(this.OwnerNameTxt);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.AccountNoTxt);
            this.panel2.Controls.Add(this.CancelCmd);
            this.panel2.Controls.Add(this.OkCmd);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Size = new System.Drawing.Size(336, 232);
            // 
            // AccountNoTxt
            // 
            this.AccountNoTxt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.AccountNoTxt.Location = new System.Drawing.Point(52, 43);
            this.AccountNoTxt.MaxLength = 30;
            this.AccountNoTxt.Name = "AccountNoTxt";
            this.AccountNoTxt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.AccountNoTxt.Size = new System.Drawing.Size(160, 21);
            this.AccountNoTxt.TabIndex = 0;
            // 
            // CancelCmd
            // 
            this.CancelCmd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelCmd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.CancelCmd.Location = new System.Drawing.Point(101, 178);
            this.CancelCmd.Name = "CancelCmd";
            this.CancelCmd.Size = new System.Drawing.Size(65, 35);
            this.CancelCmd.TabIndex = 5;
            this.CancelCmd.Text = "انصراف";
            this.CancelCmd.UseVisualStyleBackColor = true;
            this.CancelCmd.Click += new System.EventHandler(this.CancelCmd_Click);
            // 
            // OkCmd
            // 
            this.OkCmd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.OkCmd.Location = new System.Drawing.Point(20, 178);
            this.OkCmd.Name = "OkCmd";
            this.OkCmd.Size = new System.Drawing.Size(75, 35);
            this.OkCmd.TabIndex = 4;
            this.OkCmd.Text = "تایید";
            this.OkCmd.UseVisualStyleBackColor = true;
            this.OkCmd.Click += new System.EventHandler(this.OkCmd_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label4.Location = new System.Drawing.Point(218, 98);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label4.Size = new System.Drawing.Size(82, 13);
            this.label4.TabIndex = 50;
            this.label4.Text = "* موجودی اولیه:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label3.Location = new System.Drawing.Point(218, 72);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 49;
            this.label3.Text = "* بانک:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label2.Location = new System.Drawing.Point(218, 43);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 47;
            this.label2.Text = "* شماره حساب:";
            // 
            // OwnerNameTxt
            // 
            this.OwnerNameTxt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.OwnerNameTxt.Location = new System.Drawing.Point(52, 122);
            this.OwnerNameTxt.MaxLength = 30;
            this.OwnerNameTxt.Name = "OwnerNameTxt";
            this.OwnerNameTxt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.OwnerNameTxt.Size = new System.Drawing.Size(160, 21);
            this.OwnerNameTxt.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label1.Location = new System.Drawing.Point(218, 125);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 52;
            this.label1.Text = "نام صاحب حساب:";
            // 
            // BankDDL
            // 
            this.BankDDL.FormattingEnabled = true;
            this.BankDDL.Location = new System.Drawing.Point(52, 70);
            this.BankDDL.Name = "BankDDL";
            this.BankDDL.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.BankDDL.Size = new System.Drawing.Size(160, 21);
            this.BankDDL.TabIndex = 1;
            // 
            // StartAssetTxt
            // 
            this.StartAssetTxt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.StartAssetTxt.TextMode = TextKind.Price;
            this.StartAssetTxt.Location = new System.Drawing.Point(52, 96);
            this.StartAssetTxt.MaxLength = 11;
            this.StartAssetTxt.Name = "StartAssetTxt";
            this.StartAssetTxt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartAssetTxt.Size = new System.Drawing.Size(160, 21);
            this.StartAssetTxt.TabIndex = 4;
            // 
            // AEAccountForm
            // 
            this.AcceptButton = this.OkCmd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelCmd;
            this.ClientSize = new System.Drawing.Size(358, 277);
            this.MaxButton = false;
            this.Name = "AEAccountForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "افزودن حساب بانکی";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private MyTextBox AccountNoTxt;
        private System.Windows.Forms.Button CancelCmd;
        private System.Windows.Forms.Button OkCmd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private MyTextBox OwnerNameTxt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox BankDDL;
        private MyTextBox StartAssetTxt;
    }
}
