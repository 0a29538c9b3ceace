/*
 * Loads the recipients and messages of one SMS group and asks the service for fresh statuses of
 * the sent ones. It writes each answer to the database and into the loaded rows, then adds a text
 * column that maps each status code through Globals.SMSStatus. Only name, mobile and that text
 * stay visible.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TellaRix
{
    /// <summary>
    /// Dialog behind SMSGroupForm's "status": the group's messages with each one's delivery status
    /// in words. On opening it asks the SMS service for the status of every message that has a
    /// provider id and keeps the answers in the database.
    /// </summary>
    public class SMSDeliveryForm : MyForm
    {
        #region Controls
        System.ComponentModel.IContainer components = null;
        private Button CloseCmd;
        private Label SMSGroupLbl;
        private DataGridView SMSGrid;
        #endregion

        #region Variables
        /// <summary>
        /// The same name is used to add the column and to find its grid column.
        /// </summary>
        private const string StatusText = "StatusText";
        private long _SMSGroupID;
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
            this.CloseCmd = new Button();
            this.SMSGroupLbl = new Label();
            this.SMSGrid = new DataGridView();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SMSGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.SMSGrid);
            this.panel2.Controls.Add(this.SMSGroupLbl);
            this.panel2.Controls.Add(this.CloseCmd);
            this.panel2.Size = new Size(546, 363);
            // 
            // CloseCmd
            // 
            this.CloseCmd.DialogResult = DialogResult.Cancel;
            this.CloseCmd.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.CloseCmd.Location = new Point(20, 318);
            this.CloseCmd.Name = "CloseCmd";
            this.CloseCmd.Size = new Size(75, 35);
            this.CloseCmd.TabIndex = 1;
            this.CloseCmd.Text = "بستن";
            this.CloseCmd.UseVisualStyleBackColor = true;
            // 
            // SMSGroupLbl
            // 
            this.SMSGroupLbl.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.SMSGroupLbl.Location = new Point(20, 8);
            this.SMSGroupLbl.Name = "SMSGroupLbl";
            this.SMSGroupLbl.RightToLeft = RightToLeft.Yes;
            this.SMSGroupLbl.Size = new Size(506, 36);
            // 
            // SMSGrid
            // 
            this.SMSGrid.AllowUserToAddRows = false;
            this.SMSGrid.AllowUserToDeleteRows = false;
            this.SMSGrid.BackgroundColor = SystemColors.ControlLight;
            this.SMSGrid.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.SMSGrid.Location = new Point(20, 48);
            this.SMSGrid.MultiSelect = false;
            this.SMSGrid.Name = "SMSGrid";
            this.SMSGrid.ReadOnly = true;
            this.SMSGrid.RightToLeft = RightToLeft.Yes;
            this.SMSGrid.RowHeadersWidth = 30;
            this.SMSGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.SMSGrid.Size = new Size(506, 262);
            this.SMSGrid.TabIndex = 0;
            // 
            // SMSDeliveryForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.CloseCmd;
            this.ClientSize = new Size(560, 400);
            this.MaxButton = false;
            this.Name = "SMSDeliveryForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "وضعیت پیامک ها";
            this.Load += new EventHandler(this.SMSDeliveryForm_Load);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SMSGrid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Designer

        #region Constructor
        public SMSDeliveryForm(DataRow Row)
        {
            InitializeComponent();
            _SMSGroupID = Convert.ToInt64(Row[Globals.SMSGroup.SMSGroupID.ToString()]);
            SMSGroupLbl.Text = Row[Globals.SMSGroup.SMSGroupName.ToString()] + ": " + Row[Globals.SMSGroup.SMS.ToString()];
        }
        #endregion Constructor

        #region Form Events
        private void SMSDeliveryForm_Load(object sender, EventArgs e)
        {
            DataTable dt = DataLayer.Instance.GetSMSGroupNumbers(_SMSGroupID);
            // With no table, nothing is queried and the grid stays empty.
            if (dt == null) return;

            // Only messages the provider has taken (a provider id set by the send) have a status
            // to ask for; the answers come back in the order of the ids.
            DataRow[] sent = dt.AsEnumerable().Where(dr => !dr.IsNull(Globals.SMS.ID.ToString())).ToArray();
            // When no row has a provider id, the service is not called at all.
            if (sent.Length > 0)
            {
                int[] Status = null;
                string Message = "";
                // Ids go out in the order of sent, so Status[i] belongs to sent[i].
                if (Globals.GetSMSStatus(sent.Select(dr => Convert.ToInt64(dr[Globals.SMS.ID.ToString()])).ToArray(), ref Status, ref Message))
                {
                    for (int i = 0; i < sent.Length; i++)
                    {
                        // The answer is stored under the local SMSID, not under the provider id.
                        DataLayer.Instance.SetSMSStatus(Status[i], Convert.ToInt64(sent[i][Globals.SMS.SMSID.ToString()]));
                        // Updating the loaded row lets the text column show the new status without
                        // a reload; on failure the stored statuses are shown after the message.
                        sent[i][Globals.SMS.Status.ToString()] = Status[i];
                    }
                }
                else
                    MessageBox.Show(Message);
            }

            dt.Columns.Add(StatusText);
            foreach (DataRow dr in dt.Rows)
            {
                // A null status counts as code 0. A code missing from the map shows as its number,
                // so 7 shows as "7".
                int code = dr.IsNull(Globals.SMS.Status.ToString()) ? 0 : Convert.ToInt32(dr[Globals.SMS.Status.ToString()]);
                dr[StatusText] = Globals.SMSStatus.ContainsKey(code) ? Globals.SMSStatus[code] : code.ToString();
            }

            SMSGrid.DataSource = dt;
            // Every column is hidden first, so only the three columns named below appear, whatever
            // the query returns.
            foreach (DataGridViewColumn col in SMSGrid.Columns)
                col.Visible = false;
            SMSGrid.Columns[Globals.Person.Name.ToString()].Visible = true;
            SMSGrid.Columns[Globals.Person.Name.ToString()].HeaderText = "نام";
            SMSGrid.Columns[Globals.Person.Mobile.ToString()].Visible = true;
            SMSGrid.Columns[Globals.Person.Mobile.ToString()].HeaderText = "شماره موبایل";
            SMSGrid.Columns[StatusText].Visible = true;
            SMSGrid.Columns[StatusText].HeaderText = "وضعیت";
            SMSGrid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }
        #endregion Form Events
    }
}
