using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TellaRix
{
    public partial class ProjectForm : MyForm
    {
        DataTable ProjectTbl; // all fetched Projects

        public ProjectForm()
        {
            InitializeComponent();

            this._State = FormWindowState.Maximized;
        }

        private void MemberForm_Load(object sender, EventArgs e)
        {
            //Subsribe the listener method to the delegate
            Globals.RefreshPaymentDelegate += RefreshProjects;
            //UnSubsribe the listener method to the delegate
            this.Disposed += ProjectForm_Disposed;

            RefreshProjects();
            if (this.ProjectGrid.DataSource != null)
            {
                this.ProjectGrid.Columns[Globals.Project.ProjectID.ToString()].Visible = false;

                this.ProjectGrid.Columns[Globals.Project.ProjectName.ToString()].HeaderText = "نام پروژه";
                this.ProjectGrid.Columns[Globals.Project.ProjectName.ToString()].Width = 300;

                this.ProjectGrid.Columns[Globals.Project.DocumentCount.ToString()].HeaderText = "تعداد اعضا";
                this.ProjectGrid.Columns[Globals.Project.Received.ToString()].HeaderText = "مجموع دریافت";
                this.ProjectGrid.Columns[Globals.Project.Payed.ToString()].HeaderText = "مجموع پرداخت";
            }
        }

        private void ProjectForm_Disposed(object sender, EventArgs e)
        {
            //UnSubsribe the listener method to the delegate
            Globals.RefreshPaymentDelegate -= RefreshProjects;
        }

        private void NewProjectCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.InsertProject, Globals.UserID, true))
                return;
            AEProjectForm frmProjects = new AEProjectForm();
            frmProjects.ShowDialog();
        }

        private void DeleteProjectCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.DeleteProject, Globals.UserID, true))
                return;

            if (ProjectGrid.SelectedRows.Count == 0)
            {
                MessageBox.Show("لطفا یک رکورد انتخاب کنید");
            }
            else
            {
                var result = MessageBox.Show("آیا میخواهید این رکورد را حذف کنید؟", "", MessageBoxButtons.YesNo);
                if (result == DialogResult.No)
                    return;
                int iSelectedRow = Convert.ToInt32(ProjectGrid.SelectedRows[0].Cells[Globals.Project.ProjectID.ToString()].Value);
                if (DataLayer.Instance.DeleteProject(iSelectedRow))
                    if (Globals.RefreshProjectDelegate != null)
                        Globals.RefreshProjectDelegate();
                RefreshProjects();
            }
        }

        private void RefreshProjects()
        {
            ProjectTbl = DataLayer.Instance.GetProjects(true);
            Globals.RefreshDataGridView(ProjectGrid, ProjectTbl);
        }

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
            if (SearchTxt.Text == "" || SearchTxt.Text == "جستجو")
                ProjectTbl.DefaultView.RowFilter = "";
            else
                ProjectTbl.DefaultView.RowFilter = "ProjectName LIKE '%" + EscapeLikeValue(SearchTxt.Text) + "%'";
        }

        internal static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        private void EditProjectCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.EditProject, Globals.UserID, true))
                return;

            if (ProjectGrid.SelectedRows.Count == 0)
            {
                MessageBox.Show("لطفا یک رکورد انتخاب کنید");
            }
            else
            {
                int ProjectID = Convert.ToInt32(ProjectGrid.SelectedRows[0].Cells[Globals.Project.ProjectID.ToString()].Value);
                //Find Record with ProjectID
                EnumerableRowCollection<DataRow> EnumerableQuery = ProjectTbl.AsEnumerable().Where(Projects => Projects.Field<int>(Globals.Project.ProjectID.ToString()) == ProjectID);
                List<DataRow> listTest = EnumerableQuery.ToList<DataRow>();
                // Test the count
                if (listTest.Count != 1)
                {
                    MessageBox.Show("پروژه مورد نظر یافت نشد");
                }
                else
                {
                    new AEProjectForm(listTest[0]) { Text = "ویرایش پروژه" }.ShowDialog();
                }
            }
        }
        private void ProjectGrid_DClicked(object sedner, DataGridViewCellEventArgs e)
        {
            //if user DoubleClicked on headerRow then do not edit
            if (e.RowIndex == -1)
                return;

            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.EditProject, Globals.UserID, true))
                return;

            int ProjectID = Convert.ToInt32(ProjectGrid.SelectedRows[0].Cells[Globals.Project.ProjectID.ToString()].Value);
            //Find Record with ProjectID
            EnumerableRowCollection<DataRow> EnumerableQuery = ProjectTbl.AsEnumerable().Where(Projects => Projects.Field<int>(Globals.Project.ProjectID.ToString()) == ProjectID);
            List<DataRow> listTest = EnumerableQuery.ToList<DataRow>();
            // Test the count
            if (listTest.Count != 1)
            {
                MessageBox.Show("رکورد مورد نظر یافت نشد");
            }
            else
            {
                new AEProjectForm(listTest[0]) { Text = "ویرایش پروژه", StartPosition = FormStartPosition.CenterParent }.ShowDialog();
            }
        }

        private void ProjectPaymentsTermCmd_Click(object sender, EventArgs e)
        {
            if (ProjectGrid.SelectedRows.Count == 0)
            {
                MessageBox.Show("لطفاً یک پروژه انتخاب کنید");
                return;
            }

            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.GetProjectPaymentsTerm, Globals.UserID, true))
                return;

            int ProjectID = Convert.ToInt32(ProjectGrid.SelectedRows[0].Cells[Globals.Project.ProjectID.ToString()].Value);
            //Find Record with ProjectID
            var proj = ProjectTbl.AsEnumerable().Where(Prj => Prj.Field<int>(Globals.Project.ProjectID.ToString()) == ProjectID).FirstOrDefault();
            ProjectPaymentsTermForm frmPmtTerms = new ProjectPaymentsTermForm(proj);
            frmPmtTerms.ShowDialog();
        }
    }
}
