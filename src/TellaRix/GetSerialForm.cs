/*
 * Builds a fixed-size, right-to-left activation dialog inside the base form's panel2, showing the
 * given message and Globals.HW_Serial above a code box. Its OK button closes it with
 * DialogResult.OK, also on Enter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TellaRix
{
    /// <summary>
    /// Shows why activation is needed and takes an activation code; ObjectsSN.Validate judges it
    /// after the dialog closes.
    /// </summary>
    public class GetSerialForm : MyForm
    {
        private Label MessageLbl;
        private Label SerialLbl;
        private MyTextBox CodeTxt;
        private Button OkCmd;

        public GetSerialForm(string Message)
        {
            InitializeComponent();
            MessageLbl.Text = Message;
            SerialLbl.Text = "شماره سخت افزار: " + Globals.HW_Serial;
        }

        private void InitializeComponent()
        {
            this.MessageLbl = new Label();
            this.SerialLbl = new Label();
            this.CodeTxt = new MyTextBox();
            this.OkCmd = new Button();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            this.panel2.Controls.Add(this.MessageLbl);
            this.panel2.Controls.Add(this.SerialLbl);
            this.panel2.Controls.Add(this.CodeTxt);
            this.panel2.Controls.Add(this.OkCmd);
            this.MessageLbl.Location = new Point(15, 10);
            this.MessageLbl.Size = new Size(370, 40);
            this.SerialLbl.Location = new Point(15, 55);
            this.SerialLbl.Size = new Size(370, 20);
            this.CodeTxt.Location = new Point(15, 85);
            this.CodeTxt.Name = "CodeTxt";
            this.CodeTxt.Size = new Size(370, 21);
            this.CodeTxt.TabIndex = 0;
            this.OkCmd.DialogResult = DialogResult.OK;
            this.OkCmd.Location = new Point(160, 120);
            this.OkCmd.Size = new Size(80, 35);
            this.OkCmd.TabIndex = 1;
            this.OkCmd.Text = "تایید";
            this.AcceptButton = this.OkCmd;
            this.ClientSize = new Size(420, 210);
            this.MaxButton = false;
            this.Name = "GetSerialForm";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "فعال سازی";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
