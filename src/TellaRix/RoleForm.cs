/*
 * Lists the roles returned by DataLayer.GetRoles in a list view and offers create, delete and edit
 * commands, each of which first passes a privilege check. The search box turns its text into a row
 * filter on the roles table, then rebuilds the list. RefreshRoles is attached to
 * Globals.RefreshRoleDelegate on load and detached on disposal, so other code can make an open
 * form reload. Each list item carries the role ID in a named subitem, which the delete and edit
 * commands read back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TellaRix
{
    public class RoleForm : MyForm
    {
        private ToolStrip toolStrip1;
        private ToolStripButton NewRoleCmd;
        private ToolStripButton DeleteAccountCmd;
        private ToolStripButton EditAccountCmd;
        private Panel ListViewPanel;
        private MyTextBox SearchTxt;
        protected Panel FooterPanel;
        private ListView RoleListView;
        private ImageList imageList1;
        IContainer components = null;
        /// <summary>
        /// Table from the most recent GetRoles call; its DefaultView holds the search filter. It is
        /// null before the first load or when the query returned nothing.
        /// </summary>
        private DataTable RoleTbl;

        public RoleForm()
        {
            InitializeComponent();
            this._State = FormWindowState.Maximized;
        }


        private void RoleForm_Dispose(object sender, EventArgs e)
        {
            // Detaches the handler so the global delegate stops calling RefreshRoles on a disposed
            // form.
            Globals.RefreshRoleDelegate -= RefreshRoles;
        }

        private void MemberForm_Load(object sender, EventArgs e)
        {
            // The handler is attached on load rather than in the constructor, and the Disposed
            // hook added next detaches it; the first fill follows.
            Globals.RefreshRoleDelegate += RefreshRoles;
            this.Disposed += RoleForm_Dispose;
            RefreshRoles();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoleForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.NewRoleCmd = new System.Windows.Forms.ToolStripButton();
            this.DeleteAccountCmd = new System.Windows.Forms.ToolStripButton();
            this.EditAccountCmd = new System.Windows.Forms.ToolStripButton();
            this.FooterPanel = new System.Windows.Forms.Panel();
            this.SearchTxt = new MyTextBox();
            this.ListViewPanel = new System.Windows.Forms.Panel();
            this.RoleListView = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.FooterPanel.SuspendLayout();
            this.ListViewPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ListViewPanel);
            this.panel2.Controls.Add(this.FooterPanel);
            this.panel2.Controls.Add(this.toolStrip1);
            this.panel2.Size = new System.Drawing.Size(701, 357);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewRoleCmd,
            this.DeleteAccountCmd,
            this.EditAccountCmd});
            this.toolStrip1.Location = new System.Drawing.Point(641, 5);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 10, 1, 0);
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(50, 347);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // NewRoleCmd
            // 
            this.NewRoleCmd.AutoSize = false;
            this.NewRoleCmd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NewRoleCmd.Font = new System.Drawing.Font("Tahoma", 9F);
            this.NewRoleCmd.Image = ((System.Drawing.Image)(resources.GetObject("NewRoleCmd.Image")));
            this.NewRoleCmd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.NewRoleCmd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.NewRoleCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NewRoleCmd.Name = "NewRoleCmd";
            this.NewRoleCmd.Size = new System.Drawing.Size(45, 57);
            this.NewRoleCmd.Text = "ایجاد";
            this.NewRoleCmd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.NewRoleCmd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.NewRoleCmd.Click += new System.EventHandler(this.NewRoleCmd_Click);
            // 
            // DeleteAccountCmd
            // 
            this.DeleteAccountCmd.AutoSize = false;
            this.DeleteAccountCmd.Font = new System.Drawing.Font("Tahoma", 9F);
            this.DeleteAccountCmd.Image = ((System.Drawing.Image)(resources.GetObject("DeleteAccountCmd.Image")));
            this.DeleteAccountCmd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.DeleteAccountCmd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.DeleteAccountCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DeleteAccountCmd.Name = "DeleteAccountCmd";
            this.DeleteAccountCmd.Size = new System.Drawing.Size(45, 57);
            this.DeleteAccountCmd.Text = "حذف";
            this.DeleteAccountCmd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.DeleteAccountCmd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.DeleteAccountCmd.Click += new System.EventHandler(this.DeleteRoleCmd_Click);
            // 
            // EditAccountCmd
            // 
            this.EditAccountCmd.AutoSize = false;
            this.EditAccountCmd.Font = new System.Drawing.Font("Tahoma", 9F);
            this.EditAccountCmd.Image = ((System.Drawing.Image)(resources.GetObject("EditAccountCmd.Image")));
            this.EditAccountCmd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.EditAccountCmd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.EditAccountCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditAccountCmd.Name = "EditAccountCmd";
            this.EditAccountCmd.Size = new System.Drawing.Size(45, 57);
            this.EditAccountCmd.Text = "ویرایش";
            this.EditAccountCmd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.EditAccountCmd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.EditAccountCmd.Click += new System.EventHandler(this.EditRoleCmd_Click);
            // 
            // FooterPanel
            // 
            this.FooterPanel.BackColor = System.Drawing.Color.Transparent;
            this.FooterPanel.Controls.Add(this.SearchTxt);
            this.FooterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FooterPanel.Location = new System.Drawing.Point(10, 322);
            this.FooterPanel.Name = "FooterPanel";
            this.FooterPanel.Size = new System.Drawing.Size(631, 30);
            this.FooterPanel.TabIndex = 6;
            // 
            // SearchTxt
            // 
            this.SearchTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchTxt.Location = new System.Drawing.Point(447, 8);
            this.SearchTxt.Name = "SearchTxt";
            this.SearchTxt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.SearchTxt.Size = new System.Drawing.Size(167, 20);
            this.SearchTxt.TabIndex = 0;
            this.SearchTxt.TabStop = false;
            this.SearchTxt.Text = "جستجو";
            this.SearchTxt.TextChanged += new System.EventHandler(this.SearchTxt_TextChanged);
            this.SearchTxt.GotFocus += new System.EventHandler(this.SearchTxt_GotFocus);
            this.SearchTxt.LostFocus += new System.EventHandler(this.SearchTxt_LostFocus);
            // 
            // ListViewPanel
            // 
            this.ListViewPanel.BackColor = System.Drawing.Color.LightGray;
            this.ListViewPanel.Controls.Add(this.RoleListView);
            this.ListViewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListViewPanel.Location = new System.Drawing.Point(10, 5);
            this.ListViewPanel.Name = "ListViewPanel";
            this.ListViewPanel.Padding = new System.Windows.Forms.Padding(1);
            this.ListViewPanel.Size = new System.Drawing.Size(631, 317);
            this.ListViewPanel.TabIndex = 7;
            // 
            // RoleListView
            // 
            this.RoleListView.BackColor = System.Drawing.SystemColors.ControlLight;
            this.RoleListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RoleListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RoleListView.LargeImageList = this.imageList1;
            this.RoleListView.Location = new System.Drawing.Point(1, 1);
            this.RoleListView.MultiSelect = false;
            this.RoleListView.Name = "RoleListView";
            this.RoleListView.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RoleListView.RightToLeftLayout = true;
            this.RoleListView.Size = new System.Drawing.Size(629, 315);
            this.RoleListView.TabIndex = 0;
            this.RoleListView.UseCompatibleStateImageBehavior = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Role.png");
            // 
            // _Icon
            // 
            this._Icon = ((System.Drawing.Image)(resources.GetObject("$this._Icon")));
            // 
            // RoleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(723, 402);
            this.Name = "RoleForm";
            this.RightToLeftLayout = true;
            this.Text = "مدیریت سطوح دسترسی";
            this.Load += new System.EventHandler(this.MemberForm_Load);
            this.panel2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.FooterPanel.ResumeLayout(false);
            this.FooterPanel.PerformLayout();
            this.ListViewPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private void NewRoleCmd_Click(object sender, EventArgs e)
        {
            // A failed privilege check ends the command without opening the dialog.
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.InsertRole, Globals.UserID, true)) return;

            AERoleForm r = new AERoleForm();
            r.ShowDialog();
        }
        
        private void DeleteRoleCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.DeleteRole, Globals.UserID, true)) return;

            int i;

            if (this.RoleListView.SelectedItems.Count == 0)
            {
                MessageBox.Show("لطفا یک رکورد انتخاب کنید");
                return;
            }

            DialogResult result = MessageBox.Show("آیا میخواهید این رکورد را حذف کنید؟", "", MessageBoxButtons.YesNo);
            if (result == DialogResult.No) return;
            
            // Reads the ID from the subitem named after Globals.Role.RoleID, as RefreshRoles
            // stores it.
            i = Convert.ToInt32(this.RoleListView.SelectedItems[0].SubItems[Globals.Role.RoleID.ToString()].Text);
            DataLayer.Instance.DeleteRole(i);
            // The deletion changes the item count, so RefreshRoles does not restore the previous
            // selection.
            RefreshRoles();
        }


        private void RefreshRoles()
        {
            // Remembers the selected index and the count so the selection can be restored after
            // the rebuild.
            int index = -1;
            int preCount = this.RoleListView.Items.Count ;
            if (this.RoleListView.SelectedItems.Count == 1)
                index = this.RoleListView.SelectedItems[0].Index;

            // The table is fetched again on every refresh and replaces the one built earlier; the
            // search filter of the old table is carried over to the new one.
            string Filter = RoleTbl == null ? "" : RoleTbl.DefaultView.RowFilter;
            // When this returns null, the list below is cleared and stays empty, and the next
            // refresh starts with no filter.
            RoleTbl = DataLayer.Instance.GetRoles();
            if (RoleTbl != null) RoleTbl.DefaultView.RowFilter = Filter;
            this.RoleListView.Items.Clear();
            if (RoleTbl != null)
            {
                // Goes through the filtered view, so only rows that match the search become items.
                foreach (DataRowView row in RoleTbl.DefaultView)
                {
                    ListViewItem Accountlvi = new ListViewItem();
                    Accountlvi.Text = row[Globals.Role.RoleName.ToString()].ToString();
                    // imageList1 holds one image, so index 0 is its role icon.
                    Accountlvi.ImageIndex = 0;

                    Accountlvi.SubItems.Add(new ListViewItem.ListViewSubItem { Text = row[Globals.Role.RoleID.ToString()].ToString(), Name = Globals.Role.RoleID.ToString() });

                    this.RoleListView.Items.Add(Accountlvi);
                }
            }

            // The selection is restored only when the item count is unchanged. For example, with 5
            // items before and 5 after, index 2 is selected again; after a deletion (5 to 4)
            // nothing is selected.
            if (this.RoleListView.Items.Count == preCount && index != -1)
                this.RoleListView.Items[index].Selected = true;
        }

        #region "Search Navigation"

        protected void SearchTxt_GotFocus(object sender, EventArgs e)
        {
            // Setting Text raises TextChanged, which treats both the empty text and the
            // placeholder as no filter.
            if (this.SearchTxt.Text == "جستجو")
                this.SearchTxt.Text = "";
        }

        protected void SearchTxt_LostFocus(object sender, EventArgs e)
        {
            if (this.SearchTxt.Text == "")
                this.SearchTxt.Text = "جستجو";
        }

        /// <summary>
        /// The placeholder text counts as an empty search and clears the filter. Any other text
        /// becomes a LIKE pattern, with single quotes doubled so they cannot end the string literal
        /// in the filter expression, and the LIKE wildcards bracketed so they are matched as typed.
        /// With no table loaded (the roles query failed) there is nothing to filter.
        /// </summary>
        private void SearchTxt_TextChanged(object sender, EventArgs e)
        {
            if (this.RoleTbl == null)
                return;
            if (this.SearchTxt.Text == "" || this.SearchTxt.Text == "جستجو")
                this.RoleTbl.DefaultView.RowFilter = "";
            else
                this.RoleTbl.DefaultView.RowFilter = "RoleName LIKE '%" + ProjectForm.EscapeLikeValue(this.SearchTxt.Text) + "%'";

            // The list view is not bound to the view, so it must be rebuilt for the filter to
            // show.
            RefreshRoles();
        }

        #endregion

        private void EditRoleCmd_Click(object sender, EventArgs e)
        {
            if (!DataLayer.Instance.GetAccessPrivilege(Globals.StoredProcedures.EditRole, Globals.UserID, true)) return;
            EnumerableRowCollection<DataRow> a;
            List<DataRow> products;
            if (this.RoleListView.SelectedItems.Count == 0)
            {
                MessageBox.Show("لطفا یک رکورد انتخاب کنید");
                return;
            }
            
            int RoleID = int.Parse(this.RoleListView.SelectedItems[0].SubItems[Globals.Role.RoleID.ToString()].Text);
            
            // Searches the whole table rather than the filtered view; Field<int> expects a
            // non-null integer ID column.
            a = from Roles in RoleTbl.AsEnumerable()
                    where Roles.Field<int>(Globals.Role.RoleID.ToString()) == RoleID
                    select Roles;

            products = a.ToList();

            // Both a missing row and duplicate IDs show the not-found message.
            if (products.Count() != 1)
            {
                MessageBox.Show("نقش مورد نظر یافت نشد");
                return;
            }

            AERoleForm Access = new AERoleForm(products[0]);
            Access.Text = "ویرایش نقش"; 
            Access.ShowDialog();
        }

    }
}
