/*
 * Dialog that composes one SMS group and picks its recipients. The constructor fills MembersCHL
 * from GetMembers, and each item carries the person's id in Value1. OkCmd_Click validates the
 * title, text and selection. It then inserts the group dated now, adds one SMS row per checked
 * person, raises RefreshSmsGroupDelegate and closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TellaRix
{
    /// <summary>
    /// Dialog behind SMSGroupForm's "new": the title and text of a message and the members who get
    /// it; saved as one SMS group with one SMS row per checked member.
    /// </summary>
    public class AESmsGroupForm : MyForm
    {
        #region Controls
        System.ComponentModel.IContainer components = null;
        private Button CancelCmd;
        private Button OkCmd;
        private Label label1;
        private Label label2;
        private Label label3;
        private MyTextBox SMSGroupNameTxt;
        private MyTextBox SMSTxt;
        private CheckedListBox MembersCHL;
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.CancelCmd = new Button();
            this.OkCmd = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.SMSGroupNameTxt = new MyTextBox();
            this.SMSTxt = new MyTextBox();
            this.MembersCHL = new CheckedListBox();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.MembersCHL);
            this.panel2.Controls.Add(this.SMSTxt);
            this.panel2.Controls.Add(this.SMSGroupNameTxt);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.CancelCmd);
            this.panel2.Controls.Add(this.OkCmd);
            this.panel2.Size = new Size(396, 393);
            // 
            // CancelCmd
            // 
            this.CancelCmd.DialogResult = DialogResult.Cancel;
            this.CancelCmd.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.CancelCmd.Location = new Point(101, 342);
            this.CancelCmd.Name = "CancelCmd";
            this.CancelCmd.Size = new Size(65, 35);
            this.CancelCmd.TabIndex = 4;
            this.CancelCmd.Text = "انصراف";
            this.CancelCmd.UseVisualStyleBackColor = true;
            // 
            // OkCmd
            // 
            this.OkCmd.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.OkCmd.Location = new Point(20, 342);
            this.OkCmd.Name = "OkCmd";
            this.OkCmd.Size = new Size(75, 35);
            this.OkCmd.TabIndex = 3;
            this.OkCmd.Text = "تایید";
            this.OkCmd.UseVisualStyleBackColor = true;
            this.OkCmd.Click += new EventHandler(this.OkCmd_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label1.Location = new Point(300, 15);
            this.label1.Name = "label1";
            this.label1.RightToLeft = RightToLeft.Yes;
            this.label1.Text = "عنوان پیام:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label2.Location = new Point(300, 43);
            this.label2.Name = "label2";
            this.label2.RightToLeft = RightToLeft.Yes;
            this.label2.Text = "متن پیام:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label3.Location = new Point(300, 131);
            this.label3.Name = "label3";
            this.label3.RightToLeft = RightToLeft.Yes;
            this.label3.Text = "گیرندگان:";
            // 
            // SMSGroupNameTxt
            // 
            this.SMSGroupNameTxt.Location = new Point(20, 12);
            this.SMSGroupNameTxt.MaxLength = 100;
            this.SMSGroupNameTxt.Name = "SMSGroupNameTxt";
            this.SMSGroupNameTxt.RightToLeft = RightToLeft.Yes;
            this.SMSGroupNameTxt.Size = new Size(270, 20);
            this.SMSGroupNameTxt.TabIndex = 0;
            // 
            // SMSTxt
            // 
            this.SMSTxt.Location = new Point(20, 40);
            this.SMSTxt.Multiline = true;
            this.SMSTxt.Name = "SMSTxt";
            this.SMSTxt.RightToLeft = RightToLeft.Yes;
            this.SMSTxt.Size = new Size(270, 80);
            this.SMSTxt.TabIndex = 1;
            // 
            // MembersCHL
            // 
            this.MembersCHL.CheckOnClick = true;
            this.MembersCHL.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.MembersCHL.Location = new Point(20, 128);
            this.MembersCHL.Name = "MembersCHL";
            this.MembersCHL.RightToLeft = RightToLeft.Yes;
            this.MembersCHL.Size = new Size(270, 204);
            this.MembersCHL.TabIndex = 2;
            // 
            // AESmsGroupForm
            // 
            this.AcceptButton = this.OkCmd;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.CancelCmd;
            this.ClientSize = new Size(410, 430);
            this.MaxButton = false;
            this.Name = "AESmsGroupForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ایجاد گروه پیامک";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Designer

        #region Constructor
        public AESmsGroupForm()
        {
            InitializeComponent();
            // The member list is loaded once, when the dialog opens. It is not reloaded while the
            // dialog is shown.
            RefreshMembers();
        }

        private void RefreshMembers()
        {
            // One row per person, so a member with several files gets the message once.
            DataTable dt = DataLayer.Instance.GetMembers(0, "ByPerson");
            // A null table leaves the list empty, and OK then stops at the check for no checked
            // members.
            if (dt == null) return;
            // Each item reads as the name, a dash, then the mobile number. Value1 holds PersonID
            // as a boxed long, which OkCmd_Click unboxes with (long).
            foreach (DataRow dr in dt.Rows)
                MembersCHL.Items.Add(new Globals.ComboboxItem
                {
                    Text = dr[Globals.Person.Name.ToString()] + " - " + dr[Globals.Person.Mobile.ToString()],
                    Value1 = Convert.ToInt64(dr[Globals.Person.PersonID.ToString()])
                });
        }
        #endregion Constructor

        #region Buttons Click
        private void OkCmd_Click(object sender, EventArgs e)
        {
            // Both the title and the text must have content beyond spaces, and both are stored
            // trimmed.
            if (SMSGroupNameTxt.Text.Trim() == "" || SMSTxt.Text.Trim() == "")
            {
                MessageBox.Show("لطفا فیلدها را کامل کنید");
                return;
            }
            if (MembersCHL.CheckedItems.Count == 0)
            {
                MessageBox.Show("لطفاً حداقل یک عضو انتخاب کنید");
                return;
            }

            // The group's date is today's date from GetPDate. A group id of zero or less ends the
            // save before any SMS row is written.
            long SMSGroupID = DataLayer.Instance.InsertSMSGroup(SMSGroupNameTxt.Text.Trim(), SMSTxt.Text.Trim(), Globals.GetPDate(DateTime.Now, true));
            if (SMSGroupID <= 0) return;
            // The text stays on the group; each SMS row only ties a member to it.
            foreach (Globals.ComboboxItem item in MembersCHL.CheckedItems)
                DataLayer.Instance.InsertSMS((long)item.Value1, SMSGroupID);

            if (Globals.RefreshSmsGroupDelegate != null)
                Globals.RefreshSmsGroupDelegate();
            // Close, not Dispose: under Mono a dialog disposed inside ShowDialog leaves its owner
            // disabled.
            this.Close();
        }
        #endregion
    }
}
