/*
 * Dialog that names a role and sets its rights. The DataRow constructor loads the role's current
 * SP names into _Rights and checks the matching list items. OkCmd_Click saves the name first,
 * which gives a new role its RoleID. It then compares each checkbox with _Rights and inserts or
 * deletes only the differences.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TellaRix
{
    /// <summary>
    /// Adds a role, or edits the one whose row it is given: its name and its rights, one checkbox
    /// per entry of Globals.StoredProcedureNames (entry i is the right (Globals.StoredProcedures)i).
    /// Only the rights that changed are written; then RefreshRoleDelegate reloads the roles screen.
    /// </summary>
    public class AERoleForm : MyForm
    {
        #region Variables
        /// <summary>
        /// Zero means the dialog adds a new role; otherwise it is the ID of the edited row.
        /// </summary>
        int _RoleID = 0;
        /// <summary>
        /// The SP names the role held when the dialog opened.
        /// </summary>
        HashSet<string> _Rights = new HashSet<string>();
        #endregion Variables

        #region Constructors
        public AERoleForm()
        {
            InitializeComponent();
        }

        public AERoleForm(DataRow Row)
        {
            InitializeComponent();
            _RoleID = Convert.ToInt32(Row[Globals.Role.RoleID.ToString()]);
            RoleNameTxt.Text = Row[Globals.Role.RoleName.ToString()].ToString();

            // A null table leaves _Rights empty, so every box starts unchecked.
            DataTable AccessTbl = DataLayer.Instance.GetRoleAccess(_RoleID);
            if (AccessTbl != null)
                foreach (DataRow dr in AccessTbl.Rows)
                    _Rights.Add(dr[Globals.RoleAccess.SPName.ToString()].ToString());
            // Item i is matched by casting i to the StoredProcedures enum. The order of
            // StoredProcedureNames must therefore follow the enum's values, starting from zero.
            for (int i = 0; i < RightsList.Items.Count; i++)
                RightsList.SetItemChecked(i, _Rights.Contains(((Globals.StoredProcedures)i).ToString()));
        }
        #endregion Constructors

        #region Event Handlers
        private void OkCmd_Click(object sender, EventArgs e)
        {
            if (RoleNameTxt.Text.Trim() == "")
            {
                MessageBox.Show("لطفا فیلدها را کامل کنید");
                return;
            }

            if (_RoleID == 0)
            {
                // The role must exist before its rights can be written, so the insert comes first.
                // An id of zero or less stops here, with no rights saved.
                int RoleID = DataLayer.Instance.InsertRole(RoleNameTxt.Text);
                if (RoleID <= 0) return;
                // From here on, the rights loop uses the new role's id exactly as it would an
                // edited role's id.
                _RoleID = RoleID;
            }
            else if (!DataLayer.Instance.EditRole(_RoleID, RoleNameTxt.Text))
                return;

            for (int i = 0; i < RightsList.Items.Count; i++)
            {
                string SPName = ((Globals.StoredProcedures)i).ToString();
                bool Checked = RightsList.GetItemChecked(i);
                // For example, a right present in _Rights that is still checked needs no call. If
                // it is now unchecked, it is deleted. A right newly checked is inserted.
                if (Checked && !_Rights.Contains(SPName))
                    DataLayer.Instance.InsertRoleAccess(_RoleID, SPName, false);
                else if (!Checked && _Rights.Contains(SPName))
                    DataLayer.Instance.DeleteRoleAccess(_RoleID, SPName, false);
            }

            if (Globals.RefreshRoleDelegate != null)
                Globals.RefreshRoleDelegate();
            Dispose();
        }

        private void CancelCmd_Click(object sender, EventArgs e)
        {
            Dispose();
        }
        #endregion Event Handlers

        #region Design
        private Label label1;
        private MyTextBox RoleNameTxt;
        private CheckedListBox RightsList;
        private Button OkCmd;
        private Button CancelCmd;

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.RoleNameTxt = new MyTextBox();
            this.RightsList = new CheckedListBox();
            this.OkCmd = new Button();
            this.CancelCmd = new Button();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.RoleNameTxt);
            this.panel2.Controls.Add(this.RightsList);
            this.panel2.Controls.Add(this.OkCmd);
            this.panel2.Controls.Add(this.CancelCmd);
            this.label1.Location = new Point(268, 23);
            this.label1.Size = new Size(80, 20);
            this.label1.Text = "* نام نقش:";
            this.RoleNameTxt.Location = new Point(22, 20);
            this.RoleNameTxt.MaxLength = 50;
            this.RoleNameTxt.Size = new Size(240, 21);
            this.RoleNameTxt.TabIndex = 0;
            this.RightsList.CheckOnClick = true;
            // One item object per right: two rights share a name, and equal strings would share a check.
            for (int i = 0; i < Globals.StoredProcedureNames.Length; i++)
                this.RightsList.Items.Add(new Globals.ComboboxItem { Text = Globals.StoredProcedureNames[i], Value1 = i });
            this.RightsList.Location = new Point(22, 50);
            this.RightsList.Size = new Size(326, 330);
            this.RightsList.TabIndex = 1;
            this.OkCmd.Location = new Point(22, 392);
            this.OkCmd.Size = new Size(75, 35);
            this.OkCmd.TabIndex = 2;
            this.OkCmd.Text = "تایید";
            this.OkCmd.Click += new EventHandler(this.OkCmd_Click);
            this.CancelCmd.DialogResult = DialogResult.Cancel;
            this.CancelCmd.Location = new Point(103, 392);
            this.CancelCmd.Size = new Size(65, 35);
            this.CancelCmd.TabIndex = 3;
            this.CancelCmd.Text = "انصراف";
            this.CancelCmd.Click += new EventHandler(this.CancelCmd_Click);
            this.AcceptButton = this.OkCmd;
            this.CancelButton = this.CancelCmd;
            this.ClientSize = new Size(390, 480);
            this.MaxButton = false;
            this.Name = "AERoleForm";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ایجاد نقش جدید";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Design
    }
}
