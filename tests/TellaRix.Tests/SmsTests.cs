/*
 * Drives the SMS group screens against a local SMS service process started for each test, and
 * checks what ends up in the database and on screen. The constructor seeds a fresh database with
 * three people, two with mobile numbers and one with a landline. It starts the service with a
 * fixed key, credit and price per message, and points the program's settings at it. Tests create
 * groups through the data layer or the add dialog, select them in the SMSGroupForm grid and call
 * its handlers. Sends started under Threads.Watch are waited for with Threads.Join before the
 * database is read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TellaRix.Tests
{
    /// <summary>
    /// The SMS jobs of SMSGroupForm against the SMS stand-in (stubs/SmsService), started for each
    /// test on its own port with a known key and credit; the settings point the program at it.
    /// </summary>
    public class SmsTests : IDisposable
    {
        /// <summary>
        /// Each message sent takes Price off the credit; for example, two messages leave 1,000,000
        /// − 2 × 1,000 = 998,000.
        /// </summary>
        private const int Port = 8095, Credit = 1000000, Price = 1000;
        /// <summary>
        /// Set by StartService and stopped by StopService. A test may stop it early, so StopService
        /// checks HasExited first.
        /// </summary>
        private Process Service;
        private readonly long[] People;
        /// <summary>
        /// Every group screen opened is recorded, so Dispose can close the ones a failing test left
        /// open.
        /// </summary>
        private readonly List<Form> Opened = new List<Form>();

        public SmsTests()
        {
            TestDb.Fresh();
            StartService();
            // The web service address is pointed at this test's port, the internet check pings the
            // loopback host, and the key matches the one the service was started with.
            Setting("Bonyad_Cyleria_com_kavenegar_api_v1", "http://127.0.0.1:" + Port + "/soap/v1.asmx");
            Setting("PingAddress", "127.0.0.1");
            Setting("APIKey", "TESTKEY");
            // The third number is a landline; the send test expects it to receive no provider id.
            People = new[] { "09121111111", "09122222222", "02188888888" }
                .Select((mobile, i) => (long)DataLayer.Instance.InsertPerson("نام" + i, "عضو" + i, "", "", "", "", mobile, "", "", "", "", "", "", 1)).ToArray();
            Dialogs.Shown.Clear();
        }

        /// <summary>A failed test leaves nothing behind: its screens close, its threads end, the service stops.</summary>
        public void Dispose()
        {
            // Only forms that are not yet disposed are closed.
            foreach (Form form in Opened.Where(f => !f.IsDisposed)) form.Close();
            StopService();
            // Waits for any send threads started under Threads.Watch, so none of them outlives the
            // test.
            Threads.Join();
        }

        /// <summary>Settings is internal to the program: its Default is reached by reflection.</summary>
        private static void Setting(string name, string value)
        {
            Type settings = typeof(Globals).Assembly.GetType("TellaRix.Properties.Settings");
            ((System.Configuration.ApplicationSettingsBase)settings.GetProperty("Default").GetValue(null))[name] = value;
        }

        private void StartService()
        {
            // The path climbs from the test output folder to the repository root; if the
            // executable is missing, the assert message says how to build it.
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/SmsService/bin/Debug/net48/SmsService.exe"));
            Assert.True(File.Exists(exe), "build the SMS stand-in first: dotnet build stubs/SmsService/SmsService.csproj");
            // Runs the service under mono with the port, key, credit and price as arguments. Both
            // output streams are redirected so they can be read as they arrive.
            Service = new Process { StartInfo = new ProcessStartInfo("mono", "\"" + exe + "\" " + Port + " TESTKEY " + Credit + " " + Price)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true } };
            // Its output is read to the end, so the service never waits on a full pipe; the first
            // line says it takes calls, and an end before it means it could not start.
            string first = null;
            var said = new System.Threading.ManualResetEventSlim();
            var errors = new System.Text.StringBuilder();
            // Only the first output line is kept. A null line means the stream closed, recorded as
            // "it ended", so the wait ends at once instead of running to its timeout.
            Service.OutputDataReceived += (s, e) => { if (first == null) { first = e.Data ?? "it ended"; said.Set(); } };
            // Error lines arrive on another thread, hence the lock; they are added to the failure
            // message.
            Service.ErrorDataReceived += (s, e) => { lock (errors) errors.AppendLine(e.Data); };
            Service.Start();
            Service.BeginOutputReadLine();
            Service.BeginErrorReadLine();
            if (!said.Wait(30000)) first = "nothing in 30 s";
            // Anything but the listening line, whether an early end, a timeout or other text,
            // stops the process and fails the test with the collected error output.
            if (!first.StartsWith("SmsService listening"))
            {
                StopService();
                lock (errors) Assert.Fail("the SMS stand-in did not start on port " + Port + " (" + first + "): " + errors);
            }
        }

        private void StopService()
        {
            if (!Service.HasExited) Service.Kill();
            // Waiting for the exit lets the next test start its own service on the same port.
            Service.WaitForExit();
        }

        private SMSGroupForm OpenGroups()
        {
            SMSGroupForm form = new SMSGroupForm();
            form.Show();
            Opened.Add(form);
            return form;
        }

        private static long NewGroup(params long[] people)
        {
            long id = DataLayer.Instance.InsertSMSGroup("جلسه", "جلسه مجمع", "1404/09/30 10:00:00");
            // One SMS row is added per id passed, repeats included, so a group can hold the same
            // person many times.
            foreach (long p in people) DataLayer.Instance.InsertSMS(p, id);
            return id;
        }

        private static void Select(SMSGroupForm form, long SMSGroupID)
        {
            // Selects only the row with this id and clears the selection on every other row, so
            // the handlers act on that group alone.
            foreach (DataGridViewRow row in Dialogs.Field<DataGridView>(form, "SMSGroupGrid").Rows)
                row.Selected = Convert.ToInt64(row.Cells[Globals.SMSGroup.SMSGroupID.ToString()].Value) == SMSGroupID;
        }

        private static string Footer(SMSGroupForm form)
        {
            // Calls the form's private RefreshDetail with null arguments, then reads the credit
            // label that it fills.
            typeof(SMSGroupForm).GetMethod("RefreshDetail", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
            return Dialogs.Field<Label>(form, "CreditLbl").Text;
        }

        private static DataRow Group(long SMSGroupID)
        {
            // Single fails the test if the group is missing.
            return DataLayer.Instance.GetSMSGroups().AsEnumerable().Single(r => Convert.ToInt64(r[Globals.SMSGroup.SMSGroupID.ToString()]) == SMSGroupID);
        }

        [Fact]
        public void CreateSavesTheTextAndOneMessagePerCheckedMember()
        {
            // The add dialog is used without being shown. OK with no text, and then OK with no
            // member checked, each show one message and save nothing.
            AESmsGroupForm empty = new AESmsGroupForm();
            Dialogs.Field<MyTextBox>(empty, "SMSGroupNameTxt").Text = "جلسه";
            Dialogs.Click(empty, "OkCmd_Click");   // no text
            Dialogs.Field<MyTextBox>(empty, "SMSTxt").Text = "جلسه مجمع";
            Dialogs.Click(empty, "OkCmd_Click");   // no member
            Assert.Equal(2, Dialogs.Shown.Count);
            Assert.Empty(DataLayer.Instance.GetSMSGroups().Rows);

            SMSGroupForm form = OpenGroups();
            // The new-group handler opens the add dialog modally; this handler fills it in, checks
            // the first and third members and confirms.
            Dialogs.OnForm = f =>
            {
                CheckedListBox members = Dialogs.Field<CheckedListBox>(f, "MembersCHL");
                Assert.Equal(3, members.Items.Count);
                Dialogs.Field<MyTextBox>(f, "SMSGroupNameTxt").Text = "جلسه";
                Dialogs.Field<MyTextBox>(f, "SMSTxt").Text = "جلسه مجمع";
                members.SetItemChecked(0, true);
                members.SetItemChecked(2, true);
                Dialogs.Click(f, "OkCmd_Click");
            };
            Dialogs.Click(form, "NewSMSGroupCmd_Click");

            DataRow group = DataLayer.Instance.GetSMSGroups().Rows.Cast<DataRow>().Single();
            Assert.Equal("جلسه مجمع", group[Globals.SMSGroup.SMS.ToString()]);
            // The saved count is the number of checked members, here two.
            Assert.Equal(2L, Convert.ToInt64(group[Globals.SMSGroup.SMSCount.ToString()]));
            Assert.Single(Dialogs.Field<DataGridView>(form, "SMSGroupGrid").Rows);
            form.Close();
        }

        [Fact]
        public void DeleteRemovesTheGroupWithItsMessages()
        {
            // Both groups share people, so the checks show that deleting one group removes only
            // its own messages and leaves the other group's three.
            long keep = NewGroup(People);
            long gone = NewGroup(People[0], People[1]);
            SMSGroupForm form = OpenGroups();
            Select(form, gone);
            Dialogs.Click(form, "DeleteSMSGroupCmd_Click");

            Assert.Equal(keep, Convert.ToInt64(DataLayer.Instance.GetSMSGroups().Rows.Cast<DataRow>().Single()[Globals.SMSGroup.SMSGroupID.ToString()]));
            Assert.Empty(DataLayer.Instance.GetSMSGroupNumbers(gone).Rows);
            Assert.Equal(3, DataLayer.Instance.GetSMSGroupNumbers(keep).Rows.Count);
            form.Close();
        }

        [Fact]
        public void SendSkipsNonMobileNumbersKeepsTheProviderIdsAndMarksTheGroupSent()
        {
            // 202 mobile numbers go out in two batches (200 and 2), each on its own thread.
            long id = NewGroup(People.Concat(Enumerable.Repeat(People[1], 200)).ToArray());
            SMSGroupForm form = OpenGroups();
            Select(form, id);
            // The click runs inside Threads.Watch, so the send threads it starts are tracked and
            // Join waits for all of them.
            Threads.Watch(() => Dialogs.Click(form, "SendSMSGroupCmd_Click"));
            Threads.Join();

            Assert.False(Group(id).IsNull(Globals.SMSGroup.SendDate.ToString()));
            DataRow[] sms = DataLayer.Instance.GetSMSGroupNumbers(id).Rows.Cast<DataRow>().ToArray();
            Assert.True(sms[2].IsNull(Globals.SMS.ID.ToString()));   // the landline
            // 202 distinct ids: each sent message gets its own provider id, including the 200 sent
            // to the same number.
            Assert.Equal(202, sms.Where(r => !r.IsNull(Globals.SMS.ID.ToString())).Select(r => Convert.ToInt64(r[Globals.SMS.ID.ToString()])).Distinct().Count());
            form.Close();
        }

        [Fact]
        public void StatusShowsEachMessagesStateInWordsAndKeepsIt()
        {
            long id = NewGroup(People);
            long[] ids = null;
            // Sends one message directly to get a provider id, which is filled into ids by ref.
            Assert.True(Globals.SendSMS(new[] { "09121111111" }, ref ids, "جلسه مجمع"));
            DataRow[] sms = DataLayer.Instance.GetSMSGroupNumbers(id).Rows.Cast<DataRow>().ToArray();
            long SMSID(int i) => Convert.ToInt64(sms[i][Globals.SMS.SMSID.ToString()]);
            DataLayer.Instance.SetSMSID(ids[0], SMSID(0));
            // The second row gets an id the provider never issued, and the third row gets no id at
            // all.
            DataLayer.Instance.SetSMSID(ids[0] + 100, SMSID(1));   // an id the provider never gave

            SMSGroupForm form = OpenGroups();
            Select(form, id);
            string[] shown = null;
            // Records the StatusText column of the grid in the delivery dialog.
            Dialogs.OnForm = f => shown = Dialogs.Field<DataGridView>(f, "SMSGrid").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["StatusText"].Value.ToString()).ToArray();
            Dialogs.Click(form, "SMSDeliveryCmd_Click");

            // Each state is shown as the Globals.SMSStatus text for its code: 10 for the sent
            // message, 100 for the unknown id and 0 for the row without an id.
            Assert.Equal(new[] { Globals.SMSStatus[10], Globals.SMSStatus[100], Globals.SMSStatus[0] }, shown);
            // The same codes are saved to the SMS rows.
            Assert.Equal(new[] { 10, 100, 0 }, DataLayer.Instance.GetSMSGroupNumbers(id).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[Globals.SMS.Status.ToString()])));
            form.Close();
        }

        [Fact]
        public void FooterShowsTheCreditThatFallsAfterASendOrWhyItCannot()
        {
            SMSGroupForm form = OpenGroups();
            Assert.Equal(Credit.ToString("#,##0") + " ریال", Footer(form));
            long[] ids = null;
            Assert.True(Globals.SendSMS(new[] { "09121111111", "09122222222" }, ref ids, "جلسه مجمع"));
            Assert.Equal(2, ids.Length);
            // Setting the private flag makes the next refresh fetch the credit again.
            typeof(SMSGroupForm).GetField("CreditNeedUpdate", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, true);
            // 1,000,000 − 2 × 1,000 = 998,000, formatted with group separators.
            Assert.Equal((Credit - 2 * Price).ToString("#,##0") + " ریال", Footer(form));

            // A tick comes on a worker thread: the status image is set all the same and the timer goes on.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                // The image is cleared so the assertion proves that the tick set it again.
                Dialogs.Field<PictureBox>(form, "InternetStatusPicBox").Image = null;
                var tick = System.Threading.Tasks.Task.Run(() => typeof(SMSGroupForm).GetMethod("RefreshDetail", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null }));
                // Pumps the UI message loop for up to 30 seconds while the tick runs, so any call
                // it passes to the form's thread can complete.
                for (DateTime end = DateTime.Now.AddSeconds(30); !tick.IsCompleted && DateTime.Now < end; ) Application.DoEvents();
                Assert.NotNull(Dialogs.Field<PictureBox>(form, "InternetStatusPicBox").Image);
                Assert.True(Dialogs.Field<System.Timers.Timer>(form, "TMR").Enabled);
            }
            finally { Control.CheckForIllegalCrossThreadCalls = false; }
            form.Close();

            // Without the service: online (the ping answers) or offline.
            StopService();
            string message = "";
            long credit = 0;
            Assert.True(Globals.CheckForInternet());
            Assert.False(Globals.GetRemainingCredit(ref message, ref credit));
            Assert.Equal("مشکلی در دریافت میزان اعتبار پیش آمد", message);
            Setting("PingAddress", null);
            Assert.False(Globals.CheckForInternet());
            Assert.False(Globals.GetRemainingCredit(ref message, ref credit));
            Assert.Equal("مشکلی در اتصال به اینترنت پیش آمد", message);
            // Restored for the checks that follow in Dispose and other tests.
            Setting("PingAddress", "127.0.0.1");
        }

        [Fact]
        public void AWrongApiKeyShowsTheServicesAnswerAndSendsNothing()
        {
            long id = NewGroup(People);
            // The first row gets provider id 1, so the delivery check has an id to query.
            DataLayer.Instance.SetSMSID(1, Convert.ToInt64(DataLayer.Instance.GetSMSGroupNumbers(id).Rows[0][Globals.SMS.SMSID.ToString()]));
            Setting("APIKey", "WRONG");
            SMSGroupForm form = OpenGroups();
            string answer = Footer(form);
            // With a wrong key, the footer shows the service's own error text, which mentions
            // API-Key.
            Assert.Contains("API-Key", answer);

            long[] ids = null;
            Assert.False(Globals.SendSMS(new[] { "09121111111" }, ref ids, "جلسه مجمع"));
            Select(form, id);
            Dialogs.Click(form, "SMSDeliveryCmd_Click");
            // The delivery check shows the same service answer as its last message.
            Assert.Equal(answer, Dialogs.Shown.Last());
            form.Close();

            Setting("APIKey", "TESTKEY");
            string message = "";
            long credit = 0;
            // With the right key restored, the full credit remains, since every send in this test
            // failed.
            Assert.True(Globals.GetRemainingCredit(ref message, ref credit));
            Assert.Equal(Credit, credit);
        }
    }
}
