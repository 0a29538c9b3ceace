/*
 * Lets the user create or edit a document record for a person in a project. The first constructor
 * starts a new record with DocumentID left at 0. The second fills the fields from an existing row
 * and selects its project. OK validates and parses the input, then inserts or edits through
 * DataLayer.Instance; an insert also adds one future payment per payment term of the chosen
 * project. On success the global refresh delegates run and the form disposes itself.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace TellaRix
{
    public partial class AEDocumentForm : MyForm
    {
        private int _PersonID;
        /// <summary>
        /// 0 marks a new record: OkCmd_Click inserts when it is 0 and edits otherwise.
        /// </summary>
        private int DocumentID = 0;
        private string _MobileNumber;

        public AEDocumentForm(int PersonID, string MobileNumber)
        {
            InitializeComponent();

            _PersonID = PersonID;
            _MobileNumber = MobileNumber;
            RefreshProjects();
        }

        public AEDocumentForm(DataRow DocumentRow)
        {
            InitializeComponent();

            DocumentID = Convert.ToInt32(DocumentRow[Globals.Document.DocumentID.ToString()]);

            RegTxt.Text = DocumentRow[Globals.Document.RegisterNumber.ToString()].ToString();
            AreaTxt.Text = DocumentRow[Globals.Document.Area.ToString()].ToString();
            AddressTxt.Text = DocumentRow[Globals.Document.Address.ToString()].ToString();
            MetrajPriceTxt.Text = DocumentRow[Globals.Document.Price.ToString()].ToString();
            TotalPriceTxt.Text = DocumentRow[Globals.Document.TotalPrice.ToString()].ToString();
            DiscountTxt.Text = DocumentRow[Globals.Document.Discount.ToString()].ToString();

            // The total radio starts checked, so choosing it raises no event and the area fields
            // stay disabled with their loaded values. Choosing the area radio unchecks the total
            // radio, and its handler enables the area fields and sets the total to "0".
            if (TotalPriceTxt.Text != "0")
                TotalPriceRadio.Checked = true;
            else
                MetrajPriceRadio.Checked = true;

            // Filling the list selects the first project, and the loop below may select another.
            // Each change runs ProjectDDL_SelectedIndexChanged, which in total mode can replace
            // the loaded total with that project's sum of terms.
            RefreshProjects();
            foreach (Globals.ComboboxItem cmb in ProjectDDL.Items)
            {
                // Matching compares the string forms of the IDs; if nothing matches, the first
                // project stays selected.
                if (cmb.Value1.ToString() == DocumentRow[Globals.Document.ProjectID.ToString()].ToString())
                {
                    ProjectDDL.SelectedItem = cmb;
                    break;
                }
            }
        }

        private void RefreshProjects()
        {
            // Each project becomes an item with its name as text and its ID in Value1, which the
            // selection handler and OkCmd_Click cast back. Items are appended without clearing the
            // list first.
            DataTable dtbl = DataLayer.Instance.GetProjects(false);

            foreach (DataRow dr in dtbl.Rows)
            {
                Globals.ComboboxItem cmb = new Globals.ComboboxItem();
                cmb.Text = dr[Globals.Project.ProjectName.ToString()].ToString();
                cmb.Value1 = Convert.ToInt32(dr[Globals.Project.ProjectID.ToString()]);

                ProjectDDL.Items.Add(cmb);
            }
            if (ProjectDDL.Items.Count > 0)
                ProjectDDL.SelectedIndex = 0;
        }
        #region Events

        private void CancelCmd_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        private void OkCmd_Click(object sender, EventArgs e)
        {
            // Address is optional. Area and price by area are required only in area mode, and the
            // total only in total mode.
            if (RegTxt.Text == "" || (MetrajPriceRadio.Checked == true && (AreaTxt.Text == "" || MetrajPriceTxt.Text == "")) || (TotalPriceRadio.Checked == true && TotalPriceTxt.Text == "") || DiscountTxt.Text == "" || ProjectDDL.SelectedIndex == -1)
            {
                MessageBox.Show("لطفا فیلدها را کامل کنید");
                return;
            }

            // Area, prices and discount must be whole numbers that fit their types; pasted text,
            // a decimal area or an overlong number is refused here rather than at the save.
            int Area;
            long MetrajPrice, Discount, TotalPrice;
            // All four fields are parsed whatever the mode. This relies on the inactive fields
            // holding "0", set either by the designer or by the radio handler.
            if (!int.TryParse(AreaTxt.Text, out Area) || !long.TryParse(MetrajPriceTxt.Text, out MetrajPrice) || !long.TryParse(DiscountTxt.Text, out Discount) || !long.TryParse(TotalPriceTxt.Text, out TotalPrice))
            {
                MessageBox.Show("عدد وارد شده صحیح نمی باشد");
                return;
            }

            int ProjectID = Convert.ToInt32(((Globals.ComboboxItem)ProjectDDL.SelectedItem).Value1);

            bool result = false;

            if (DocumentID == 0)
            {
                // Only a positive return counts as success, and that value is passed to each
                // InsertPayment call.
                long chkResult = DataLayer.Instance.InsertDocument(_PersonID, ProjectID, RegTxt.Text, AddressTxt.Text, Area, MetrajPrice, Discount, TotalPrice);

                if (chkResult > 0)
                {
                    // Each term's date is stored as given and also converted by Globals.GetGDate.
                    // For example, three terms give three future payments of type 0.
                    DataTable dtbl = DataLayer.Instance.GetProjectPaymentsTerm(ProjectID);

                    foreach (DataRow dr in dtbl.Rows)
                    {
                        int TypeID = 0;
                        string PaymentDate = dr[Globals.ProjectPaymentsTerm.PaymentDate.ToString()].ToString();
                        DateTime MilladiPaymentDate = Globals.GetGDate(PaymentDate);
                        long Amount = Convert.ToInt64(dr[Globals.ProjectPaymentsTerm.Amount.ToString()]);

                        DataLayer.Instance.InsertPayment(TypeID, PaymentDate, MilladiPaymentDate, Amount, "", true, ProjectID, "", _PersonID, chkResult, false, Globals.PaymentKinds.FuturePayment, false);
                    }

                    result = true;
                }
            }
            else
                result = DataLayer.Instance.EditDocument(DocumentID, ProjectID, RegTxt.Text, AddressTxt.Text, Area, MetrajPrice, Discount, TotalPrice);

            if (result)
            {
                if (Globals.RefreshDocumentAndTransferDelegate != null)
                    Globals.RefreshDocumentAndTransferDelegate();
                if (Globals.RefreshMemberDelegate != null)
                    Globals.RefreshMemberDelegate();

                Dispose();
            }
        }

        /// <summary>
        /// This runs on both check and uncheck, so the else branch handles a switch to the area
        /// radio.
        /// </summary>
        private void TotalPriceRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (TotalPriceRadio.Checked)
            {
                TotalPriceTxt.Enabled = true;
                MetrajPriceTxt.Enabled = false;
                AreaTxt.Enabled = false;

                MetrajPriceTxt.Text = "0";
                AreaTxt.Text = "0";
            }
            else
            {
                MetrajPriceTxt.Enabled = true;
                AreaTxt.Enabled = true;
                TotalPriceTxt.Enabled = false;

                TotalPriceTxt.Text = "0";
            }
        }

        private void ProjectDDL_SelectedIndexChanged(object sender, EventArgs e)
        {
            int ProjectID = (int)((Globals.ComboboxItem)ProjectDDL.SelectedItem).Value1;
            long tot = DataLayer.Instance.GetSumOfProjectPaymentsTerm(ProjectID, false);
            // A project with scheduled payments prefills the total with their sum. Without one,
            // only a new file has its total cleared, so an edited file keeps its stored total.
            // A file priced by area keeps its total of 0, which the price of the file reads as
            // "priced by area".
            if (MetrajPriceRadio.Checked)
                return;
            // For example, terms summing to 500 fill the total with "500". When there are no
            // terms, an edited file keeps its stored total.
            if (tot > 0)
                TotalPriceTxt.Text = tot.ToString();
            else if (DocumentID == 0)
                TotalPriceTxt.Text = "";
        }
        #endregion
    }
}
