namespace TellaRix
{
    partial class AEDocumentForm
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
            this.CancelCmd = new System.Windows.Forms.Button();
            this.OkCmd = new System.Windows.Forms.Button();
            this.RegTxt = new TellaRix.MyTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ProjectDDL = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TotalPriceRadio = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.MetrajPriceRadio = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.AddressTxt = new TellaRix.MyTextBox();
            this.TotalPriceTxt = new TellaRix.MyTextBox();
            this.MetrajPriceTxt = new TellaRix.MyTextBox();
            this.AreaTxt = new TellaRix.MyTextBox();
            this.DiscountTxt = new TellaRix.MyTextBox();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.DiscountTxt);
            this.panel2.Controls.Add(this.AreaTxt);
            this.panel2.Controls.Add(this.MetrajPriceTxt);
            this.panel2.Controls.Add(this.TotalPriceTxt);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.MetrajPriceRadio);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.TotalPriceRadio);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.ProjectDDL);
            this.panel2.Controls.Add(this.CancelCmd);
            this.panel2.Controls.Add(this.OkCmd);
            this.panel2.Controls.Add(this.AddressTxt);
            this.panel2.Controls.Add(this.RegTxt);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel2.Size = new System.Drawing.Size(505, 277);
            // 
            // CancelCmd
            // 
            this.CancelCmd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelCmd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.CancelCmd.Location = new System.Drawing.Point(94, 221);
            this.CancelCmd.Name = "CancelCmd";
            this.CancelCmd.Size = new System.Drawing.Size(65, 35);
            this.CancelCmd.TabIndex = 10;
            this.CancelCmd.Text = "انصراف";
            this.CancelCmd.UseVisualStyleBackColor = true;
            // 
            // OkCmd
            // 
            this.OkCmd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.OkCmd.Location = new System.Drawing.Point(13, 221);
            this.OkCmd.Name = "OkCmd";
            this.OkCmd.Size = new System.Drawing.Size(75, 35);
            this.OkCmd.TabIndex = 9;
            this.OkCmd.Text = "تایید";
            this.OkCmd.UseVisualStyleBackColor = true;
            this.OkCmd.Click += new System.EventHandler(this.OkCmd_Click);
            // 
            // RegTxt
            // 
            this.RegTxt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.RegTxt.Location = new System.Drawing.Point(43, 29);
            this.RegTxt.MaxLength = 30;
            this.RegTxt.Name = "RegTxt";
            this.RegTxt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RegTxt.Size = new System.Drawing.Size(289, 21);
            this.RegTxt.TabIndex = 0;
            this.RegTxt.TextMode = TellaRix.TextKind.Text;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label4.Location = new System.Drawing.Point(338, 29);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label4.Size = new System.Drawing.Size(78, 13);
            this.label4.TabIndex = 27;
            this.label4.Text = "شماره عضویت:";
            // 
            // ProjectDDL
            // 
            this.ProjectDDL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ProjectDDL.FormattingEnabled = true;
            this.ProjectDDL.Location = new System.Drawing.Point(43, 140);
            this.ProjectDDL.Name = "ProjectDDL";
            this.ProjectDDL.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ProjectDDL.Size = new System.Drawing.Size(289, 21);
            this.ProjectDDL.TabIndex = 7;
            this.ProjectDDL.SelectedIndexChanged += new System.EventHandler(this.ProjectDDL_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label2.Location = new System.Drawing.Point(338, 143);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 34;
            this.label2.Text = "پروژه:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label3.Location = new System.Drawing.Point(338, 113);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 36;
            this.label3.Text = "تخفیف:";
            // 
            // TotalPriceRadio
            // 
            this.TotalPriceRadio.AutoSize = true;
            this.TotalPriceRadio.Checked = true;
            this.TotalPriceRadio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.TotalPriceRadio.Location = new System.Drawing.Point(336, 58);
            this.TotalPriceRadio.Name = "TotalPriceRadio";
            this.TotalPriceRadio.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TotalPriceRadio.Size = new System.Drawing.Size(71, 17);
            this.TotalPriceRadio.TabIndex = 2;
            this.TotalPriceRadio.TabStop = true;
            this.TotalPriceRadio.Text = "قیمت کل:";
            this.TotalPriceRadio.UseVisualStyleBackColor = true;
            this.TotalPriceRadio.CheckedChanged += new System.EventHandler(this.TotalPriceRadio_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label7.Location = new System.Drawing.Point(127, 87);
            this.label7.Name = "label7";
            this.label7.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label7.Size = new System.Drawing.Size(95, 13);
            this.label7.TabIndex = 39;
            this.label7.Text = "متراژ آپارتمان/زمین:";
            // 
            // MetrajPriceRadio
            // 
            this.MetrajPriceRadio.AutoSize = true;
            this.MetrajPriceRadio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.MetrajPriceRadio.Location = new System.Drawing.Point(336, 85);
            this.MetrajPriceRadio.Name = "MetrajPriceRadio";
            this.MetrajPriceRadio.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.MetrajPriceRadio.Size = new System.Drawing.Size(123, 17);
            this.MetrajPriceRadio.TabIndex = 4;
            this.MetrajPriceRadio.Text = "قیمت بر حسب متراژ:";
            this.MetrajPriceRadio.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label1.Location = new System.Drawing.Point(338, 171);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 42;
            this.label1.Text = "آدرس:";
            // 
            // AddressTxt
            // 
            this.AddressTxt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.AddressTxt.Location = new System.Drawing.Point(43, 168);
            this.AddressTxt.MaxLength = 100;
            this.AddressTxt.Name = "AddressTxt";
            this.AddressTxt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.AddressTxt.Size = new System.Drawing.Size(289, 21);
            this.AddressTxt.TabIndex = 8;
            this.AddressTxt.TextMode = TellaRix.TextKind.Text;
            // 
            // TotalPriceTxt
            // 
            this.TotalPriceTxt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.TotalPriceTxt.Location = new System.Drawing.Point(43, 57);
            this.TotalPriceTxt.MaxLength = 12;
            this.TotalPriceTxt.Name = "TotalPriceTxt";
            this.TotalPriceTxt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TotalPriceTxt.Size = new System.Drawing.Size(287, 21);
            this.TotalPriceTxt.TabIndex = 3;
            this.TotalPriceTxt.TextMode = TellaRix.TextKind.Price;
            // 
            // MetrajPriceTxt
            // 
            this.MetrajPriceTxt.Enabled = false;
            this.MetrajPriceTxt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.MetrajPriceTxt.Location = new System.Drawing.Point(228, 84);
            this.MetrajPriceTxt.MaxLength = 9;
            this.MetrajPriceTxt.Name = "MetrajPriceTxt";
            this.MetrajPriceTxt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.MetrajPriceTxt.Size = new System.Drawing.Size(102, 21);
            this.MetrajPriceTxt.TabIndex = 5;
            this.MetrajPriceTxt.Text = "0";
            this.MetrajPriceTxt.TextMode = TellaRix.TextKind.Price;
            // 
            // AreaTxt
            // 
            this.AreaTxt.Enabled = false;
            this.AreaTxt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.AreaTxt.Location = new System.Drawing.Point(43, 85);
            this.AreaTxt.MaxLength = 4;
            this.AreaTxt.Name = "AreaTxt";
            this.AreaTxt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.AreaTxt.Size = new System.Drawing.Size(78, 21);
            this.AreaTxt.TabIndex = 6;
            this.AreaTxt.Text = "0";
            this.AreaTxt.TextMode = TellaRix.TextKind.Integer;
            // 
            // DiscountTxt
            // 
            this.DiscountTxt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.DiscountTxt.Location = new System.Drawing.Point(43, 111);
            this.DiscountTxt.MaxLength = 9;
            this.DiscountTxt.Name = "DiscountTxt";
            this.DiscountTxt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.DiscountTxt.Size = new System.Drawing.Size(289, 21);
            this.DiscountTxt.TabIndex = 7;
            this.DiscountTxt.Text = "0";
            this.DiscountTxt.TextMode = TellaRix.TextKind.Price;
            // 
            // AEDocumentForm
            // 
            this.AcceptButton = this.OkCmd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelCmd;
            this.ClientSize = new System.Drawing.Size(527, 322);
            this.MaxButton = false;
            this.Name = "AEDocumentForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ایجاد پرونده جدید";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button CancelCmd;
        private System.Windows.Forms.Button OkCmd;
        private TellaRix.MyTextBox RegTxt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox ProjectDDL;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton TotalPriceRadio;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton MetrajPriceRadio;
        private System.Windows.Forms.Label label1;
        private TellaRix.MyTextBox AddressTxt;
        private TellaRix.MyTextBox TotalPriceTxt;
        private TellaRix.MyTextBox MetrajPriceTxt;
        private TellaRix.MyTextBox AreaTxt;
        private TellaRix.MyTextBox DiscountTxt;
    }
}
