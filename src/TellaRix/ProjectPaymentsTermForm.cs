/*
 * Lists one project's payment terms in a read-only grid and lets users with the matching privilege
 * add, edit or delete them. The project id taken from the constructor's row keys every load. New
 * and edit open AEProjectPaymentsTerm modally and rely on the shared delegate for the reload,
 * while delete reloads the grid itself.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TellaRix
{
    /// <summary>
    /// The payment terms of one project (GetProjectPaymentsTerm), with new, edit and delete; it
    /// reloads whenever RefreshProjectPaymentsTermDelegate is invoked (AEProjectPaymentsTerm does
    /// so after a save).
    /// </summary>
    public class ProjectPaymentsTermForm : MyForm
    {
        /// <summary>
        /// Project key read once from the row; every reload and every new term uses it.
        /// </summary>
        int _ProjectID;
        DataTable TermTbl;

        public ProjectPaymentsTermForm(DataRow Row)
        {
            InitializeComponent();
            _ProjectID = Convert.ToInt32(Row[Globals.Project.ProjectID.ToString()]);
            this.Text = "نحوه پرداخت پروژه " + Row[Globals.Project.ProjectName.ToString()].ToString();
        }

        #region OnLoad and OnDispose
        private void ProjectPaymentsTermForm_Load(object sender, EventArgs e)
        {
            // Subscribing before the first load means a save made in any dialog opened from here
            // reloads this grid.
            Globals.RefreshProjectPaymentsTermDelegate += RefreshTerms;
            this.Disposed += ProjectPaymentsTermForm_Disposed;
            RefreshTerms();
            // Columns exist only once the grid is bound, so the headers are set only when the
            // first load produced a data source.
            if (TermGrid.DataSource != null)
            {
                TermGrid.Columns[Globals.ProjectPaymentsTerm.ProjectPaymentsTermID.ToString()].Visible = false;
                TermGrid.Columns[Globals.ProjectPaymentsTerm.ProjectID.ToString()].Visible = false;
                TermGrid.Columns[Globals.ProjectPaymentsTerm.PaymentDate.ToString()].HeaderText = "تاریخ پرداخت";
                TermGrid.Columns[Globals.ProjectPaymentsTerm.Amount.ToString()].HeaderText = "مبلغ";
            }
        }

        private void ProjectPaymentsTermForm_Disposed(object sender, EventArgs e)
        {
            // The static delegate would otherwise keep this disposed form reachable and keep
            // calling RefreshTerms on its disposed grid.
            Globals.RefreshProjectPaymentsTermDelegate -= RefreshTerms;
        }
        #endregion

        private void RefreshTerms()
        {
            TermTbl = DataLayer.Instance.GetProjectPaymentsTerm(_ProjectID);
            Globals.RefreshDataGridView(TermGrid, TermTbl);
        }

        #region on click events
        private void NewTermCmd_Click(object sender, EventArgs e)
        {
            // The action stops silently when GetAccessPrivilege returns false.
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.InsertProjectPaymentsTerm, Globals.UserID, true))
                return;
            new AEProjectPaymentsTerm(_ProjectID).ShowDialog();
        }

        private void EditTermCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.EditProjectPaymentsTerm, Globals.UserID, true))
                return;
            if (TermGrid.SelectedRows.Count == 0)
            {
                MessageBox.Show("لطفا یک رکورد انتخاب کنید");
                return;
            }
            // The cast needs the grid to be bound to a DataTable or DataView; the edit dialog gets
            // the whole row, while the new dialog gets only the project id.
            new AEProjectPaymentsTerm(((DataRowView)TermGrid.SelectedRows[0].DataBoundItem).Row) { Text = "ویرایش پرداخت آتی پروژه" }.ShowDialog();
        }

        private void DeleteTermCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.DeleteProjectPaymentsTerm, Globals.UserID, true))
                return;
            if (TermGrid.SelectedRows.Count == 0)
            {
                MessageBox.Show("لطفا یک رکورد انتخاب کنید");
                return;
            }
            if (MessageBox.Show("آیا میخواهید این رکورد را حذف کنید؟", "", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            // The id comes from a hidden column, which still holds its value.
            DataLayer.Instance.DeleteProjectPaymentsTerm(Convert.ToInt32(TermGrid.SelectedRows[0].Cells[Globals.ProjectPaymentsTerm.ProjectPaymentsTermID.ToString()].Value));
            RefreshTerms();
        }
        #endregion

        #region Design
        private ToolStrip toolStrip1;
        private DataGridView TermGrid;

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.TermGrid = new DataGridView();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TermGrid)).BeginInit();
            this.SuspendLayout();
            this.panel2.Controls.Add(this.TermGrid);
            this.panel2.Controls.Add(this.toolStrip1);
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = DockStyle.Right;
            this.toolStrip1.Padding = new Padding(0, 10, 1, 0);
            this.toolStrip1.RenderMode = ToolStripRenderMode.System;
            this.toolStrip1.Size = new Size(60, 300);
            this.toolStrip1.Items.Add(new ToolStripButton("ایجاد", null, NewTermCmd_Click) { AutoSize = false, Size = new Size(55, 30) });
            this.toolStrip1.Items.Add(new ToolStripButton("حذف", null, DeleteTermCmd_Click) { AutoSize = false, Size = new Size(55, 30) });
            this.toolStrip1.Items.Add(new ToolStripButton("ویرایش", null, EditTermCmd_Click) { AutoSize = false, Size = new Size(55, 30) });
            this.TermGrid.AllowUserToAddRows = false;
            this.TermGrid.AllowUserToDeleteRows = false;
            this.TermGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.TermGrid.BackgroundColor = SystemColors.ControlLight;
            this.TermGrid.Dock = DockStyle.Fill;
            this.TermGrid.MultiSelect = false;
            this.TermGrid.ReadOnly = true;
            this.TermGrid.RightToLeft = RightToLeft.Yes;
            this.TermGrid.RowHeadersWidth = 30;
            this.TermGrid.RowTemplate.DefaultCellStyle.Format = "#,##0";
            this.TermGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ClientSize = new Size(460, 340);
            this.MaxButton = false;
            this.Name = "ProjectPaymentsTermForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.ProjectPaymentsTermForm_Load);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TermGrid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Design
    }
}
