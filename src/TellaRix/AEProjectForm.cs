/*
 * Dialog that creates or renames a project. _ProjectID is set only by the DataRow constructor, and
 * it picks InsertProject or EditProject when OK is pressed. A successful save raises both refresh
 * delegates before the form disposes itself.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TellaRix
{
    /// <summary>
    /// Adds a project, or renames the one whose row it is given; after a save the open screens
    /// reload (ProjectForm on RefreshPaymentDelegate, MemberForm on RefreshProjectDelegate).
    /// </summary>
    public class AEProjectForm : MyForm
    {
        #region Variables
        /// <summary>
        /// Zero means the dialog adds a new project; otherwise it is the ID of the edited row.
        /// </summary>
        int _ProjectID = 0;
        #endregion Variables

        #region Constructors
        public AEProjectForm()
        {
            InitializeComponent();
        }

        public AEProjectForm(DataRow Row)
        {
            InitializeComponent();
            // Project ids are read as int here, while people and users use long ids.
            _ProjectID = Convert.ToInt32(Row[Globals.Project.ProjectID.ToString()]);
            ProjectNameTxt.Text = Row[Globals.Project.ProjectName.ToString()].ToString();
        }
        #endregion Constructors

        #region Event Handlers
        private void OkCmd_Click(object sender, EventArgs e)
        {
            // A name made only of spaces is rejected. Any other name is passed on as typed, spaces
            // included.
            if (ProjectNameTxt.Text.Trim() == "")
            {
                MessageBox.Show("لطفا فیلدها را کامل کنید");
                return;
            }

            bool result;
            // InsertProject returns a number, and anything above zero counts as success.
            // EditProject returns its own bool.
            if (_ProjectID == 0)
                result = DataLayer.Instance.InsertProject(ProjectNameTxt.Text) > 0;
            else
                result = DataLayer.Instance.EditProject(_ProjectID, ProjectNameTxt.Text);

            // On failure the dialog stays open with the entered name.
            if (result)
            {
                // Each delegate is checked on its own, because either one may have no subscribers.
                if (Globals.RefreshPaymentDelegate != null)
                    Globals.RefreshPaymentDelegate();
                if (Globals.RefreshProjectDelegate != null)
                    Globals.RefreshProjectDelegate();
                Dispose();
            }
        }

        private void CancelCmd_Click(object sender, EventArgs e)
        {
            Dispose();
        }
        #endregion Event Handlers

        #region Design
        private Label label1;
        private MyTextBox ProjectNameTxt;
        private Button OkCmd;
        private Button CancelCmd;

        /// <summary>
        /// Fixed layout: the label sits right of the 160-pixel box, which spans x 52 to 212, and
        /// both buttons share the row at y 70.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.ProjectNameTxt = new MyTextBox();
            this.OkCmd = new Button();
            this.CancelCmd = new Button();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.ProjectNameTxt);
            this.panel2.Controls.Add(this.OkCmd);
            this.panel2.Controls.Add(this.CancelCmd);
            this.label1.Location = new Point(218, 33);
            this.label1.Size = new Size(80, 20);
            this.label1.Text = "* نام پروژه:";
            this.ProjectNameTxt.Location = new Point(52, 30);
            this.ProjectNameTxt.MaxLength = 50;
            this.ProjectNameTxt.Name = "ProjectNameTxt";
            this.ProjectNameTxt.RightToLeft = RightToLeft.Yes;
            this.ProjectNameTxt.Size = new Size(160, 21);
            this.ProjectNameTxt.TabIndex = 0;
            this.OkCmd.Location = new Point(25, 70);
            this.OkCmd.Size = new Size(75, 35);
            this.OkCmd.TabIndex = 1;
            this.OkCmd.Text = "تایید";
            this.OkCmd.Click += new EventHandler(this.OkCmd_Click);
            this.CancelCmd.DialogResult = DialogResult.Cancel;
            this.CancelCmd.Location = new Point(106, 70);
            this.CancelCmd.Size = new Size(65, 35);
            this.CancelCmd.TabIndex = 2;
            this.CancelCmd.Text = "انصراف";
            this.CancelCmd.Click += new EventHandler(this.CancelCmd_Click);
            this.AcceptButton = this.OkCmd;
            this.CancelButton = this.CancelCmd;
            this.ClientSize = new Size(340, 170);
            this.MaxButton = false;
            this.Name = "AEProjectForm";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "افزودن پروژه";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Design
    }
}
