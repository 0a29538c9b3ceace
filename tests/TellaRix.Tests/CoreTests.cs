/*
 * Exercises the program's core screens and helpers as xUnit facts: start-up, the licence object,
 * login, grid refresh, the key-filtering text box, Persian date conversion and the rounded-shape
 * drawing helper. Tests that touch the database first rebuild it with TestDb.Fresh(). Tests that
 * open dialogs observe them through the Dialogs hooks, with no user answering. Protected handlers
 * are reached by reflection, either directly or through Dialogs.Field and Dialogs.Click. Static
 * globals such as Globals.UserID are reset by the tests that change them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TellaRix.Tests
{
    public class CoreTests
    {
        [Fact]
        public void StartShowsTheActivationDialogAndCloses()
        {
            TestDb.Fresh();
            Form seen = null;
            // Records the form that start-up opens, so its type can be checked without anyone
            // answering it.
            Dialogs.OnForm = f => seen = f;
            MainForm main = new MainForm();
            main.Show();
            Assert.IsType<GetSerialForm>(seen);
            // On a fresh database, showing MainForm must leave it disposed once the activation
            // dialog has been raised.
            Assert.True(main.IsDisposed);
        }

        [Fact]
        public void LicenceCheckRefuses()
        {
            ObjectsSN sn = new ObjectsSN();
            // The serial is non-empty, yet neither the trial check nor validation passes, so the
            // licence is refused.
            Assert.False(string.IsNullOrEmpty(sn.GetSN()));
            Assert.False(sn.CheckTrailVersion());
            Assert.False(sn.Validate());
        }

        [Fact]
        public void LoginRefusesAWrongPairAndTakesARightOne()
        {
            TestDb.Fresh();
            int role = DataLayer.Instance.InsertRole("مدیر");
            long user = DataLayer.Instance.InsertUser("علی", "رضایی", "ali", "secret", role);

            LoginForm login = new LoginForm();
            Dialogs.Field<MyTextBox>(login, "UserNameTxt").Text = "ali";
            Dialogs.Field<MyTextBox>(login, "PasswordTxt").Text = "wrong";
            // Cleared so that the single-message assertion below counts only what the failed login
            // showed.
            Dialogs.Shown.Clear();
            Dialogs.Click(login, "OkCmd_Click");
            // A wrong password leaves UserID at zero and the form open, with exactly one message
            // shown.
            Assert.Equal(0, Globals.UserID);
            Assert.False(login.IsDisposed);
            Assert.Single(Dialogs.Shown);

            Dialogs.Field<MyTextBox>(login, "PasswordTxt").Text = "secret";
            Dialogs.Click(login, "OkCmd_Click");
            Assert.Equal(user, Globals.UserID);
            Assert.True(login.IsDisposed);
            // Globals.UserID is static, so it is reset to keep later tests from running as this
            // user.
            Globals.UserID = 0;
        }

        [Fact]
        public void GridRefreshKeepsCaptionsHiddenColumnsAndSelection()
        {
            System.Data.DataTable tbl = new System.Data.DataTable();
            tbl.Columns.Add("UserID", typeof(int));
            tbl.Columns.Add("FName");
            for (int i = 1; i <= 3; i++) tbl.Rows.Add(i, "n" + i);
            Form form = new Form();
            DataGridView grid = new DataGridView { SelectionMode = DataGridViewSelectionMode.FullRowSelect, AllowUserToAddRows = false };
            form.Controls.Add(grid);
            form.Show();
            // The first refresh binds the table. The hidden column, caption and third-row
            // selection set afterwards must survive a refresh with a copy of the table.
            Globals.RefreshDataGridView(grid, tbl);
            grid.Columns["UserID"].Visible = false;
            grid.Columns["FName"].HeaderText = "نام";
            grid.Rows[2].Selected = true;

            Globals.RefreshDataGridView(grid, tbl.Copy());
            Assert.False(grid.Columns["UserID"].Visible);
            Assert.Equal("نام", grid.Columns["FName"].HeaderText);
            Assert.Equal(2, grid.SelectedRows[0].Index);
            // A null table leaves the three rows already bound in place.
            Globals.RefreshDataGridView(grid, null);
            Assert.Equal(3, grid.Rows.Count);
            form.Dispose();
        }

        /// <summary>
        /// Invokes the protected OnKeyPress and reports whether the key got through, meaning the
        /// handler did not set Handled.
        /// </summary>
        private static bool Typed(MyTextBox box, char c)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(c);
            typeof(MyTextBox).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { e });
            return !e.Handled;
        }

        [Fact]
        public void TextBoxModesFilterKeys()
        {
            MyTextBox price = new MyTextBox { TextMode = TextKind.Price };
            Assert.True(Typed(price, '7'));
            Assert.True(Typed(price, '\b'));
            Assert.False(Typed(price, 'a'));
            Assert.False(Typed(price, '.'));
            // With the text already "0", another '0' is refused in price mode.
            price.Text = "0";
            Assert.False(Typed(price, '0'));

            MyTextBox dec = new MyTextBox { TextMode = TextKind.Decimal };
            // Decimal mode takes a single point: it is accepted after "12" and refused once "1.2"
            // already has one.
            dec.Text = "12";
            Assert.True(Typed(dec, '.'));
            dec.Text = "1.2";
            Assert.False(Typed(dec, '.'));

            MyTextBox integer = new MyTextBox { TextMode = TextKind.Integer };
            Assert.False(Typed(integer, '.'));

            // A box with no TextMode set accepts letters.
            MyTextBox text = new MyTextBox();
            Assert.True(Typed(text, 'a'));
        }

        [Fact]
        public void PriceShowsSeparatorsAndGivesDigits()
        {
            MyTextBox price = new MyTextBox { TextMode = TextKind.Price };
            // In price mode Text reads back as bare digits. Switching to Text mode exposes the
            // shown form with thousands separators, so 1234567 becomes 1,234,567.
            price.Text = "1234567";
            Assert.Equal("1234567", price.Text);
            price.Text = "";
            Assert.Equal("", price.Text);
            price.Text = "1234567";
            price.TextMode = TextKind.Text;
            Assert.Equal("1,234,567", price.Text);

            // Pasted text that is no number stays as it is when the box is left.
            price.TextMode = TextKind.Price;
            price.Text = "";
            price.Paste("12ab");
            // OnLostFocus is protected, so it is invoked by reflection to act as leaving the box.
            typeof(MyTextBox).GetMethod("OnLostFocus", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(price, new object[] { EventArgs.Empty });
            Assert.Equal("12ab", price.Text);
        }

        [Fact]
        public void PersianDatesConvertBothWays()
        {
            DateTime day = new DateTime(2026, 12, 13, 9, 5, 7);
            // GetPDate pads to yyyy/MM/dd and, with the flag, appends the time as HH:mm:ss.
            // GetGDate returns the Gregorian date at midnight.
            Assert.Equal("1405/09/22", Globals.GetPDate(day));
            Assert.Equal("1405/09/22 09:05:07", Globals.GetPDate(day, true));
            Assert.Equal(day.Date, Globals.GetGDate("1405/09/22"));
            Assert.True(Globals.IsValidPDate("1405/09/22", false));
            // IsValidPDate refuses a day beyond the month's length and any month or day written
            // without two digits.
            Assert.False(Globals.IsValidPDate("1402/07/31", false));
            Assert.False(Globals.IsValidPDate("1402/1/5", false));
        }

        [Fact]
        public void RounderDrawsTheRectAndTheTab()
        {
            using (Bitmap bmp = new Bitmap(300, 200))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // With no rounded corners, the path bounds are exactly width by height at the
                // origin.
                RectangleF rect = Rounder.GetRect(Rounder.Corners.None, 100, 50, g, Brushes.Black, 1).GetBounds();
                Assert.Equal(new RectangleF(0, 0, 100, 50), rect);
                // With a rounded top-left corner, the path starts at (0, 10) on the left edge,
                // below the corner curve.
                PointF start = Rounder.GetRect(Rounder.Corners.TopLeft, 100, 50, g, Brushes.Black, 1).PathPoints[0];
                Assert.Equal(0, start.X, 3);
                Assert.Equal(10, start.Y, 3);

                Panel pnl = new Panel();
                // CreateTab resizes the panel to the given 200 by 100, and the outline spans the
                // whole panel.
                RectangleF tab = Rounder.CreateTab(pnl, g, 1, 200, 100, 50, 20, Color.Black, 1, "x").GetBounds();
                Assert.Equal(new Size(200, 100), pnl.Size);
                Assert.Equal(new RectangleF(0, 0, 200, 100), tab);
                // For these tab arguments, one outline point lies on the top edge at x 157.
                Assert.Contains(new PointF(157, 0), Rounder.CreateTab(pnl, g, 1, 200, 100, 50, 20, Color.Black, 1, "x").PathPoints);
            }
        }
    }
}
