/*
 * Lays out a right-to-left login dialog in the base form's panel2 and wires its two buttons, with
 * Enter pressing OK and Escape pressing Cancel. OK checks the typed pair through
 * DataLayer.Instance.Login, and Cancel only disposes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TellaRix
{
    /// <summary>
    /// Asks for the user name and password when users exist; a right pair sets Globals.UserID and
    /// closes the dialog, a wrong one is refused and the dialog stays open.
    /// </summary>
    public class LoginForm : MyForm
    {
        private Label label1;
        private Label label2;
        private MyTextBox UserNameTxt;
        private MyTextBox PasswordTxt;
        private Button OkCmd;
        private Button CancelCmd;

        public LoginForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.UserNameTxt = new MyTextBox();
            this.PasswordTxt = new MyTextBox();
            this.OkCmd = new Button();
            this.CancelCmd = new Button();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.UserNameTxt);
            this.panel2.Controls.Add(this.PasswordTxt);
            this.panel2.Controls.Add(this.OkCmd);
            this.panel2.Controls.Add(this.CancelCmd);
            this.label1.Location = new Point(200, 20);
            this.label1.Size = new Size(80, 20);
            this.label1.Text = "نام کاربری:";
            this.label2.Location = new Point(200, 55);
            this.label2.Size = new Size(80, 20);
            this.label2.Text = "رمز عبور:";
            this.UserNameTxt.Location = new Point(30, 20);
            this.UserNameTxt.Name = "UserNameTxt";
            this.UserNameTxt.Size = new Size(160, 21);
            this.UserNameTxt.TabIndex = 0;
            this.PasswordTxt.Location = new Point(30, 55);
            this.PasswordTxt.Name = "PasswordTxt";
            this.PasswordTxt.Size = new Size(160, 21);
            this.PasswordTxt.TabIndex = 1;
            this.PasswordTxt.UseSystemPasswordChar = true;
            this.OkCmd.Location = new Point(125, 95);
            this.OkCmd.Size = new Size(65, 35);
            this.OkCmd.TabIndex = 2;
            this.OkCmd.Text = "ورود";
            this.OkCmd.Click += new EventHandler(this.OkCmd_Click);
            this.CancelCmd.DialogResult = DialogResult.Cancel;
            this.CancelCmd.Location = new Point(50, 95);
            this.CancelCmd.Size = new Size(65, 35);
            this.CancelCmd.TabIndex = 3;
            this.CancelCmd.Text = "انصراف";
            this.CancelCmd.Click += new EventHandler(this.CancelCmd_Click);
            this.AcceptButton = this.OkCmd;
            this.CancelButton = this.CancelCmd;
            this.ClientSize = new Size(320, 190);
            this.MaxButton = false;
            this.Name = "LoginForm";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ورود به سیستم";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private void OkCmd_Click(object sender, EventArgs e)
        {
            long UserID = DataLayer.Instance.Login(UserNameTxt.Text, PasswordTxt.Text);
            // A returned id of 0 is taken as a refused pair; OkCmd has no DialogResult, so
            // returning here keeps the dialog up for another try.
            if (UserID == 0)
            {
                MessageBox.Show("نام کاربری یا رمز عبور اشتباه است");
                return;
            }
            // The id is stored before the form is disposed; the Cancel path disposes without
            // touching Globals.UserID, so it keeps whatever value it had.
            Globals.UserID = UserID;
            Dispose();
        }

        private void CancelCmd_Click(object sender, EventArgs e)
        {
            Dispose();
        }
    }
}
