/*
 * Shared static state and helpers for the application's forms. It holds delegate fields through
 * which one form asks others to reload, the signed-in user's ID and flags, Persian-calendar date
 * conversion, SMS sending and status queries through the SOAP client, and a grid refresh that
 * keeps the user's place. The enums name numeric positions and codes. StoredProcedureNames is
 * indexed by StoredProcedures values, so the two lists must stay in step. Each SMS method reads
 * the API key from application settings, calls the client, treats status 200 as success and
 * otherwise returns false.
 */
#pragma warning disable 1591

namespace TellaRix
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Windows.Forms;
    using System.Data;
    using System.Management;
    using Ionic.Zip;

    public static class Globals
    {
        //Delegates
        public delegate void RefreshPayment();
        public delegate void RefreshMember();
        public delegate void ResizeForm(object sender, EventArgs e);
        public delegate void AddToTaskBar(Button Cmd);
        public delegate void RefreshProject();
        public delegate void RefreshDocument();
        public delegate void RefreshSMSGroup();
        public delegate void RefreshRole();
        public delegate void RefreshUser();
        public delegate void RefreshProjectPaymentsTerm();

        /// <summary>
        /// Each field is null until a form assigns it, and invoking one while it is null throws
        /// NullReferenceException. Because they are static, each holds one target or multicast
        /// chain for the whole process. RefreshDocumentAndTransferDelegate uses the RefreshDocument
        /// signature.
        /// </summary>
        public static RefreshPayment RefreshPaymentDelegate;
        public static RefreshMember RefreshMemberDelegate;
        public static ResizeForm ResizeFormDelegate;
        public static AddToTaskBar AddToTaskBarDelegate;
        public static RefreshProject RefreshProjectDelegate;
        public static RefreshDocument RefreshDocumentAndTransferDelegate;
        public static RefreshSMSGroup RefreshSmsGroupDelegate;
        public static RefreshRole RefreshRoleDelegate;
        public static RefreshUser RefreshUserDelegate;
        public static RefreshProjectPaymentsTerm RefreshProjectPaymentsTermDelegate;

        //-----
        public static string SmsUserName = "";
        public static string SmsPassword = "";
        /// <summary>
        /// There is no initialiser, so UserID reads 0 until it is set.
        /// </summary>
        public static long UserID;
        public static long UserCount = 0;
        public static bool DBUpdatedAndNeedBackUp = false;
        public static string HW_Serial;

        /// <summary>
        /// Select Task Bar Button for menu Commands
        /// </summary>
        public static Button SelectedTaskButton = null;

        /// <summary>
        /// To have a refrence to MDI form
        /// </summary>
        public static Form MainMDIForm = null;

        /// <summary>
        /// To create Fars.
        /// </summary>
        public static string GetPDate(DateTime Date, bool Append = false)
        {
            // The text is built by hand: the year is written as it is, and month and day are
            // padded to two digits, so month 7 and day 3 become "07" and "03" in yyyy/MM/dd.
            PersianCalendar pc = new PersianCalendar();

            string Year = pc.GetYear(Date).ToString();
            string Month = pc.GetMonth(Date).ToString("00");
            string Day = pc.GetDayOfMonth(Date).ToString("00");

            string Hour = "";
            string Min = "";
            string Sec = "";

            // With Append, hour, minute and second are added after a space as HH:mm:ss. GetHour
            // gives 0 to 23, so the time is in 24-hour form.
            if (Append)
            {
                Hour = pc.GetHour(Date).ToString("00");
                Min = pc.GetMinute(Date).ToString("00");
                Sec = pc.GetSecond(Date).ToString("00");

                return Year + "/" + Month + "/" + Day + " " + Hour + ":" + Min + ":" + Sec;
            }
            else
                return Year + "/" + Month + "/" + Day;
        }

        /// <summary>
        /// To convert Fars Date to gregorian Date
        /// </summary>
        /// <param name="PDate">Fars Date with this fromat yyyy/mm/dd </param>
        public static DateTime GetGDate(string PDate)
        {
            // The parts are read from fixed positions: four year digits at 0, month at 5 and day
            // at 8. The characters at 4 and 7 are skipped whatever they are, and anything after
            // position 9, such as the time from GetPDate with Append, is ignored. Text shorter
            // than ten characters throws ArgumentOutOfRangeException, and non-digits throw
            // FormatException.
            int Year = int.Parse(PDate.Substring(0, 4));
            int Month = int.Parse(PDate.Substring(5, 2));
            int Day = int.Parse(PDate.Substring(8, 2));

            // The constructor reads year, month and day as Persian values and produces the
            // Gregorian DateTime. A day outside the month, for example 31 in month 7, whose months
            // have 30 days, throws ArgumentOutOfRangeException.
            return new DateTime(Year, Month, Day, new PersianCalendar());
        }

        /// <summary>
        /// An item for list controls that carries a display text and two untyped values. A ComboBox
        /// with no DisplayMember draws each item with ToString, so Text is what appears, and a null
        /// Text shows nothing.
        /// </summary>
        public class ComboboxItem
        {
            private string _Text;
            private object _Value1;
            private object _Value2;

            public string Text
            {
                get { return _Text; }
                set { _Text = value; }
            }

            public object Value1
            {
                get { return _Value1; }
                set { _Value1 = value; }
            }

            public object Value2
            {
                get { return _Value2; }
                set { _Value2 = value; }
            }

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// To Check for internet
        /// </summary>
        public static bool CheckForInternet()
        {
            Ping pingSender = new Ping();
            string address = TellaRix.Properties.Settings.Default.PingAddress;
            byte[] buffer = new byte[32];
            // The timeout is in milliseconds, so an unanswered host takes about one second to
            // report false.
            int timeout = 1000;
            PingOptions pingOptions = new PingOptions();

            // A bad or empty address from settings, or no network, throws inside Send and becomes
            // false. A reply other than Success, such as TimedOut, is also false. The finally
            // block disposes the Ping on every path.
            try
            {
                PingReply reply = pingSender.Send(address, timeout, buffer, pingOptions);
                if (reply.Status == IPStatus.Success)
                    return true;
                else return false;
            }
            catch { return false; }
            finally { pingSender.Dispose(); }
        }

        /// <summary>
        /// To Send SMS
        /// </summary>
        public static bool SendSMS(string[] MobileNums, ref long[] IDs, string Message)
        {
            // Both values are read from application settings by name on every call.
            string APIKey = TellaRix.Properties.Settings.Default["APIKey"].ToString();
            string SenderPhoneNumber = TellaRix.Properties.Settings.Default["PhoneNumber"].ToString();

            int Status = 0;
            string Result = "";
            com.kavenegar.api.KavenegarSoapClient SMSProvider = new com.kavenegar.api.KavenegarSoapClient();

            try
            {
                // The service fills Status and Result, and Result is not used here. The returned
                // array replaces the caller's IDs whether or not Status is 200; if the call
                // throws, IDs keep the caller's array.
                IDs = SMSProvider.SendSimpleByApikey(APIKey, SenderPhoneNumber, Message, MobileNums, 0, 1, ref Status, ref Result);
                if (Status == 200)
                    return true;
                return false;
            }
            catch
            {
                // The exception is discarded: the user gets a fixed message box and the caller
                // gets false, with no detail.
                System.Windows.Forms.MessageBox.Show("مشکلی در ارسال گروه پیامک پیش آمد، لطفاً دوباره سعی کنید");
                return false;
            }
        }

        /// <summary>
        /// To Get Credit Remaining
        /// </summary>
        public static bool GetRemainingCredit(ref string Message, ref long Remaining)
        {
            string APIKey = TellaRix.Properties.Settings.Default["APIKey"].ToString();
            int Status = 0;
            string Result = "";
            try
            {
                com.kavenegar.api.KavenegarSoapClient SMSProvider = new com.kavenegar.api.KavenegarSoapClient();
                // Remaining is written before the status is checked, so on a non-200 reply it
                // holds whatever the service returned.
                Remaining = SMSProvider.RemainCreditByApiKey(APIKey, ref Status, ref Result);
                if (Status == 200)
                    return true;
                else
                {
                    // On a non-200 reply the service's own Result text is passed back to the
                    // caller.
                    Message = Result;
                    return false;
                }
            }
            catch
            {
                // When the call throws, a ping picks between two fixed messages: one when the ping
                // succeeds and one for a failed connection. This can add up to one more second
                // before false is returned.
                if (CheckForInternet())
                    Message = "مشکلی در دریافت میزان اعتبار پیش آمد";
                else
                    Message = "مشکلی در اتصال به اینترنت پیش آمد";
                return false;
            }
        }

        /// <summary>
        /// Maps service status codes to display texts. Only these ten codes are present, so 3 and 5
        /// to 9 are missing, for example. Indexing with a missing code throws KeyNotFoundException,
        /// and the dictionary is public and can be changed by any caller.
        /// </summary>
        public static Dictionary<int, string> SMSStatus = new Dictionary<int, string>()
        {
            {0,     "ارسال نشده" },
            {1,     "در صف ارسال" },
            {2,     "ارسال در تاریخ تعیین شده" },
            {4,     "ارسال شده به مخابرات" },
            {10,    "رسیده به گیرنده" },
            {11,    "نرسیده به گیرنده" },
            {13,    "لغو شده" },
            {14,    "گیرنده تمایلی به دریافت پیامک انبوه ندارد" },
            {50,    "دریافت شده" },
            {100,   "شناسه پیامک نامعتبر است" }
        };

        /// <summary>
        /// To Get SMS Status
        /// </summary>
        public static bool GetSMSStatus(long[] IDs, ref int[] Status, ref string Message)
        {
            string APIKey = TellaRix.Properties.Settings.Default["APIKey"].ToString();
            int ResultStatus = 0;
            string Result = "";
            try
            {
                com.kavenegar.api.KavenegarSoapClient SMSProvider = new com.kavenegar.api.KavenegarSoapClient();
                // Status is replaced by the service's array on 200 and non-200 replies alike. If
                // the call throws, the caller's array is left as it was and only Message is set.
                Status = SMSProvider.GetStatusByApikey(APIKey, IDs, ref ResultStatus, ref Result);
                if (ResultStatus == 200)
                    return true;
                else
                {
                    Message = Result;
                    return false;
                }
            }
            catch
            {
                if (CheckForInternet())
                    Message = "مشکلی در پیگیری وضعیت پیامک ها پیش آمد";
                else
                    Message = "مشکلی در اتصال به اینترنت پیش آمد";
                return false;
            }
        }

        /// <summary>
        /// Captions indexed by StoredProcedures values. It holds 54 entries at indices 0 to 53, so
        /// names[(int)StoredProcedures.GetBanks] is entry 7. Entries 37 to 40 have no index
        /// comments, but their positions still count. Adding, removing or moving an entry shifts
        /// every later index.
        /// </summary>
        public static string[] StoredProcedureNames = new string[]
                { 
                    "مشاهده نقشهای کاربران",                     //GetRoles      0
                    "مشاهده اعضا",                       //GetMembers    1
                    "مشاهده رسیدهای اعضا",              //GetDocumentPayments  2
                    "مشاهده پرونده های اعضا",            //GetPersonDocuments 3
                    "ایجاد پرونده جدید برای اعضا",              //InsertDocument 4
                    "ویرایش پرونده اعضا",               //EditDocument 5
                    "مشاهده حساب های بانکی",            //GetAccounts 6
                    "مشاهده بانک ها",   //GetBanks 7
                    "ویرایش رسید اعضا",             //EditPayment 8
                    "ایجاد رسید جدید برای اعضا",            //InsertPayment 9
                    "حذف رسید اعضا",   //['DeletePayment']
                    "حذف پرونده اعضا",    //['DeleteDocument']
                    "مشاهده حساب های بانکی",     //['GetAssetOfAccounts']
                    "ایجاد حساب بانکی",                        //  13
                    "ویرایش حساب بانکی",                           //  14
                    "حذف حساب بانکی",                          //  15
                    "مشاهده گزارش پرداخت اعضا",                       //  16
                    "مشاهده گزارش امتیاز",                     //  17
                    "مشاهده گزارش گردش حساب",                         //  18
                    "مشاهده لیست کاربران",                          //  19
                    "مشاهده دسترسی های یک نقش",                       //  20
                    "ایجاد نقش جدید",                             //  21
                    "ایجاد دسترسی",                         //  22
                    "ویرایش نقش",                          //  23
                    "حذف نقش",                        //  24
                    "حذف سطح دسترسی",                        // 25
                    "ایجاد کاربر جدید",                      //  26
                    "حذف کاربر",                   // 27
                    "ویرایش کاربر",                    // 28
                    "ایجاد پروژه جدید",                        //29
                    "ویرایش پروژه",                       //30
                    "حذف پروژه",                      //31
                    "مشاهده پروژه ها",                      //32
                    "مشاهده گزارش چک های پاس نشده",                        //33
                    "مشاهده واریزی های آتی واریز نشده",                       //34
                    "مشاهده واريزی های آتی و چک های آينده",                        //35
                    "مشاهده گروه های SMS",                       // 36
                    "ایجاد گروه پیامک",                    
                    "افزودن پیامک به گروه پیامک",                       
                    "حذف گروه پیامک",                       
                    "ارسال پیامک",                       
                    "انتقال مالکیت اعضا",                       // 41
                    "ایجاد شخص جدید",                           // 42
                    "حذف اشخاص",                           // 43
                    "ویرایش مشخصات اشخاص",                            //44
                    "مشاهده گزارش کل رسیدها و چک ها",                          //45
                    "بازگشت از انتقال",                                //46
                    "مشاهده و تغییر در تنظیمات",                            //47
                    "ایجاد فایل پشتیبان",                   //48
                    "بازگردانی فایل پشتیبان",           //49
                    "مشاهده نحوه پرداخت پروژه ها",              //50
                    "ایجاد پرداخت آتی برای پروژه",              //51
                    "ویرایش پرداخت آتی پروژه",                  //52
                    "حذف پرداخت آتی پروژه"
                };

        /// <summary>
        /// No member has the value 0, so default(UserKinds) is not a named member.
        /// </summary>
        public enum UserKinds
        {
            Member = 1,
            Employee = 2
        }

        /// <summary>
        /// Cash is 0, so a default PaymentKinds value reads as Cash.
        /// </summary>
        public enum PaymentKinds
        {
            Cash = 0,
            Cheque = 1,
            FuturePayment = 2
        }

        /// <summary>
        /// This enum and those after it, apart from StoredProcedures, number their members from 0
        /// upward with no gaps. The values are written out, so moving a member does not change it,
        /// but inserting one in the middle means renumbering the rest by hand.
        /// </summary>
        public enum Role
        {
            RoleID = 0,
            RoleName = 1
        }

        public enum RoleAccess
        {
            RoleAccessID = 0,
            SPName = 1,
            RoleID = 2
        }

        public enum User
        {
            UserID = 0,
            FName = 1,
            LName = 2,
            UserName = 3,
            Password = 4,
            RoleID = 5,
            RoleName = 6
        }

        public enum UserKind
        {
            UserKindID = 0,
            UserKindName = 1
        }

        /// <summary>
        /// ProjectName comes before ProjectID here, while most of the other enums start with their
        /// ID.
        /// </summary>
        public enum Project
        {
            ProjectName = 0,
            ProjectID = 1,
            DocumentCount = 2,
            Payed = 3,
            Received = 4
        }

        public enum Document
        {
            DocumentID = 0,
            PersonID = 1,
            ProjectID = 2,
            RegisterNumber = 3,
            Address = 4,
            Area = 5,
            Price = 6,
            TotalPrice = 7,
            Discount = 8,
            Debt = 9
        }

        /// <summary>
        /// Person spans 21 values, 0 to 20.
        /// </summary>
        public enum Person
        {
            PersonID = 0,
            FName = 1,
            LName = 2,
            Name = 3,
            CertNumber = 4,
            NCode = 5,
            FatherName = 6,
            Phone = 7,
            Mobile = 8,
            Address = 9,
            WorkAddress = 10,
            WorkPhone = 11,
            BirthDate = 12,
            Send = 13,
            Gender = 14,
            UserKindID = 15,
            RowNumber = 16,
            RegisterNumbers = 17,
            Remaining = 18,
            Paid = 19,
            DocumentCount = 20
        }

        public enum PaymentKind
        {
            PaymentKindID = 0,
            PaymentKindName = 1
        }

        public enum Payment
        {
            PaymentID = 0,
            DocumentID = 1,
            PersonID = 2,
            AccountID = 3,
            ProjectID = 4,
            Date = 5,
            GDate = 6,
            Amount = 7,
            ReceiptNumber = 8,
            Type = 9,
            Passed = 10,
            PaymentKindID = 11,
            Cash = 12,
            BankName = 13,
            Paid = 14,
            Info = 15
        }

        public enum Account
        {
            AccountID = 0,
            AccountNo = 1,
            BankName = 2,
            StartAsset = 3,
            CreateDate = 4,
            TotalAsset = 5,
            OwnerName = 6
        }

        /// <summary>
        /// Values 0 to 53 match StoredProcedureNames positions one for one. For example,
        /// DeleteProjectPaymentsTerm at 53 is the last caption in that array.
        /// </summary>
        public enum StoredProcedures
        {
            //The Order of items is Important
            GetRoles = 0,
            GetMembers = 1,
            GetDocumentPayments = 2,
            GetPersonDocuments = 3,
            InsertDocument = 4,
            EditDocument = 5,
            GetAccounts = 6,
            GetBanks = 7,
            EditPayment = 8,
            InsertPayment = 9,
            DeletePayment = 10,
            DeleteDocument = 11,
            GetAssetOfAccounts = 12,
            InsertAccount = 13,
            EditAccount = 14,
            DeleteAccount = 15,
            Rpt_DocumentPayment = 16,
            Rpt_DocumentScore = 17,
            Rpt_AccountHistory = 18,
            GetUsers = 19,
            GetRoleAccess = 20,
            InsertRole = 21,
            InsertRoleAccess = 22,
            EditRole = 23,
            DeleteRole = 24,
            DeleteRoleAccess = 25,
            InsertUser = 26,
            DeleteUser = 27,
            EditUser = 28,
            InsertProject = 29,
            EditProject = 30,
            DeleteProject = 31,
            GetProjects = 32,
            RPT_NotPassedCheques = 33,
            RPT_NotPassedFuturePayments = 34,
            RPT_ChequeAndFuturePayments = 35,
            GetSMSGroups = 36,
            InsertSMSGroup = 37,
            InsertSMS = 38,
            DeleteSMSGroup = 39,
            SendSMSGroup = 40,
            TransFerDocument = 41,
            InsertPerson = 42,
            DeletePerson = 43,
            EditPerson = 44,
            RPT_GetAllPayments = 45,
            ReturnFromTransfer = 46,
            ChangeSettings = 47,
            BackUp = 48,
            RestoreBackUp = 49,
            GetProjectPaymentsTerm = 50,
            InsertProjectPaymentsTerm = 51,
            EditProjectPaymentsTerm = 52,
            DeleteProjectPaymentsTerm = 53,

            /// <summary>
            /// A second range starting at 200 leaves 54 to 199 unused. None of these values has a
            /// caption, so using one to index StoredProcedureNames throws IndexOutOfRangeException.
            /// </summary>
            GetAccessPrivilege = 200,
            Login = 201,
            GetUserCount = 202,
            GetProjectByID = 203,
            SearchReceipt = 204,
            GetMaxDocumentID = 205,
            GetSMSGroupNumbers = 206,
            GetAllMembersByRegNumber = 207,
            GetProjectMembersByRegNumber = 208,
            InsertTransfer = 209,
            TransferDocToPerson = 210,
            TransferFuturePaymentsToPerson = 211,
            EditDocumentDetail = 212,
            EditPaymentProjectIDByDocumentID = 213,
            GetDocumentTransfers = 214,
            GetPersonPaymentForDocument = 215,
            GetPersonByID = 216,
            DeleteTransfer = 217,
            DeletePayments = 218,
            GetAllMembersByPerson = 219,
            GetProjectMembersByPerson = 220,
            SetSMSID = 221,
            SetSMSStatus = 222,
            GetPersonTransfers = 223,
            GetSumOfProjectPaymentsTerm = 224,
            GetProjectDocuments = 225
        }

        public enum ProjectPaymentsTerm
        {
            ProjectPaymentsTermID = 0,
            ProjectID = 1,
            PaymentDate = 2,
            Amount = 3
        }

        public enum SMSGroup
        {
            SMSGroupID = 0,
            SMSGroupName = 1,
            SMS = 2,
            CreateDate = 3,
            SendDate = 4,
            SMSCount = 5
        }

        public enum SMS
        {
            SMSID = 0,
            SMSGroupID = 1,
            PersonID = 2,
            Status = 3,
            ID = 4,
            SMS = 5,
            Mobile = 6,
            SendDate = 7
        }

        public enum Transfer
        {
            TransferID = 0,
            DocumentID = 1,
            FromPersonID = 2,
            ToPersonID = 3,
            TransferDate = 4,
            Info = 5,
            ToPersonName = 6,
            FromPersonName = 7
        }

        /// <summary>
        /// Refresh DataGridView and keep its scroll and selection position
        /// </summary>
        /// <param name="DGV">Name of DataGridView To Refresh</param>
        /// <param name="Tbl">DataTable To Fill DataGridView</param>
        public static void RefreshDataGridView(DataGridView DGV, DataTable Tbl)
        {
            // A null table leaves the grid untouched; an empty table still goes through the rebind
            // below.
            if (Tbl == null) return;

            // FirstDisplayedScrollingRowIndex is -1 when no row is shown, and the check further
            // down skips that case.
            int ScrollPosition = DGV.FirstDisplayedScrollingRowIndex;
            int HScrollPosition = DGV.HorizontalScrollingOffset;
            int SelectionPosition = -1;

            // Only the first selected row is remembered, so in a multi-row selection the other
            // rows are not restored.
            if (DGV.SelectedRows.Count > 0)
                SelectionPosition = DGV.SelectedRows[0].Index;

            // .NET keeps the bound columns that the new table matches; Mono makes new ones, so
            // their captions and visibility are carried over here.
            var Columns = DGV.Columns.Cast<DataGridViewColumn>().ToDictionary(C => C.Name, C => new { C.HeaderText, C.Visible });
            DGV.DataSource = Tbl;
            foreach (DataGridViewColumn C in DGV.Columns)
                if (Columns.ContainsKey(C.Name)) { C.HeaderText = Columns[C.Name].HeaderText; C.Visible = Columns[C.Name].Visible; }

            // The old index is reused only if the new table still has that row. For example, with
            // row 5 selected and 3 new rows, 3 > 5 fails and nothing is selected; -1 means there
            // was no selection.
            if (DGV.Rows.Count > SelectionPosition && SelectionPosition != -1)
            {
                DGV.Rows[SelectionPosition].Selected = true;
                // The current cell becomes the first visible cell among the first ten columns,
                // judging visibility from row 0's cells. This moves the focus rectangle to the
                // restored row.
                for (int I = 0; I < 10; I++)
                {
                    if (DGV.Rows[0].Cells[I].Visible)
                    {
                        DGV.CurrentCell = DGV.Rows[SelectionPosition].Cells[I];
                        break;
                    }
                }
            }

            // The scroll position is set after the current cell because making a cell current can
            // scroll the grid to it, and this puts the old first visible row back.
            if (DGV.Rows.Count > ScrollPosition && ScrollPosition != -1)
                DGV.FirstDisplayedScrollingRowIndex = ScrollPosition;

            // The horizontal offset is restored last, after the other steps that may move the
            // view.
            DGV.HorizontalScrollingOffset = HScrollPosition;
        }

        /// <summary>
        /// To Check PDate value and avoid from exception (invalid date)
        /// </summary>
        /// <param name="PDate"></param>
        /// <param name="ShowMessage">if this value is true then after showing message return false</param>
        /// <returns>if PDate is valid then true else false</returns>
        public static bool IsValidPDate(string PDate, bool ShowMessage = true)
        {
            // This is the same parse and construction as GetGDate, inside a try. A null string,
            // short text, non-digits or a day outside the month all end in false, so a string that
            // passes here will not throw in GetGDate. DT is built only to run that check.
            try
            {
                int Year = int.Parse(PDate.Substring(0, 4));
                int Month = int.Parse(PDate.Substring(5, 2));
                int Day = int.Parse(PDate.Substring(8, 2));

                DateTime DT = new DateTime(Year, Month, Day, new PersianCalendar());
                return true;
            }
            catch
            {
                // Pass ShowMessage as false to check a date silently, with no message box.
                if (ShowMessage)
                    MessageBox.Show("تاریخ وارد شده صحیح نمیباشد");

                return false;
            }
        }
    }
}

#pragma warning restore 1591
