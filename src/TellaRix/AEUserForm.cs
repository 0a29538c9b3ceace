/*
 * Dialog that creates or edits a login user. Both constructors build the controls, then
 * RefreshRoles fills RoleDDL and selects a role. OkCmd_Click requires every field and a selected
 * role, and reads the RoleID from the selected item's Value1. It inserts the user when _UserID is
 * zero and edits the user otherwise.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TellaRix
{
    /// <summary>
    /// Adds a user, or edits the one whose row it is given: names, user name, password and role;
    /// after a save the users screen reloads through RefreshUserDelegate.
    /// </summary>
    public class AEUserForm : MyForm
    {
        #region Variables
        /// <summary>
        /// Zero means the dialog adds a new user; otherwise it is the ID of the edited row.
        /// </summary>
        long _UserID = 0;
        #endregion Variables

        #region Constructors
        public AEUserForm()
        {
            InitializeComponent();
            // Passing 0 selects a role whose id is 0 if one exists, otherwise the first item.
            RefreshRoles(0);
        }

        public AEUserForm(DataRow Row)
        {
            InitializeComponent();
            _UserID = Convert.ToInt64(Row[Globals.User.UserID.ToString()]);
            FNameTxt.Text = Row[Globals.User.FName.ToString()].ToString();
            LNameTxt.Text = Row[Globals.User.LName.ToString()].ToString();
            UserNameTxt.Text = Row[Globals.User.UserName.ToString()].ToString();
            // The stored password is loaded into the hidden-character box. Saving without touching
            // it writes the same value back.
            PasswordTxt.Text = Row[Globals.User.Password.ToString()].ToString();
            RefreshRoles(Convert.ToInt32(Row[Globals.User.RoleID.ToString()]));
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Fills the role list (Value1 holds the RoleID) and selects the given role, else the first.
        /// </summary>
        private void RefreshRoles(int RoleID)
        {
            DataTable RoleTbl = DataLayer.Instance.GetRoles();
            if (RoleTbl == null) return;
            foreach (DataRow dr in RoleTbl.Rows)
            {
                Globals.ComboboxItem item = new Globals.ComboboxItem();
                item.Text = dr[Globals.Role.RoleName.ToString()].ToString();
                item.Value1 = Convert.ToInt32(dr[Globals.Role.RoleID.ToString()]);
                RoleDDL.Items.Add(item);
                // Value1 was boxed as an int just above, so this cast matches it. If two rows
                // share the wanted id, the later one stays selected.
                if ((int)item.Value1 == RoleID)
                    RoleDDL.SelectedItem = item;
            }
            // If no id matched, as with RoleID 0 for a new user, the first role is chosen. With an
            // empty table nothing is selected, and OK refuses to save.
            if (RoleDDL.SelectedIndex == -1 && RoleDDL.Items.Count > 0)
                RoleDDL.SelectedIndex = 0;
        }
        #endregion Methods

        #region Event Handlers
        private void OkCmd_Click(object sender, EventArgs e)
        {
            // Fields are compared without trimming, so a value made only of spaces counts as
            // filled.
            if (FNameTxt.Text == "" || LNameTxt.Text == "" || UserNameTxt.Text == "" ||
                PasswordTxt.Text == "" || RoleDDL.SelectedItem == null)
            {
                MessageBox.Show("لطفا فیلدها را کامل کنید");
                return;
            }

            // Every item RefreshRoles adds is a ComboboxItem with an int Value1, and this cast
            // relies on that.
            int RoleID = (int)((Globals.ComboboxItem)RoleDDL.SelectedItem).Value1;
            bool result;
            if (_UserID == 0)
                result = DataLayer.Instance.InsertUser(FNameTxt.Text, LNameTxt.Text, UserNameTxt.Text, PasswordTxt.Text, RoleID) > 0;
            else
                result = DataLayer.Instance.EditUser(_UserID, FNameTxt.Text, LNameTxt.Text, UserNameTxt.Text, PasswordTxt.Text, RoleID);

            // On failure the dialog stays open with the entered values.
            if (result)
            {
                if (Globals.RefreshUserDelegate != null)
                    Globals.RefreshUserDelegate();
                Dispose();
            }
        }

        private void CancelCmd_Click(object sender, EventArgs e)
        {
            Dispose();
        }
        #endregion Event Handlers

        #region Design
        private MyTextBox FNameTxt;
        private MyTextBox LNameTxt;
        private MyTextBox UserNameTxt;
        private MyTextBox PasswordTxt;
        private ComboBox RoleDDL;
        private Button OkCmd;
        private Button CancelCmd;

        /// <summary>
        /// Rows are 28 pixels apart: field i sits at y 20 + 28i, with its label 3 pixels lower. The
        /// role box (i = 4) therefore sits at y 132 and ends at 153, above the buttons at 165.
        /// </summary>
        private void InitializeComponent()
        {
            this.FNameTxt = new MyTextBox();
            this.LNameTxt = new MyTextBox();
            this.UserNameTxt = new MyTextBox();
            this.PasswordTxt = new MyTextBox();
            this.RoleDDL = new ComboBox();
            this.OkCmd = new Button();
            this.CancelCmd = new Button();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            string[] Labels = { "* نام:", "* نام خانوادگی:", "* نام کاربری:", "* رمز عبور:", "* نقش:" };
            Control[] Fields = { FNameTxt, LNameTxt, UserNameTxt, PasswordTxt, RoleDDL };
            for (int i = 0; i < Fields.Length; i++)
            {
                this.panel2.Controls.Add(new Label { Location = new Point(218, 23 + i * 28), Size = new Size(90, 20), Text = Labels[i] });
                Fields[i].Location = new Point(52, 20 + i * 28);
                Fields[i].Size = new Size(160, 21);
                Fields[i].TabIndex = i;
                this.panel2.Controls.Add(Fields[i]);
            }
            this.FNameTxt.MaxLength = 50;
            this.LNameTxt.MaxLength = 50;
            this.UserNameTxt.MaxLength = 50;
            this.PasswordTxt.MaxLength = 50;
            this.PasswordTxt.UseSystemPasswordChar = true;
            this.RoleDDL.DropDownStyle = ComboBoxStyle.DropDownList;
            this.panel2.Controls.Add(this.OkCmd);
            this.panel2.Controls.Add(this.CancelCmd);
            this.OkCmd.Location = new Point(25, 165);
            this.OkCmd.Size = new Size(75, 35);
            this.OkCmd.TabIndex = 5;
            this.OkCmd.Text = "تایید";
            this.OkCmd.Click += new EventHandler(this.OkCmd_Click);
            this.CancelCmd.DialogResult = DialogResult.Cancel;
            this.CancelCmd.Location = new Point(106, 165);
            this.CancelCmd.Size = new Size(65, 35);
            this.CancelCmd.TabIndex = 6;
            this.CancelCmd.Text = "انصراف";
            this.CancelCmd.Click += new EventHandler(this.CancelCmd_Click);
            this.AcceptButton = this.OkCmd;
            this.CancelButton = this.CancelCmd;
            this.ClientSize = new Size(340, 260);
            this.MaxButton = false;
            this.Name = "AEUserForm";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "افزودن کاربر";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Design
    }
}
