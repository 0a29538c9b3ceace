/*
 * Edits the user settings in one dialog. The constructor fills each control from Settings.Default,
 * and SaveCmd_Click validates the two numbers, writes every control back and persists them. The
 * two drop-downs hold ComboboxItem entries whose Value1 is the string kept in the setting.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TellaRix.Properties;

namespace TellaRix
{
    /// <summary>
    /// Shows each user setting of Properties.Settings and saves them all with Settings.Default.Save().
    /// </summary>
    public class SettingForm : MyForm
    {
        public SettingForm()
        {
            InitializeComponent();
            ScoreGroupingDDL.Items.AddRange(new object[] {
                new Globals.ComboboxItem { Text = "بدون گروه بندی", Value1 = "None" },
                new Globals.ComboboxItem { Text = "بر اساس متراژ", Value1 = "Area" },
                new Globals.ComboboxItem { Text = "بر اساس بدهی", Value1 = "Debt" } });
            MembersViewDDL.Items.AddRange(new object[] {
                new Globals.ComboboxItem { Text = "بر اساس شماره ثبت", Value1 = "ByRegisterNumber" },
                new Globals.ComboboxItem { Text = "بر اساس اشخاص", Value1 = "ByPerson" } });

            BackUpPathTxt.Text = Settings.Default.BackUpPath;
            BackUpOnExitChk.Checked = Settings.Default.BackUpOnExit;
            AskForBackUpOnExitChk.Checked = Settings.Default.AskForBackUpOnExit;
            ScoreUnitTxt.Text = Settings.Default.ScoreUnit.ToString();
            // Invariant culture here matches the invariant parse in SaveCmd_Click, so 1.5 is shown
            // and read back with a dot.
            ScorePerDayTxt.Text = Settings.Default.ScorePerDay.ToString(CultureInfo.InvariantCulture);
            AskForScoreDetailChk.Checked = Settings.Default.AskForScoreDetail;
            SelectItem(ScoreGroupingDDL, Settings.Default.ScoreGrouping);
            SelectItem(MembersViewDDL, Settings.Default.MembersView);
            ShowTransmitsChk.Checked = Settings.Default.ShowTransmits;
            APIKeyTxt.Text = Settings.Default.APIKey;
            PhoneNumberTxt.Text = Settings.Default.PhoneNumber;
        }

        /// <summary>
        /// Selects the item whose Value1 is the stored value, else the first item.
        /// </summary>
        private static void SelectItem(ComboBox DDL, string Value)
        {
            // Index 0 is preselected, so a stored value that matches no item, or a null one, falls
            // back to the first entry; "ByPerson" selects the second item of MembersViewDDL.
            DDL.SelectedIndex = 0;
            foreach (Globals.ComboboxItem item in DDL.Items)
                if ((string)item.Value1 == Value)
                    DDL.SelectedItem = item;
        }

        #region Event Handlers
        private void BrowseCmd_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current path; on cancel the text is left unchanged.
            FolderBrowserDialog fbd = new FolderBrowserDialog { SelectedPath = BackUpPathTxt.Text };
            if (fbd.ShowDialog() == DialogResult.OK)
                BackUpPathTxt.Text = fbd.SelectedPath;
        }

        private void SaveCmd_Click(object sender, EventArgs e)
        {
            float ScorePerDay;
            long ScoreUnit;
            // Both numbers are checked before anything is assigned, so one bad field saves
            // nothing. NumberStyles.Float has no thousands separator, so "1,5" fails while "1.5"
            // gives 1.5.
            if (!long.TryParse(ScoreUnitTxt.Text, out ScoreUnit) || !float.TryParse(ScorePerDayTxt.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out ScorePerDay))
            {
                MessageBox.Show("لطفا فیلدها را کامل کنید");
                return;
            }

            Settings.Default.BackUpPath = BackUpPathTxt.Text;
            Settings.Default.BackUpOnExit = BackUpOnExitChk.Checked;
            Settings.Default.AskForBackUpOnExit = AskForBackUpOnExitChk.Checked;
            Settings.Default.ScoreUnit = ScoreUnit;
            Settings.Default.ScorePerDay = ScorePerDay;
            Settings.Default.AskForScoreDetail = AskForScoreDetailChk.Checked;
            // The cast cannot meet a null selection, because SelectItem always leaves an item
            // selected in both drop-downs.
            Settings.Default.ScoreGrouping = (string)((Globals.ComboboxItem)ScoreGroupingDDL.SelectedItem).Value1;
            Settings.Default.MembersView = (string)((Globals.ComboboxItem)MembersViewDDL.SelectedItem).Value1;
            Settings.Default.ShowTransmits = ShowTransmitsChk.Checked;
            Settings.Default.APIKey = APIKeyTxt.Text;
            Settings.Default.PhoneNumber = PhoneNumberTxt.Text;
            // Until this call, the assignments above live only in memory.
            Settings.Default.Save();
            MessageBox.Show("تنظیمات با موفقیت ذخیره شد");
        }
        #endregion Event Handlers

        #region Design
        private MyTextBox BackUpPathTxt;
        private Button BrowseCmd;
        private CheckBox BackUpOnExitChk;
        private CheckBox AskForBackUpOnExitChk;
        private MyTextBox ScoreUnitTxt;
        private MyTextBox ScorePerDayTxt;
        private CheckBox AskForScoreDetailChk;
        private ComboBox ScoreGroupingDDL;
        private ComboBox MembersViewDDL;
        private CheckBox ShowTransmitsChk;
        private MyTextBox APIKeyTxt;
        private MyTextBox PhoneNumberTxt;
        private Button SaveCmd;

        /// <summary>
        /// Labels and Fields are parallel arrays of 11 entries. Row i sits at y = 20 + i*28, with
        /// its label 3 pixels lower at x = 300. A null label gives a check box 410 wide from x =
        /// 40; otherwise the field is 200 wide from x = 90. For example, i = 3 puts ScoreUnitTxt at
        /// (90,104) and its label at (300,107). BrowseCmd fills the gap left of the path box.
        /// SaveCmd sits one row below the last, at y = 328, with TabIndex 11, last in the tab
        /// order.
        /// </summary>
        private void InitializeComponent()
        {
            this.BackUpPathTxt = new MyTextBox();
            this.BrowseCmd = new Button();
            this.BackUpOnExitChk = new CheckBox { Text = "تهیه فایل پشتیبان هنگام خروج" };
            this.AskForBackUpOnExitChk = new CheckBox { Text = "پرسش برای تهیه فایل پشتیبان هنگام خروج" };
            this.ScoreUnitTxt = new MyTextBox { TextMode = TextKind.Price, MaxLength = 15 };
            this.ScorePerDayTxt = new MyTextBox { TextMode = TextKind.Decimal, MaxLength = 10 };
            this.AskForScoreDetailChk = new CheckBox { Text = "پرسش واحد و امتیاز هر روز در گزارش امتیاز" };
            this.ScoreGroupingDDL = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            this.MembersViewDDL = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            this.ShowTransmitsChk = new CheckBox { Text = "نمایش انتقال ها" };
            this.APIKeyTxt = new MyTextBox { MaxLength = 200 };
            this.PhoneNumberTxt = new MyTextBox { MaxLength = 20 };
            this.SaveCmd = new Button();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            string[] Labels = { "مسیر پشتیبان گیری:", null, null, "واحد امتیازدهی:", "امتیاز هر روز:", null,
                "گروه بندی گزارش امتیاز:", "نمایش اعضا:", null, "کلید API پیامک:", "شماره ارسال کننده پیامک:" };
            Control[] Fields = { BackUpPathTxt, BackUpOnExitChk, AskForBackUpOnExitChk, ScoreUnitTxt, ScorePerDayTxt, AskForScoreDetailChk,
                ScoreGroupingDDL, MembersViewDDL, ShowTransmitsChk, APIKeyTxt, PhoneNumberTxt };
            for (int i = 0; i < Fields.Length; i++)
            {
                if (Labels[i] != null)
                    this.panel2.Controls.Add(new Label { Location = new Point(300, 23 + i * 28), Size = new Size(150, 20), Text = Labels[i] });
                Fields[i].Location = new Point(Labels[i] == null ? 40 : 90, 20 + i * 28);
                Fields[i].Size = new Size(Labels[i] == null ? 410 : 200, 21);
                Fields[i].TabIndex = i;
                this.panel2.Controls.Add(Fields[i]);
            }
            this.BrowseCmd.Location = new Point(40, 19);
            this.BrowseCmd.Size = new Size(45, 23);
            this.BrowseCmd.Text = "...";
            this.BrowseCmd.Click += new EventHandler(this.BrowseCmd_Click);
            this.SaveCmd.Location = new Point(40, 20 + Fields.Length * 28);
            this.SaveCmd.Size = new Size(75, 35);
            this.SaveCmd.TabIndex = Fields.Length;
            this.SaveCmd.Text = "ذخیره";
            this.SaveCmd.Click += new EventHandler(this.SaveCmd_Click);
            this.panel2.Controls.Add(this.BrowseCmd);
            this.panel2.Controls.Add(this.SaveCmd);
            this.BackColor = Color.White;
            this.ClientSize = new Size(500, 440);
            this.MaxButton = false;
            this.Name = "SettingForm";
            this.RightToLeft = RightToLeft.Yes;
            this.Text = "تنظیمات";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Design
    }
}
