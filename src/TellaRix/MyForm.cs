/*
 * Draws a borderless window with its own title bar (icon, caption, maximize and close buttons) and
 * a protected content panel that subclasses fill. Pressing the title panel or the caption drags
 * the window. When the form is an MDI child, Load also makes a button for it and passes that
 * button to Globals.AddToTaskBarDelegate, and it joins Globals.ResizeFormDelegate so that it can
 * follow the parent's size. The maximized state is kept in _State, a flag of this class; the
 * form's own WindowState is never changed. Every close route ends in CloseCmd_Click, which unhooks
 * the form and disposes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace TellaRix
{
    public class MyForm : Form
    {

        [DllImportAttribute("user32.dll")]
        public extern static Int32 SendMessage(IntPtr hWnd, Int32 Msg, Int32 wParam, Int32 lParam);
        [DllImportAttribute("user32.dll")]
        public extern static bool ReleaseCapture();
        /// <summary>
        /// Win32 values: the message for a left press in the non-client area, and the hit-test code
        /// for the caption.
        /// </summary>
        protected const Int32 WM_NCLBUTTONDOWN = 0xA1;
        protected const Int32 HT_CAPTION = 0x2;


        private System.Windows.Forms.Button TaskButton;
        private System.Windows.Forms.Panel panel1;
        protected Panel panel2;
        private Panel TitlePanel;
        private Button MaxCmd;
        private Label TextLbl;
        private Button CloseCmd;
        private ImageList imageList1;
        private PictureBox IconPicBox;
        private ImageList imageList2;
        public override string Text
        {
            get
            {
                if (TextLbl == null) return "";
                else return TextLbl.Text;
            }
            set
            {
                TextLbl.Text = value;
            }
        }
        public Image _Icon
        {
            get
            {
                return IconPicBox.Image;
            }
            set
            {
                IconPicBox.Image = value;
            }
        }
        /// <summary>
        /// Read only during Load, so it must be set before the form loads for the maximize button
        /// to be hidden.
        /// </summary>
        private bool _MaxButton = true;
        public bool MaxButton
        {
            get
            {
                return _MaxButton;
            }
            set
            {
                _MaxButton = value;
            }
        }
        /// <summary>
        /// The class's own maximized flag. Subclasses can set it before Load so the form opens
        /// fitted to its parent.
        /// </summary>
        FormWindowState _StateValue;
        public FormWindowState _State { get => _StateValue; set => _StateValue = value; }
        System.Drawing.Size _SizeValue;
        /// <summary>
        /// Size saved on entering maximized, and put back on restore.
        /// </summary>
        protected System.Drawing.Size _Size { get => _SizeValue; set => _SizeValue = value; }
        private System.ComponentModel.IContainer components = null;

        public MyForm()
        {
            InitializeComponent();
            FormClosed += new FormClosedEventHandler(CloseCmd_Click);
            // Hooked in the base constructor, so it runs before any Load handler that a subclass
            // adds in its own InitializeComponent.
            this.Load += new EventHandler(MyForm_Load);
        }

        #region MAXIMIZE AND RESTORE
        private void MyForm_MouseDown(object sender, MouseEventArgs e)
        {
            // A maximized child stays fitted to its parent, so dragging is skipped.
            if (e.Button == MouseButtons.Left && _State != FormWindowState.Maximized)
            {
                // The mouse capture is released and the press is reported as landing on the
                // caption, so the system moves the borderless window as it would move a normal
                // one.
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        protected void CloseCmd_Click(object sender, EventArgs e)
        {
            // The close button closes the form, so FormClosing and FormClosed run as on any other
            // route; FormClosed then comes back here for the cleanup below.
            if (!(e is FormClosedEventArgs))
            {
                Close();
                return;
            }
            // Only a child joined the shared resize delegate and made a task button. Unhooking
            // stops a disposed form from being called at the parent's next resize.
            if (IsMdiChild)
            {
                Globals.ResizeFormDelegate -= MyFormResize;
                TaskButton.Dispose();
            }
            Dispose();
        }
        private void MyForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode && IsMdiChild)
            {
                Resize += MyFormResize;
                Globals.ResizeFormDelegate += MyFormResize;
                // Records the starting size, so the first restore after opening maximized returns
                // to it.
                _Size = Size;
                TaskButton = new Button()
                {
                    Cursor = Cursors.Hand,
                    TextAlign = ContentAlignment.BottomCenter,
                    ImageAlign = ContentAlignment.TopCenter,
                    Image = _Icon,
                    FlatStyle = FlatStyle.Flat,
                    Anchor = AnchorStyles.Right | AnchorStyles.Top,
                    Dock = DockStyle.Right,
                    BackgroundImageLayout = ImageLayout.Stretch
                };
                TaskButton.FlatAppearance.BorderSize = 0;
                TaskButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
                TaskButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
                TaskButton.MouseEnter += TaskButton_Enter;
                TaskButton.MouseLeave += TaskButton_Leave;
                TaskButton.Click += new EventHandler(TaskButton_Clicked);
                Globals.AddToTaskBarDelegate(TaskButton);
                // Activation marks this child's task button as the selected one.
                Activated += MyForm_Activate;
                // A child that opens maximized is fitted at once, not at the parent's next resize.
                MyFormResize(null, null);

            }
            TitlePanel.MouseDown += MyForm_MouseDown;
            TextLbl.MouseDown += MyForm_MouseDown;
            // Image 1 is shown while maximized and image 0 otherwise. MaxCmd_Click keeps the same
            // pairing.
            if (_State == FormWindowState.Maximized) MaxCmd.BackgroundImage = imageList1.Images[1];
            else MaxCmd.BackgroundImage = imageList1.Images[0];
            if (!_MaxButton) MaxCmd.Visible = false;
            // Under Mono a transparent tool strip drawn by the system renderer paints black; the
            // professional renderer shows its captions. Mono also draws the right-to-left title
            // from its left end, off a dialog narrower than this form. Windows keeps the designer's look.
            if (Type.GetType("Mono.Runtime") != null)
            {
                ShowToolStrips(this);
                TextLbl.TextAlign = ContentAlignment.TopRight;
            }
        }

        /// <summary>
        /// Walks every descendant depth first, because tool strips can sit inside nested panels.
        /// </summary>
        private static void ShowToolStrips(Control Parent)
        {
            foreach (Control c in Parent.Controls)
            {
                if (c is ToolStrip strip && strip.BackColor == Color.Transparent && strip.RenderMode == ToolStripRenderMode.System)
                    strip.RenderMode = ToolStripRenderMode.Professional;
                ShowToolStrips(c);
            }
        }


        protected void MyFormResize(object sender, EventArgs e)
        {
            // Does nothing unless the flag is maximized and the form is a child. For example, an
            // 800×600 parent gives a 777×575 child at (10,10).
            if (_State == FormWindowState.Maximized && IsMdiChild)
            {
                this.Width = Parent.Width - 23;
                this.Top = 10;
                this.Left = 10;
                this.Height = Parent.Height - 25;
            }
        }

        private void MaxCmd_Click(object sender, EventArgs e)
        {
            // A minimized state matches neither branch, so the click does nothing.
            if (_State == FormWindowState.Normal)
            {
                // The size is saved before MyFormResize changes it, so a later restore can return
                // to it.
                _Size = Size;
                _State = FormWindowState.Maximized;
                if (imageList1.Images.Count > 0) MaxCmd.BackgroundImage = imageList1.Images[1];
                MyFormResize(null, null);
            }
            else if (_State == FormWindowState.Maximized)
            {
                _State = FormWindowState.Normal;
                Size = _Size;
                // The count checks skip the icon swap if the image list is empty.
                if (imageList1.Images.Count > 0) MaxCmd.BackgroundImage = imageList1.Images[0];
            }
        }
        #endregion

        #region TASKBAR
        void TaskButton_Clicked(object sender, EventArgs e)
        {
            this.BringToFront();
        }

        void MyForm_Activate(object sender, EventArgs e)
        {
            // Clears the highlight on the previously selected button. This form's own button keeps
            // its highlight.
            if (Globals.SelectedTaskButton != TaskButton && Globals.SelectedTaskButton != null) Globals.SelectedTaskButton.BackgroundImage = null;
            Globals.SelectedTaskButton = TaskButton;
            if (imageList2.Images.Count > 0) TaskButton.BackgroundImage = imageList2.Images[0];
        }

        void TaskButton_Enter(object sender, EventArgs e)
        {
            if (imageList2.Images.Count > 0) TaskButton.BackgroundImage = imageList2.Images[0];
        }

        void TaskButton_Leave(object sender, EventArgs e)
        {
            // The selected button keeps its highlight after the mouse leaves; any other button
            // loses it.
            if (TaskButton != Globals.SelectedTaskButton)
                TaskButton.BackgroundImage = null;
        }
        #endregion


        protected override void Dispose(bool disposing)
        {
            // Under Mono a dialog disposed while it is shown leaves its owner disabled; a
            // DialogResult ends the dialog first, as a close does.
            if (disposing && Modal && DialogResult == DialogResult.None) DialogResult = DialogResult.Cancel;
            // The container owns both image lists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// FormBorderStyle None removes the system frame; TitlePanel is docked at the top at 28
        /// pixels high, and panel2 fills the rest inside panel1's padding.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.TitlePanel = new System.Windows.Forms.Panel();
            this.IconPicBox = new System.Windows.Forms.PictureBox();
            this.MaxCmd = new System.Windows.Forms.Button();
            this.CloseCmd = new System.Windows.Forms.Button();
            this.TextLbl = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            this.TitlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IconPicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.TitlePanel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(7, 2, 7, 7);
            this.panel1.Size = new System.Drawing.Size(564, 300);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(7, 30);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.panel2.Size = new System.Drawing.Size(550, 263);
            this.panel2.TabIndex = 6;
            // 
            // TitlePanel
            // 
            this.TitlePanel.BackColor = System.Drawing.Color.Transparent;
            this.TitlePanel.Controls.Add(this.IconPicBox);
            this.TitlePanel.Controls.Add(this.MaxCmd);
            this.TitlePanel.Controls.Add(this.CloseCmd);
            this.TitlePanel.Controls.Add(this.TextLbl);
            this.TitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitlePanel.Location = new System.Drawing.Point(7, 2);
            this.TitlePanel.Name = "TitlePanel";
            this.TitlePanel.Size = new System.Drawing.Size(550, 28);
            this.TitlePanel.TabIndex = 5;
            // 
            // IconPicBox
            // 
            this.IconPicBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IconPicBox.Image = ((System.Drawing.Image)(resources.GetObject("IconPicBox.Image")));
            this.IconPicBox.Location = new System.Drawing.Point(527, 5);
            this.IconPicBox.Name = "IconPicBox";
            this.IconPicBox.Size = new System.Drawing.Size(20, 20);
            this.IconPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.IconPicBox.TabIndex = 0;
            this.IconPicBox.TabStop = false;
            // 
            // MaxCmd
            // 
            this.MaxCmd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MaxCmd.BackgroundImage")));
            this.MaxCmd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.MaxCmd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MaxCmd.FlatAppearance.BorderSize = 0;
            this.MaxCmd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.MaxCmd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.MaxCmd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MaxCmd.Location = new System.Drawing.Point(30, 2);
            this.MaxCmd.Name = "MaxCmd";
            this.MaxCmd.Size = new System.Drawing.Size(24, 24);
            this.MaxCmd.TabIndex = 3;
            this.MaxCmd.TabStop = false;
            this.MaxCmd.UseVisualStyleBackColor = true;
            this.MaxCmd.Click += new System.EventHandler(this.MaxCmd_Click);
            // 
            // CloseCmd
            // 
            this.CloseCmd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CloseCmd.BackgroundImage")));
            this.CloseCmd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CloseCmd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CloseCmd.FlatAppearance.BorderSize = 0;
            this.CloseCmd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.CloseCmd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.CloseCmd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseCmd.Location = new System.Drawing.Point(0, 2);
            this.CloseCmd.Name = "CloseCmd";
            this.CloseCmd.Size = new System.Drawing.Size(24, 24);
            this.CloseCmd.TabIndex = 0;
            this.CloseCmd.TabStop = false;
            this.CloseCmd.UseVisualStyleBackColor = true;
            this.CloseCmd.Click += new System.EventHandler(this.CloseCmd_Click);
            // 
            // TextLbl
            // 
            this.TextLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TextLbl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.TextLbl.ForeColor = System.Drawing.Color.DarkGreen;
            this.TextLbl.Location = new System.Drawing.Point(60, 8);
            this.TextLbl.Name = "TextLbl";
            this.TextLbl.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TextLbl.Size = new System.Drawing.Size(462, 13);
            this.TextLbl.TabIndex = 2;
            this.TextLbl.Text = "label1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "MaxGreen.png");
            this.imageList1.Images.SetKeyName(1, "RestoreGray.png");
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "Button2.png");
            // 
            // MyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(572, 308);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MyForm";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.ShowInTaskbar = false;
            this.Text = "MyForm";
            this.panel1.ResumeLayout(false);
            this.TitlePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.IconPicBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
