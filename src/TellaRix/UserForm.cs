/*
 * Lists system users in a grid and lets the operator create, edit and delete them, each action
 * behind a privilege check. On load the form subscribes RefreshUsers to a global delegate and
 * unsubscribes it when disposed. RefreshUsers reloads UserTbl and hands it to
 * Globals.RefreshDataGridView. Search text sets a row filter on UserTbl's default view. The edit
 * paths look up the selected user's row in UserTbl by ID and pass that DataRow to AEUserForm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TellaRix
{
    public partial class UserForm : MyForm
    {
        /// <summary>
        /// Replaced by each RefreshUsers call; the search filter and the edit lookups both read
        /// this table.
        /// </summary>
        private DataTable UserTbl;

        public UserForm()
        {
            InitializeComponent();
            this._State = FormWindowState.Maximized;
        }


        #region OnLoad and OnDispose
        /// <summary>
        /// Removal matches on target and method, so this new delegate instance removes the one
        /// added in MemberForm_Load, and the global delegate no longer calls into the disposed
        /// form.
        /// </summary>
        private void UserForm_Dispose(object sender, EventArgs e)
        {
            Globals.RefreshUserDelegate -= new Globals.RefreshUser(RefreshUsers);
        }

        private void MemberForm_Load(object sender, EventArgs e)
        {
            // Subscribing in Load and unsubscribing on Disposed pairs each subscription with one
            // removal.
            Globals.RefreshUserDelegate += new Globals.RefreshUser(RefreshUsers);
            this.Disposed += new EventHandler(UserForm_Dispose);

            RefreshUsers();


            // Columns are found by the enum member names, so those names must equal the table's
            // column names. The indexer returns null for a missing name, and setting a property on
            // it then throws.
            if (UserGrid.DataSource != null)
            {

                // Hidden rather than removed, so the handlers can still read UserID from the
                // selected row.
                UserGrid.Columns[Globals.User.UserID.ToString()].Visible = false;
                UserGrid.Columns[Globals.User.RoleID.ToString()].Visible = false;
                UserGrid.Columns[Globals.User.FName.ToString()].HeaderText = "نام";
                UserGrid.Columns[Globals.User.LName.ToString()].HeaderText = "نام خانوادگی";
                UserGrid.Columns[Globals.User.UserName.ToString()].HeaderText = "نام کاربری";
                UserGrid.Columns[Globals.User.Password.ToString()].HeaderText = "رمز عبور";
                UserGrid.Columns[Globals.User.RoleName.ToString()].HeaderText = "نقش";

            }
        }

        #endregion

        #region on click events
        private void NewUserCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.InsertUser, Globals.UserID, true))
                return;

            AEUserForm newMemberForm = new AEUserForm();
            newMemberForm.ShowDialog();
        }


        private void DeleteUserCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.DeleteUser, Globals.UserID, true))
                return;

            // MultiSelect is false, so at most one row is selected, and this check guards the [0]
            // index below.
            if (UserGrid.SelectedRows.Count == 0)
            {
                MessageBox.Show("لطفا یک رکورد انتخاب کنید");
                return;
            }

            var result = MessageBox.Show("آیا میخواهید این رکورد را حذف کنید؟", "", MessageBoxButtons.YesNo);
            if (result == DialogResult.No)
                return;

            // Reads the ID from the hidden cell, deletes by it, then reloads so the grid drops the
            // row.
            int User = Convert.ToInt32(UserGrid.SelectedRows[0].Cells[Globals.User.UserID.ToString()].Value);
            DataLayer.Instance.DeleteUser(User);
            RefreshUsers();
        } 
        #endregion

        private void RefreshUsers()
        {
            UserTbl = DataLayer.Instance.GetUsers();
            Globals.RefreshDataGridView(UserGrid, UserTbl);
        }

        #region SearchTxt Functions
        /// <summary>
        /// Swapping the placeholder for an empty string raises TextChanged, which clears the row
        /// filter.
        /// </summary>
        protected void SearchTxt_GotFocus(object sender, EventArgs e)
        {
            if (SearchTxt.Text == "جستجو")
                SearchTxt.Text = "";
        }

        protected void SearchTxt_LostFocus(object sender, EventArgs e)
        {
            if (SearchTxt.Text == "")
                SearchTxt.Text = "جستجو";
        }

        private void SearchTxt_TextChanged(object sender, EventArgs e)
        {
            // An empty box and the placeholder both mean no filter.
            if (SearchTxt.Text == "" || SearchTxt.Text == "جستجو")
                UserTbl.DefaultView.RowFilter = "";
            else
            {
                // Doubling single quotes keeps the user's text inside the RowFilter string
                // literal. For example, O'Neil becomes O''Neil. The LIKE wildcards * and % and
                // the bracket are bracketed, so they are matched as typed.
                string searchText = ProjectForm.EscapeLikeValue(SearchTxt.Text);
                // Matches the text anywhere in first name, last name or user name; typing ab gives
                // FName LIKE '%ab%' OR LName LIKE '%ab%' OR UserName LIKE '%ab%'.
                UserTbl.DefaultView.RowFilter = "FName LIKE '%" + searchText + "%' OR LName LIKE '%" + searchText + "%' OR UserName LIKE '%" + searchText + "%'";
            }
        } 
        #endregion

        private void EditaccountCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.EditUser, Globals.UserID, true))
                return;

            if (UserGrid.SelectedRows.Count == 0)
            {
                MessageBox.Show("لطفا یک رکورد انتخاب کنید");
                return;
            }

            // Read as long and compared with the int column value, which C# widens to long. The
            // column must really hold int, since Field<int> reads it as that type.
            long UserID = Convert.ToInt64(UserGrid.SelectedRows[0].Cells[Globals.User.UserID.ToString()].Value);

            var result = from Users in UserTbl.AsEnumerable()
                         where Users.Field<int>(Globals.User.UserID.ToString()) == UserID
                         select Users;

            List<DataRow> resultList = result.ToList();
            // Zero matches means the row is no longer in UserTbl; more than one means duplicate
            // IDs. Both cases stop before the editor opens.
            if (resultList.Count != 1)
            {
                MessageBox.Show("کاربر مورد نظر یافت نشد");
                return;
            }

            new AEUserForm(resultList[0]) { Text = "ویرایش کاربر" }.ShowDialog();
        }

        /// <summary>
        /// Same path as EditaccountCmd_Click, but it uses the selected row rather than the cell in
        /// e, returns silently when nothing is selected, and centers the editor on this form.
        /// </summary>
        private void UserGrid_DClicked(object sedner, DataGridViewCellEventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.EditUser, Globals.UserID, true))
                return;

            if (UserGrid.SelectedRows.Count == 0)
                return;

            long UserID = Convert.ToInt64(UserGrid.SelectedRows[0].Cells[Globals.User.UserID.ToString()].Value);
            var result = from Users in UserTbl.AsEnumerable()
                         where Users.Field<int>(Globals.User.UserID.ToString()) == UserID
                         select Users;

            List<DataRow> resultList = result.ToList();
            if (resultList.Count != 1)
            {
                MessageBox.Show("رکورد مورد نظر یافت نشد");
                return;
            }

            new AEUserForm(resultList[0]) { Text = "ویرایش کاربر", StartPosition = FormStartPosition.CenterParent }.ShowDialog();
        }
    }
}
