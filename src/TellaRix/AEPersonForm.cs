/*
 * Dialog that adds a member or edits an existing person's details. The parameterless constructor
 * builds an empty form. The DataRow constructor fills every field from the row and keeps the row's
 * id in _PersonID. OkCmd_Click later uses that id to choose between InsertPerson and EditPerson.
 * After a successful save it invokes RefreshMemberDelegate when it has subscribers, then disposes
 * the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TellaRix
{
    public class AEPersonForm : MyForm
    {
        #region Controls
        private MyTextBox FNameTxt, LNameTxt, FatherNameTxt, CertNumberTxt, SendTxt, NCodeTxt, PhoneTxt, MobileTxt, AddressTxt, WorkPhoneTxt, WorkAddressTxt;
        private MyMaskedTextBox BirthDateTxt;
        private ComboBox GenderDDL;
        private Button OkCmd, CancelCmd;
        #endregion

        /// <summary>
        /// Zero means a new member; the DataRow constructor sets the id of the person being edited.
        /// </summary>
        private long _PersonID = 0;

        #region Constructors
        public AEPersonForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each column is copied into its control as text, and a DBNull column becomes an empty
        /// string through ToString.
        /// </summary>
        public AEPersonForm(DataRow PersonRow)
        {
            InitializeComponent();
            Text = "ویرایش مشخصات عضو";
            // Convert.ToInt64 throws on a DBNull id, so the row must belong to a person already
            // saved.
            _PersonID = Convert.ToInt64(PersonRow[Globals.Person.PersonID.ToString()]);
            FNameTxt.Text = PersonRow[Globals.Person.FName.ToString()].ToString();
            LNameTxt.Text = PersonRow[Globals.Person.LName.ToString()].ToString();
            FatherNameTxt.Text = PersonRow[Globals.Person.FatherName.ToString()].ToString();
            CertNumberTxt.Text = PersonRow[Globals.Person.CertNumber.ToString()].ToString();
            SendTxt.Text = PersonRow[Globals.Person.Send.ToString()].ToString();
            NCodeTxt.Text = PersonRow[Globals.Person.NCode.ToString()].ToString();
            // The stored text goes into the 0000/00/00 mask. A value that does not fill all eight
            // digits leaves MaskCompleted false, and OkCmd_Click then refuses to save until the
            // date is completed.
            BirthDateTxt.Text = PersonRow[Globals.Person.BirthDate.ToString()].ToString();
            GenderDDL.Text = PersonRow[Globals.Person.Gender.ToString()].ToString();
            PhoneTxt.Text = PersonRow[Globals.Person.Phone.ToString()].ToString();
            MobileTxt.Text = PersonRow[Globals.Person.Mobile.ToString()].ToString();
            AddressTxt.Text = PersonRow[Globals.Person.Address.ToString()].ToString();
            WorkPhoneTxt.Text = PersonRow[Globals.Person.WorkPhone.ToString()].ToString();
            WorkAddressTxt.Text = PersonRow[Globals.Person.WorkAddress.ToString()].ToString();
        }
        #endregion

        #region Designer
        /// <summary>
        /// Each field gets a label on its right, one row every 27 pixels.
        /// </summary>
        private T AddField<T>(T Box, string Caption, int Row, int Width = 200) where T : Control
        {
            // The box's right edge stays at x 262 whatever its width. For example, width 200
            // starts at 62 and width 100 starts at 162. The label starts at 268, just to the
            // right, and sits 3 pixels lower than its box.
            Box.Location = new Point(262 - Width, 40 + Row * 27);
            Box.Size = new Size(Width, 21);
            Box.RightToLeft = RightToLeft.Yes;
            // Tab order follows the row number, top to bottom. The OK and Cancel buttons continue
            // the sequence at 13 and 14.
            Box.TabIndex = Row;
            panel2.Controls.Add(Box);
            panel2.Controls.Add(new Label { Text = Caption, AutoSize = true, Location = new Point(268, 43 + Row * 27), RightToLeft = RightToLeft.Yes, Font = new Font("Tahoma", 8.25F) });
            return Box;
        }

        /// <summary>
        /// Each field's row index fixes both its position and its tab order. Row 12 ends at y 385,
        /// just above the buttons at y 400. Adding a field means renumbering the rows below it and
        /// moving the buttons down.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            FNameTxt = AddField(new MyTextBox { MaxLength = 50 }, "* نام:", 0);
            LNameTxt = AddField(new MyTextBox { MaxLength = 50 }, "* نام خانوادگی:", 1);
            FatherNameTxt = AddField(new MyTextBox { MaxLength = 50 }, "نام پدر:", 2);
            CertNumberTxt = AddField(new MyTextBox { MaxLength = 20 }, "شماره شناسنامه:", 3);
            SendTxt = AddField(new MyTextBox { MaxLength = 50 }, "صادره از:", 4);
            NCodeTxt = AddField(new MyTextBox { MaxLength = 10, TextMode = TextKind.Integer }, "کد ملی:", 5);
            BirthDateTxt = AddField(new MyMaskedTextBox { Mask = "0000/00/00" }, "* تاریخ تولد:", 6, 100);
            GenderDDL = AddField(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "جنسیت:", 7, 100);
            GenderDDL.Items.AddRange(new object[] { "مرد", "زن" });
            PhoneTxt = AddField(new MyTextBox { MaxLength = 20 }, "تلفن:", 8);
            MobileTxt = AddField(new MyTextBox { MaxLength = 11, TextMode = TextKind.Integer }, "موبایل:", 9);
            AddressTxt = AddField(new MyTextBox { MaxLength = 150 }, "آدرس:", 10);
            WorkPhoneTxt = AddField(new MyTextBox { MaxLength = 20 }, "تلفن محل کار:", 11);
            WorkAddressTxt = AddField(new MyTextBox { MaxLength = 150 }, "آدرس محل کار:", 12);
            OkCmd = new Button { Text = "تایید", Location = new Point(62, 400), Size = new Size(75, 35), TabIndex = 13 };
            CancelCmd = new Button { Text = "انصراف", Location = new Point(143, 400), Size = new Size(65, 35), TabIndex = 14, DialogResult = DialogResult.Cancel };
            OkCmd.Click += new EventHandler(OkCmd_Click);
            CancelCmd.Click += new EventHandler(CancelCmd_Click);
            panel2.Controls.Add(OkCmd);
            panel2.Controls.Add(CancelCmd);
            this.AcceptButton = OkCmd;
            this.CancelButton = CancelCmd;
            this.ClientSize = new Size(390, 490);
            this.MaxButton = false;
            this.Name = "AEPersonForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "افزودن عضو جدید";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region Event Handlers
        private void CancelCmd_Click(object sender, EventArgs e)
        {
            // Closes the dialog without saving anything.
            Dispose();
        }

        private void OkCmd_Click(object sender, EventArgs e)
        {
            // The member sheet prints the year of the birth date, so it is required with the names.
            if (FNameTxt.Text.Trim() == "" || LNameTxt.Text.Trim() == "" || !BirthDateTxt.MaskCompleted)
            {
                MessageBox.Show("لطفا فیلدها را کامل کنید");
                return;
            }
            // MaskCompleted only proves that every digit slot is filled, while this call checks
            // the date itself. On false the handler returns without showing a message of its own.
            if (!Globals.IsValidPDate(BirthDateTxt.Text, true))
                return;

            bool result;
            // Only the two names are trimmed; every other field is passed exactly as typed. A new
            // person is always stored with UserKinds.Member, and InsertPerson succeeds when it
            // returns a value above zero.
            if (_PersonID == 0)
                result = DataLayer.Instance.InsertPerson(FNameTxt.Text.Trim(), LNameTxt.Text.Trim(), CertNumberTxt.Text, NCodeTxt.Text, FatherNameTxt.Text, PhoneTxt.Text,
                    MobileTxt.Text, AddressTxt.Text, WorkPhoneTxt.Text, WorkAddressTxt.Text, BirthDateTxt.Text, SendTxt.Text, GenderDDL.Text, (int)Globals.UserKinds.Member) > 0;
            else
                result = DataLayer.Instance.EditPerson(_PersonID, FNameTxt.Text.Trim(), LNameTxt.Text.Trim(), CertNumberTxt.Text, NCodeTxt.Text, FatherNameTxt.Text, PhoneTxt.Text,
                    MobileTxt.Text, AddressTxt.Text, WorkPhoneTxt.Text, WorkAddressTxt.Text, BirthDateTxt.Text, SendTxt.Text, GenderDDL.Text);

            // On failure the dialog stays open with the entered values.
            if (result)
            {
                // The delegate is null when nothing has subscribed, hence the check. It runs only
                // after a successful save.
                if (Globals.RefreshMemberDelegate != null)
                    Globals.RefreshMemberDelegate();
                Dispose();
            }
        }
        #endregion
    }
}
