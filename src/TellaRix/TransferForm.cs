/*
 * Moves one file from its current owner to another member. The constructor lists every other
 * person and presets the date. The OK handler checks the choice and the date and calls
 * DataLayer.TransferDocument. On success it fires the document and member refresh delegates and
 * then disposes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TellaRix
{
    /// <summary>
    /// Transfers one file from its owner to another member on a date, with an optional note.
    /// </summary>
    public class TransferForm : MyForm
    {
        private ComboBox PersonDDL;
        private MyMaskedTextBox DateTxt;
        private MyTextBox InfoTxt;
        private Button OkCmd, CancelCmd;
        private long _DocumentID, _FromPersonID;

        public TransferForm(long DocumentID, long FromPersonID)
        {
            InitializeComponent();
            _DocumentID = DocumentID;
            _FromPersonID = FromPersonID;
            // The date box starts at the current date, as Globals.GetPDate formats it.
            DateTxt.Text = Globals.GetPDate(DateTime.Now, false);

            // One row per person whatever the members view, so each member is listed once; the
            // current owner is left out.
            DataTable persons = DataLayer.Instance.GetMembers(0, "ByPerson");
            // A null table leaves the list empty, so OK can then only stop at the
            // incomplete-fields message.
            if (persons != null)
                foreach (DataRow dr in persons.Rows)
                    if (Convert.ToInt64(dr[Globals.Person.PersonID.ToString()]) != FromPersonID)
                        PersonDDL.Items.Add(new Globals.ComboboxItem { Text = dr[Globals.Person.Name.ToString()].ToString(), Value1 = Convert.ToInt64(dr[Globals.Person.PersonID.ToString()]) });
        }

        #region Designer
        private void InitializeComponent()
        {
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            PersonDDL = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(52, 43), Size = new Size(160, 21), RightToLeft = RightToLeft.Yes, TabIndex = 0 };
            DateTxt = new MyMaskedTextBox { Mask = "0000/00/00", Location = new Point(112, 70), Size = new Size(100, 21), RightToLeft = RightToLeft.Yes, TabIndex = 1 };
            InfoTxt = new MyTextBox { Multiline = true, MaxLength = 150, Location = new Point(52, 97), Size = new Size(160, 59), RightToLeft = RightToLeft.Yes, TabIndex = 2 };
            OkCmd = new Button { Text = "تایید", Location = new Point(20, 170), Size = new Size(75, 35), TabIndex = 3 };
            CancelCmd = new Button { Text = "انصراف", Location = new Point(101, 170), Size = new Size(65, 35), TabIndex = 4, DialogResult = DialogResult.Cancel };
            OkCmd.Click += new EventHandler(OkCmd_Click);
            CancelCmd.Click += new EventHandler(CancelCmd_Click);
            panel2.Controls.AddRange(new Control[] { PersonDDL, DateTxt, InfoTxt, OkCmd, CancelCmd,
                new Label { Text = "* انتقال به:", AutoSize = true, Location = new Point(218, 46), RightToLeft = RightToLeft.Yes },
                new Label { Text = "* تاریخ انتقال:", AutoSize = true, Location = new Point(218, 73), RightToLeft = RightToLeft.Yes },
                new Label { Text = "توضیحات:", AutoSize = true, Location = new Point(218, 100), RightToLeft = RightToLeft.Yes } });
            this.AcceptButton = OkCmd;
            this.CancelButton = CancelCmd;
            this.ClientSize = new Size(358, 260);
            this.MaxButton = false;
            this.Name = "TransferForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "انتقال پرونده";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region Event Handlers
        private void CancelCmd_Click(object sender, EventArgs e)
        {
            // Cancel disposes the form without saving anything.
            Dispose();
        }

        private void OkCmd_Click(object sender, EventArgs e)
        {
            if (PersonDDL.SelectedIndex == -1)
            {
                MessageBox.Show("لطفا فیلدها را کامل کنید");
                return;
            }
            // Globals.IsValidPDate decides; on a rejected date the handler returns with the form
            // still open and shows no message of its own.
            if (!Globals.IsValidPDate(DateTxt.Text, true))
                return;

            // Value1 holds the PersonID that the constructor stored with Convert.ToInt64.
            long ToPersonID = (long)((Globals.ComboboxItem)PersonDDL.SelectedItem).Value1;
            // If TransferDocument reports failure, the form stays open and no screen is refreshed.
            if (DataLayer.Instance.TransferDocument(_DocumentID.ToString(), _FromPersonID, ToPersonID, DateTxt.Text, InfoTxt.Text))
            {
                // Each refresh delegate runs only when some screen has set it, and the form is
                // disposed after both.
                if (Globals.RefreshDocumentAndTransferDelegate != null)
                    Globals.RefreshDocumentAndTransferDelegate();
                if (Globals.RefreshMemberDelegate != null)
                    Globals.RefreshMemberDelegate();
                Dispose();
            }
        }
        #endregion
    }
}
