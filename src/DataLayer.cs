/*
 * Wraps the program's database operations in one class. Each method builds OLE DB parameter lists
 * and hands them to RunCommand or RunSelectCommand, both inherited from DBConnection, naming each
 * saved query by a Globals.StoredProcedures value. Reads fill the shared SingleListOleDbParameters
 * and return a DataTable or DataRow. Writes go through ClearMParametersAndSPLists, which lines up
 * one parameter list per query, so several queries (such as the three steps of TransferDocument)
 * travel together in one RunCommand call whose object result becomes a new key, a success flag or
 * a scalar. One instance, created by the static constructor, holds these lists, and the methods
 * that use them clear and refill them first. Backup, restore and compaction work directly on the
 * database file beside the executable, zipping it with DotNetZip and compacting it through DAO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
using Ionic.Zip;
using Microsoft.Office.Interop.Access.Dao;
using System.Security.Cryptography;
using System.Management;
using TellaRix;


/// <summary>
/// کلاس لایه دسترسی
/// </summary>
public class DataLayer : DBConnection
{
    /// <summary>
    /// Queries for the current write, in run order; entry i pairs with MultiListOleDbParameters[i].
    /// After the list overload of ClearMParametersAndSPLists this field refers to the caller's own
    /// list, and later calls clear and refill that same list object.
    /// </summary>
    private List<Globals.StoredProcedures> StoredProcedures;
    /// <summary>
    /// One parameter list per query in StoredProcedures, rebuilt by ClearMParametersAndSPLists on
    /// each write so that values from an earlier call are not sent again.
    /// </summary>
    private List<List<OleDbParameter>> MultiListOleDbParameters;
    /// <summary>
    /// Parameter list for the read methods. Each read clears it before adding values, because the
    /// same list object is handed to RunSelectCommand on every read.
    /// </summary>
    private List<OleDbParameter> SingleListOleDbParameters;
    /// <summary>
    /// Holds the raw object returned by RunCommand in the methods that store it before converting.
    /// Being private, it is read only here, right after it is set.
    /// </summary>
    private object Result;

    /// <summary>
    /// Shared instance set once by the static constructor. Because the constructor is protected,
    /// code outside the class hierarchy reaches the data layer through this field.
    /// </summary>
    public static DataLayer Instance;
    /// <summary>
    /// Runs once before the class is first used, so Instance is ready the first time any static
    /// member is touched.
    /// </summary>
    static DataLayer() { Instance = new DataLayer(); }


    /// <summary>
    /// The DBConnection base constructor runs first, then the three lists are created empty so the
    /// clearing helpers never meet a null list.
    /// </summary>
    protected DataLayer() : base()
    {
        StoredProcedures = new List<Globals.StoredProcedures>();
        MultiListOleDbParameters = new List<List<OleDbParameter>>();
        SingleListOleDbParameters = new List<OleDbParameter>();
    }

    /// <summary>
    /// Prepares a single-query write: it empties the old parameter lists, makes SP the only query
    /// and adds ListCount fresh empty lists. With the default ListCount of 1, callers then fill
    /// MultiListOleDbParameters[0]. A larger count would add lists that have no query to pair with.
    /// </summary>
    private void ClearMParametersAndSPLists(Globals.StoredProcedures SP, int ListCount = 1)
    {
        foreach (var a in MultiListOleDbParameters)
            a.Clear();
        MultiListOleDbParameters.Clear();
        StoredProcedures.Clear();
        StoredProcedures.Add(SP);

        // One empty list per slot. For example, ListCount 1 leaves MultiListOleDbParameters.Count
        // at 1, indexed as [0].
        for (int i = 0; i < ListCount; i++)
            MultiListOleDbParameters.Add(new List<OleDbParameter>());
    }

    /// <summary>
    /// Multi-query variant. ListCount should equal SP.Count so that list i pairs with query i;
    /// EditDocument passes two queries with 2, and TransferDocument passes three with 3.
    /// </summary>
    private void ClearMParametersAndSPLists(List<Globals.StoredProcedures> SP, int ListCount = 1)
    {
        foreach (var a in MultiListOleDbParameters)
            a.Clear();
        MultiListOleDbParameters.Clear();
        StoredProcedures.Clear();
        // This is an assignment, not a copy: StoredProcedures now is the caller's list, and the
        // Clear just above emptied only the previous list.
        StoredProcedures = SP;

        for (int i = 0; i < ListCount; i++)
            MultiListOleDbParameters.Add(new List<OleDbParameter>());
    }





    // اطلاعات اعضا
    public DataTable GetMembers(int ProjectID, string ViewMembers = "ByRegisterNumber")
    {
        // Access is checked for the logged-in user before any query runs. On refusal the method
        // returns null rather than an empty table, so callers must test for null.
        if (!GetAccessPrivilege(Globals.StoredProcedures.GetMembers, Globals.UserID, true))
            return null;

        SingleListOleDbParameters.Clear();
        // The project parameter is built even when ProjectID is 0, but only the per-project
        // queries receive it; the all-members queries run with no parameters.
        SingleListOleDbParameters.Add(new OleDbParameter { ParameterName = Globals.Project.ProjectID.ToString(), Value = ProjectID });

        // Any ViewMembers value other than the exact string "ByRegisterNumber" falls through to
        // the by-person queries. For example, ProjectID 0 with the default runs
        // GetAllMembersByRegNumber, while ProjectID 3 with "ByPerson" runs
        // GetProjectMembersByPerson with 3 bound.
        if (ViewMembers == "ByRegisterNumber")
            if (ProjectID == 0)
                return RunSelectCommand(Globals.StoredProcedures.GetAllMembersByRegNumber);
            else
                return RunSelectCommand(Globals.StoredProcedures.GetProjectMembersByRegNumber, SingleListOleDbParameters);

        else
            if (ProjectID == 0)
                return RunSelectCommand(Globals.StoredProcedures.GetAllMembersByPerson);
            else
                return RunSelectCommand(Globals.StoredProcedures.GetProjectMembersByPerson, SingleListOleDbParameters);
    }




    // عملیات مربوط به افراد
    public int InsertPerson(
        string FName,
        string LName,
        string CertNumber,
        string NCode,
        string FatherName,
        string Phone,
        string Mobile,
        string Address,
        string WorkPhone,
        string WorkAddress,
        string BirthDate,
        string Send,
        string Gender,
        int UserKindID)
    {

        // OleDb binds parameters by position, not by name, so the order of the Add calls below
        // must match the parameter order of the saved query; the names only label the values.
        ClearMParametersAndSPLists(Globals.StoredProcedures.InsertPerson);
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.FName.ToString(), Value = FName });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.LName.ToString(), Value = LName });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.CertNumber.ToString(), Value = CertNumber });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.NCode.ToString(), Value = NCode });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.FatherName.ToString(), Value = FatherName });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.Phone.ToString(), Value = Phone });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.Mobile.ToString(), Value = Mobile });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.Address.ToString(), Value = Address });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.WorkPhone.ToString(), Value = WorkPhone });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.WorkAddress.ToString(), Value = WorkAddress });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.BirthDate.ToString(), Value = BirthDate });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.Send.ToString(), Value = Send });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.Gender.ToString(), Value = Gender });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.UserKind.UserKindID.ToString(), Value = UserKindID });

        // ResultType.Identity asks for the new key, and true fills the slot other methods fill
        // with ShowMessage. Convert.ToInt32 turns a null result into 0 and throws
        // OverflowException for a key beyond the int range.
        Result = RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.Identity);
        return Convert.ToInt32(Result);
    }


    public bool EditPerson(
        long PersonID,
        string FName,
        string LName,
        string CertNumber,
        string NCode,
        string FatherName,
        string Phone,
        string Mobile,
        string Address,
        string WorkPhone,
        string WorkAddress,
        string BirthDate,
        string Send,
        string Gender)
    {

        // The fields follow the same order as InsertPerson, without UserKindID. PersonID is
        // appended last, so it is the value the query's final parameter receives.
        ClearMParametersAndSPLists(Globals.StoredProcedures.EditPerson);
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.FName.ToString(), Value = FName });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.LName.ToString(), Value = LName });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.CertNumber.ToString(), Value = CertNumber });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.NCode.ToString(), Value = NCode });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.FatherName.ToString(), Value = FatherName });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.Phone.ToString(), Value = Phone });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.Mobile.ToString(), Value = Mobile });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.Address.ToString(), Value = Address });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.WorkPhone.ToString(), Value = WorkPhone });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.WorkAddress.ToString(), Value = WorkAddress });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.BirthDate.ToString(), Value = BirthDate });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.Send.ToString(), Value = Send });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.Gender.ToString(), Value = Gender });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.PersonID.ToString(), Value = PersonID });

        // Convert.ToBoolean gives true for any non-zero affected-row count and false for zero, so
        // editing a PersonID that matches no row returns false.
        Result = RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.RowAffected);
        return Convert.ToBoolean(Result);
    }


    public DataRow GetPersonByID(long PersonID)
    {
        SingleListOleDbParameters.Clear();
        SingleListOleDbParameters.Add(new OleDbParameter { ParameterName = Globals.Person.PersonID.ToString(), Value = PersonID });

        DataTable Dt = RunSelectCommand(Globals.StoredProcedures.GetPersonByID, SingleListOleDbParameters);

        // Exactly one row is required; zero rows, or several rows for the same PersonID, give
        // null.
        if (Dt.Rows.Count == 1)
            return Dt.Rows[0];
        else
            return null;
    }


    public bool DeletePerson(long PersonID)
    {
        // A delete uses the same single-query path as the edits, and its boolean comes from the
        // affected-row count in the same way as in EditPerson.
        ClearMParametersAndSPLists(Globals.StoredProcedures.DeletePerson);
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.PersonID.ToString(), Value = PersonID });

        return Convert.ToBoolean(RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.RowAffected));
    }




    //عملیات مربوط به اسناد
    public DataTable GetPersonDocuments(long PersonID)
    {
        SingleListOleDbParameters.Clear();
        SingleListOleDbParameters.Add(new OleDbParameter { ParameterName = Globals.Person.PersonID.ToString(), Value = PersonID });

        // No third argument is passed, unlike GetDocumentTransfers, which passes false in that
        // slot.
        return RunSelectCommand(Globals.StoredProcedures.GetPersonDocuments, SingleListOleDbParameters);
    }


    public long InsertDocument(
        long PersonID,
        int ProjectID,
        string RegisterNumber,
        string Address,
        int Area,
        long Price,
        long Discount,
        long TotalPrice)
    {

        // There is no privilege check here, unlike EditDocument. TotalPrice is bound before
        // Discount, the reverse of the signature, and positional binding follows the Add order.
        ClearMParametersAndSPLists(Globals.StoredProcedures.InsertDocument);
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Document.PersonID.ToString(), Value = PersonID });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Document.ProjectID.ToString(), Value = ProjectID });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Document.RegisterNumber.ToString(), Value = RegisterNumber });
        // Address is trimmed before it is stored, so a null Address throws NullReferenceException
        // before the query runs.
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Document.Address.ToString(), Value = Address.Trim() });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Document.Area.ToString(), Value = Area });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Document.Price.ToString(), Value = Price });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Document.TotalPrice.ToString(), Value = TotalPrice });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Document.Discount.ToString(), Value = Discount });

        Result = RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.Identity);
        // The key is returned as long, unlike InsertPerson's int, so document keys are not
        // narrowed.
        return Convert.ToInt64(Result);
    }


    public bool EditDocument(
        long DocumentID,
        int ProjectID,
        string RegisterNumber,
        string Address,
        int Area,
        long Price,
        long Discount,
        long TotalPrice)
    {
        // Privilege is checked under the EditDocument entry before the two queries below are
        // prepared. A refusal returns false, the same value a failed update returns.
        if (!GetAccessPrivilege(Globals.StoredProcedures.EditDocument, Globals.UserID, true))
            return false;

        // Both queries run in one RunCommand call in this order. List 0 feeds EditDocumentDetail
        // and list 1 feeds EditPaymentProjectIDByDocumentID.
        List<Globals.StoredProcedures> SP = new List<Globals.StoredProcedures> { 
            Globals.StoredProcedures.EditDocumentDetail,
            Globals.StoredProcedures.EditPaymentProjectIDByDocumentID};
        ClearMParametersAndSPLists(SP, 2);

        // PersonID is not passed, so this method cannot change the document's owner;
        // TransferDocument handles that. DocumentID goes last in list 0.
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Document.ProjectID.ToString(), Value = ProjectID });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Document.RegisterNumber.ToString(), Value = RegisterNumber });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Document.Area.ToString(), Value = Area });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Document.Price.ToString(), Value = Price });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Document.TotalPrice.ToString(), Value = TotalPrice });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Document.Discount.ToString(), Value = Discount });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Document.Address.ToString(), Value = Address.Trim() });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Document.DocumentID.ToString(), Value = DocumentID });

        // The second list carries only ProjectID and then DocumentID for the payment query.
        MultiListOleDbParameters[1].Add(new OleDbParameter { ParameterName = Globals.Document.ProjectID.ToString(), Value = ProjectID });
        MultiListOleDbParameters[1].Add(new OleDbParameter { ParameterName = Globals.Document.DocumentID.ToString(), Value = DocumentID });

        // Result is assigned and converted in one expression. How the affected counts of the two
        // queries combine into the single returned object is decided inside RunCommand.
        return Convert.ToBoolean(Result = RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.RowAffected));
    }


    /// <summary>
    /// There is no privilege check here; the boolean comes from the affected-row count, as in the
    /// other deletes.
    /// </summary>
    public bool DeleteDocument(long DocumentID)
    {
        ClearMParametersAndSPLists(Globals.StoredProcedures.DeleteDocument);
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Document.DocumentID.ToString(), Value = DocumentID });

        return Convert.ToBoolean(RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.RowAffected));
    }


    /// <summary>
    /// StoredProcedures is cleared and filled directly instead of through
    /// ClearMParametersAndSPLists, and null is passed for the parameter lists, so leftover lists
    /// from the last write are not sent. InQuery yields one scalar, converted to long, and
    /// ShowMessage is false.
    /// </summary>
    public long GetMaxDocumentID()
    {
        StoredProcedures.Clear();
        StoredProcedures.Add(Globals.StoredProcedures.GetMaxDocumentID);

        return Convert.ToInt64(RunCommand(StoredProcedures, null, false, ResultType.InQuery));
    }






    //عملیات مربوط به انتقالات
    public bool TransferDocument(
        string DocumentID,
        long FromPersonID,
        long ToPersonID,
        string TransferDate,
        string Info = null)
    {
        // A refusal returns false before any shared list is touched.
        if (!GetAccessPrivilege(Globals.StoredProcedures.TransFerDocument, Globals.UserID, true))
            return false;

        // Three queries run in this order in one RunCommand call, each fed by the parameter list
        // at the same index.
        List<Globals.StoredProcedures> SP = new List<Globals.StoredProcedures> { 
            Globals.StoredProcedures.InsertTransfer, 
            Globals.StoredProcedures.TransferDocToPerson,
            Globals.StoredProcedures.TransferFuturePaymentsToPerson};

        ClearMParametersAndSPLists(SP, 3);

        // DocumentID arrives as a string and is bound as a string value, unlike the long that
        // ReturnFromTransfer takes for the same key.
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Transfer.DocumentID.ToString(), Value = DocumentID });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Transfer.FromPersonID.ToString(), Value = FromPersonID });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Transfer.ToPersonID.ToString(), Value = ToPersonID });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Transfer.TransferDate.ToString(), Value = TransferDate });
        // A null, empty or whitespace-only Info becomes DBNull. For example, "  " trims to "" and
        // is stored as null, while " note " is kept untrimmed.
        if (Info != null && Info.Trim() != "")
            MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Transfer.Info.ToString(), Value = Info });
        else
            MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Transfer.Info.ToString(), Value = DBNull.Value });

        // The second query receives the new owner first, then DocumentID and then the previous
        // owner, so ToPersonID and FromPersonID sit in different positions than in list 0.
        MultiListOleDbParameters[1].Add(new OleDbParameter { ParameterName = Globals.Person.PersonID.ToString(), Value = ToPersonID });
        MultiListOleDbParameters[1].Add(new OleDbParameter { ParameterName = Globals.Transfer.DocumentID.ToString(), Value = DocumentID });
        MultiListOleDbParameters[1].Add(new OleDbParameter { ParameterName = Globals.Transfer.FromPersonID.ToString(), Value = FromPersonID });

        // The third query gets only the new owner and the DocumentID.
        MultiListOleDbParameters[2].Add(new OleDbParameter { ParameterName = Globals.Person.PersonID.ToString(), Value = ToPersonID });
        MultiListOleDbParameters[2].Add(new OleDbParameter { ParameterName = Globals.Transfer.DocumentID.ToString(), Value = DocumentID });


        // ShowMessage is true, and the boolean is derived from the RowAffected result as in the
        // single-query edits.
        return Convert.ToBoolean(RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.RowAffected));
    }


    ///<Sample>
    ///First, you should get PersonID, DocumentID, TransferDate, TransferID from DataGridView to use in ReturnFromTransfer procedure.
    ///iTransfer_ID comes from Transfers table, NOT TransfersHistory table.
    ///</Sample>
    public bool ReturnFromTransfer
        (
        long FromPersonID,
        long ToPersonID,
        long DocumentID,
        string TransferDate,
        long TransferID
        )
    {
        // Access is checked under the ReturnFromTransfer entry; a refusal returns false with no
        // query run.
        if (!GetAccessPrivilege(Globals.StoredProcedures.ReturnFromTransfer, Globals.UserID, true))
            return false;

        // Four queries run in one RunCommand call, each fed by the list at the same index.
        // DeleteTransfer takes only TransferID. Lists 2 and 3 are built like lists 1 and 2 of
        // TransferDocument, so the person passed as ToPersonID fills the slot that
        // TransferDocument fills with the new owner.
        List<Globals.StoredProcedures> SP = new List<Globals.StoredProcedures> { 
            Globals.StoredProcedures.DeleteTransfer,
            Globals.StoredProcedures.DeletePayments,
            Globals.StoredProcedures.TransferDocToPerson,
            Globals.StoredProcedures.TransferFuturePaymentsToPerson};

        ClearMParametersAndSPLists(SP, 4);

        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Transfer.TransferID.ToString(), Value = TransferID });

        // The payments query is keyed by FromPersonID, DocumentID and TransferDate, bound in that
        // order.
        MultiListOleDbParameters[1].Add(new OleDbParameter { ParameterName = Globals.Person.PersonID.ToString(), Value = FromPersonID });
        MultiListOleDbParameters[1].Add(new OleDbParameter { ParameterName = Globals.Transfer.DocumentID.ToString(), Value = DocumentID });
        MultiListOleDbParameters[1].Add(new OleDbParameter { ParameterName = Globals.Transfer.TransferDate.ToString(), Value = TransferDate });

        MultiListOleDbParameters[2].Add(new OleDbParameter { ParameterName = Globals.Person.PersonID.ToString(), Value = ToPersonID });
        MultiListOleDbParameters[2].Add(new OleDbParameter { ParameterName = Globals.Transfer.DocumentID.ToString(), Value = DocumentID });
        MultiListOleDbParameters[2].Add(new OleDbParameter { ParameterName = Globals.Transfer.FromPersonID.ToString(), Value = FromPersonID });

        MultiListOleDbParameters[3].Add(new OleDbParameter { ParameterName = Globals.Person.PersonID.ToString(), Value = ToPersonID });
        MultiListOleDbParameters[3].Add(new OleDbParameter { ParameterName = Globals.Transfer.DocumentID.ToString(), Value = DocumentID });


        return Convert.ToBoolean(RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.RowAffected));
    }


    public DataTable GetDocumentTransfers(long DocumentID)
    {
        SingleListOleDbParameters.Clear();
        SingleListOleDbParameters.Add(new OleDbParameter { ParameterName = Globals.Transfer.DocumentID.ToString(), Value = DocumentID });

        // False goes into the third slot, the one GetProjects fills from its NeedPrivilege
        // argument.
        return RunSelectCommand(Globals.StoredProcedures.GetDocumentTransfers, SingleListOleDbParameters, false);
    }


    public DataTable GetPersonTransfers(long PersonID)
    {
        SingleListOleDbParameters.Clear();
        // The person key is bound under the FromPersonID name. With positional binding only its
        // position counts, and the saved query decides which transfers match.
        SingleListOleDbParameters.Add(new OleDbParameter { ParameterName = Globals.Transfer.FromPersonID.ToString(), Value = PersonID });

        return RunSelectCommand(Globals.StoredProcedures.GetPersonTransfers, SingleListOleDbParameters, false);
    }




    //عملیات اقساط پروژه ها
    public long GetSumOfProjectPaymentsTerm(int ProjectID, bool ShowMessage = false)
    {
        // ShowMessage defaults to false here, unlike most writes. The scalar is converted to long,
        // and Convert.ToInt64 gives 0 for a null result.
        ClearMParametersAndSPLists(Globals.StoredProcedures.GetSumOfProjectPaymentsTerm);
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.ProjectPaymentsTerm.ProjectID.ToString(), Value = ProjectID });

        return Convert.ToInt64(RunCommand(StoredProcedures, MultiListOleDbParameters, ShowMessage, ResultType.InQuery));
    }




    //عملیات بانک ها
    public DataTable GetAccounts()
    {
        // Parameterless reads pass only the query; no list is built or cleared.
        return RunSelectCommand(Globals.StoredProcedures.GetAccounts);
    }


    public DataTable GetBanks()
    {
        return RunSelectCommand(Globals.StoredProcedures.GetBanks);
    }


    public DataTable GetAssetOfAccounts()
    {
        return RunSelectCommand(Globals.StoredProcedures.GetAssetOfAccounts);
    }


    public int InsertAccount
        (
        string AccountNo,
        string BankName,
        long StartAsset,
        string OwnerName,
        string CreateDate
        )
    {

        // There is no privilege check here; the new account key is returned as int from the
        // Identity result.
        ClearMParametersAndSPLists(Globals.StoredProcedures.InsertAccount);
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Account.AccountNo.ToString(), Value = AccountNo });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Account.BankName.ToString(), Value = BankName });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Account.StartAsset.ToString(), Value = StartAsset });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Account.OwnerName.ToString(), Value = OwnerName });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Account.CreateDate.ToString(), Value = CreateDate });

        return Convert.ToInt32(RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.Identity));
    }


    public bool EditAccount
        (
        long AccountID,
        string AccountNo,
        string BankName,
        long StartAsset,
        string OwnerName
        )
    {

        // CreateDate is not sent, so an edit leaves the date set at insert untouched; AccountID
        // goes last. AccountID is long here but int in DeleteAccount and Rpt_AccountHistory.
        ClearMParametersAndSPLists(Globals.StoredProcedures.EditAccount);
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Account.AccountNo.ToString(), Value = AccountNo });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Account.BankName.ToString(), Value = BankName });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Account.StartAsset.ToString(), Value = StartAsset });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Account.OwnerName.ToString(), Value = OwnerName });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Account.AccountID.ToString(), Value = AccountID });

        return Convert.ToBoolean(RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.RowAffected));
    }


    public bool DeleteAccount(int AccountID)
    {
        ClearMParametersAndSPLists(Globals.StoredProcedures.DeleteAccount);
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Account.AccountID.ToString(), Value = AccountID });

        return Convert.ToBoolean(RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.RowAffected));
    }




    //عملیات پرداخت ها
    public DataTable GetDocumentPayments(long DocumentID)
    {
        SingleListOleDbParameters.Clear();
        SingleListOleDbParameters.Add(new OleDbParameter { ParameterName = Globals.Document.DocumentID.ToString(), Value = DocumentID });

        return RunSelectCommand(Globals.StoredProcedures.GetDocumentPayments, SingleListOleDbParameters);
    }


    //<Sample>
    //specialize Passed and PaymentKindID after calling this function!!!
    //</Sample>
    public long InsertPayment
        (
        int AccountID,
        string Date,
        DateTime GDate,
        long Amount,
        string ReceiptNumber,
        bool Type,
        int ProjectID,
        string Info,
        long PersonID = 0,
        long DocumentID = 0,
        bool Passed = true,
        Globals.PaymentKinds PaymentKindID = Globals.PaymentKinds.Cash,
        bool ShowMessage = true
        )
    {

        // DocumentID and PersonID default to 0 and are sent as 0, not as DBNull, unlike AccountID
        // below. Binding order is DocumentID, PersonID, AccountID, ProjectID, Date, GDate, Amount,
        // ReceiptNumber, Type, Info, Passed, PaymentKindID.
        ClearMParametersAndSPLists(Globals.StoredProcedures.InsertPayment);
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.DocumentID.ToString(), Value = DocumentID });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.PersonID.ToString(), Value = PersonID });
        // An AccountID of 0 is sent as DBNull so the row carries no account; any other value is
        // bound as given.
        if (AccountID != 0)
            MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.AccountID.ToString(), Value = AccountID });
        else
            MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.AccountID.ToString(), Value = DBNull.Value });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.ProjectID.ToString(), Value = ProjectID });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.Date.ToString(), Value = Date });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.GDate.ToString(), Value = GDate });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.Amount.ToString(), Value = Amount });
        // Only the exact empty string maps to DBNull. A null ReceiptNumber does not match this
        // test and is bound unchanged, and whitespace is kept.
        if (ReceiptNumber != "")
            MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.ReceiptNumber.ToString(), Value = ReceiptNumber });
        else
            MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.ReceiptNumber.ToString(), Value = DBNull.Value });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.Type.ToString(), Value = Type });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.Info.ToString(), Value = Info });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.Passed.ToString(), Value = Passed });
        // The enum is cast to int so the query receives its numeric value; with the defaults,
        // Passed is true and the kind is Cash.
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.PaymentKindID.ToString(), Value = (int)PaymentKindID });

        // This call runs through the static Instance rather than this, with the caller's
        // ShowMessage, and the new key is returned as long.
        return Convert.ToInt64(Instance.RunCommand(StoredProcedures, MultiListOleDbParameters, ShowMessage, ResultType.Identity));
    }


    //<Sample>
    //specialize Passed and PaymentKindID after calling this function!!!
    //</Sample>
    public bool EditPayment
        (
        long PaymentID,
        int AccountID,
        string Date,
        DateTime GDate,
        long Amount,
        string ReceiptNumber,
        bool Type,
        int ProjectID,
        string Info,
        bool Passed = true,
        Globals.PaymentKinds PaymentKindID = Globals.PaymentKinds.Cash
        )
    {

        // AccountID 0 and an empty ReceiptNumber map to DBNull exactly as in InsertPayment. Here,
        // though, PaymentKindID is added before Passed and Info, and PaymentID goes last;
        // positional binding follows this order, not InsertPayment's.
        ClearMParametersAndSPLists(Globals.StoredProcedures.EditPayment);
        if (AccountID != 0)
            MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.AccountID.ToString(), Value = AccountID });
        else
            MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.AccountID.ToString(), Value = DBNull.Value });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.ProjectID.ToString(), Value = ProjectID });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.Date.ToString(), Value = Date });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.GDate.ToString(), Value = GDate });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.Amount.ToString(), Value = Amount });
        if (ReceiptNumber != "")
            MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.ReceiptNumber.ToString(), Value = ReceiptNumber });
        else
            MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.ReceiptNumber.ToString(), Value = DBNull.Value });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.Type.ToString(), Value = Type });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.PaymentKindID.ToString(), Value = (int)PaymentKindID });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.Passed.ToString(), Value = Passed });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.Info.ToString(), Value = Info });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.PaymentID.ToString(), Value = PaymentID });

        // This method has no ShowMessage parameter; it always passes true.
        return Convert.ToBoolean(RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.RowAffected));
    }


    public bool DeletePayment(long PaymentID)
    {
        ClearMParametersAndSPLists(Globals.StoredProcedures.DeletePayment);
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Payment.PaymentID.ToString(), Value = PaymentID });

        return Convert.ToBoolean(RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.RowAffected));
    }


    public DataRow SearchReceipt(string ReceiptNumber)
    {
        SingleListOleDbParameters.Clear();
        SingleListOleDbParameters.Add(new OleDbParameter { ParameterName = Globals.Payment.ReceiptNumber.ToString(), Value = ReceiptNumber });

        DataTable Dt = RunSelectCommand(Globals.StoredProcedures.SearchReceipt, SingleListOleDbParameters);

        // A null table, or any row count other than one, returns null. For example, two payments
        // sharing the receipt number give null, just as no match does.
        if (Dt != null && Dt.Rows.Count == 1)
            return Dt.Rows[0];
        else
            return null;
    }


    public long GetPersonPaymentForDocument(long PersonID, long DocumentID)
    {
        ClearMParametersAndSPLists(Globals.StoredProcedures.GetPersonPaymentForDocument);
        // DocumentID is added before PersonID, the reverse of the signature, and ShowMessage is
        // false for this scalar lookup.
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Document.DocumentID.ToString(), Value = DocumentID });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Person.PersonID.ToString(), Value = PersonID });

        return Convert.ToInt64(RunCommand(StoredProcedures, MultiListOleDbParameters, false, ResultType.InQuery));
    }





    //عملیات گزارشات
    public DataTable Rpt_DocumentPayment(long DocumentID)
    {
        SingleListOleDbParameters.Clear();
        SingleListOleDbParameters.Add(new OleDbParameter { ParameterName = Globals.Payment.DocumentID.ToString(), Value = DocumentID });

        return RunSelectCommand(Globals.StoredProcedures.Rpt_DocumentPayment, SingleListOleDbParameters);
    }


    public DataTable Rpt_DocumentScore(float ScorePerDay, long ScoreUnit, int ProjectID)
    {
        // These parameter names are literal strings rather than Globals values. Binding order is
        // ScoreUnit, ScorePerDay, ProjectID, which differs from the argument order ScorePerDay,
        // ScoreUnit, ProjectID.
        SingleListOleDbParameters.Clear();
        SingleListOleDbParameters.Add(new OleDbParameter { ParameterName = "ScoreUnit", Value = ScoreUnit });
        SingleListOleDbParameters.Add(new OleDbParameter { ParameterName = "ScorePerDay", Value = ScorePerDay });
        SingleListOleDbParameters.Add(new OleDbParameter { ParameterName = "ProjectID", Value = ProjectID });

        return RunSelectCommand(Globals.StoredProcedures.Rpt_DocumentScore, SingleListOleDbParameters);
    }


    public DataTable Rpt_AccountHistory(int AccountID)
    {
        SingleListOleDbParameters.Clear();
        SingleListOleDbParameters.Add(new OleDbParameter { ParameterName = Globals.Account.AccountID.ToString(), Value = AccountID });

        return RunSelectCommand(Globals.StoredProcedures.Rpt_AccountHistory, SingleListOleDbParameters);
    }


    public DataTable RPT_GetAllPayments(DateTime StartDate, DateTime EndDate, int PaymentKindID = -1)
    {
        // PaymentKindID is always added as the third parameter, so the query always receives three
        // values. For example, RPT_GetAllPayments(a, b) binds a, b, DBNull, while
        // RPT_GetAllPayments(a, b, 2) binds a, b, 2.
        SingleListOleDbParameters.Clear();
        SingleListOleDbParameters.Add(new OleDbParameter { ParameterName = "StartDate", Value = StartDate });
        SingleListOleDbParameters.Add(new OleDbParameter { ParameterName = "EndDate", Value = EndDate });

        if (PaymentKindID != -1)
            SingleListOleDbParameters.Add(new OleDbParameter { ParameterName = Globals.PaymentKind.PaymentKindID.ToString(), Value = PaymentKindID });
        else
            SingleListOleDbParameters.Add(new OleDbParameter { ParameterName = Globals.PaymentKind.PaymentKindID.ToString(), Value = DBNull.Value });

        return RunSelectCommand(Globals.StoredProcedures.RPT_GetAllPayments, SingleListOleDbParameters);
    }


    public DataTable RPT_NotPassedCheques(bool Type)
    {
        SingleListOleDbParameters.Clear();
        // Type is bound as a bool, the same kind of flag that InsertPayment stores as Type.
        SingleListOleDbParameters.Add(new OleDbParameter { ParameterName = Globals.Payment.Type.ToString(), Value = Type });

        return RunSelectCommand(Globals.StoredProcedures.RPT_NotPassedCheques, SingleListOleDbParameters);
    }


    public DataTable RPT_NotPassedFuturePayments()
    {
        return RunSelectCommand(Globals.StoredProcedures.RPT_NotPassedFuturePayments);
    }


    public DataTable RPT_ChequeAndFuturePayments()
    {
        return RunSelectCommand(Globals.StoredProcedures.RPT_ChequeAndFuturePayments);
    }




    //عملیات پشتیبان گیری
    public bool DBBackup(string Path, bool ShowMessage = false)
    {
        // Everything in the try, CompactDataBase included, reports failure through the single
        // message after the catch, and the exception itself is dropped.
        try
        {
            // GetPathRoot gives the drive or share, for example "D:\" for "D:\Backup\data.zip". If
            // that root is missing, the user is told to set the backup path in settings and false
            // is returned without the general failure message.
            if (!Directory.Exists(System.IO.Path.GetPathRoot(Path)))
            {
                MessageBox.Show("لطفا مسیر پشتیبان گیری را در قسمت تنظیمات وارد کنید");
                return false;
            }
            // Missing folders below an existing root are created, so only the root has to exist
            // beforehand.
            if (!Directory.Exists(System.IO.Path.GetDirectoryName(Path)))
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(Path));
            // DotNetZip reads an existing archive at Path for update or starts a new one.
            // UpdateFile adds the database or replaces an entry of the same name, so repeated
            // backups to one path keep a single copy of the file.
            using (ZipFile zip = new ZipFile(Path))
            {
                // The password must be set before UpdateFile, because ZipFile.Password applies to
                // entries added after it is set.
                zip.Password = "BACKUP_ARCHIVE_PASSWORD";
                // The empty directory path puts the database at the archive root, which is where
                // DBRestore looks it up by name.
                zip.UpdateFile(System.IO.Path.Combine(Application.StartupPath, "TaavoniCyleria.accdb"), string.Empty);
                zip.Save();
            }
            if (ShowMessage)
                MessageBox.Show("نسخه پشتیبان با موفقیت تهیه شد");
            // Compaction runs only after a successful save and after the success message. An
            // exception from its file moves still lands in this method's catch, which shows the
            // failure message and returns false.
            CompactDataBase();
            return true;
        }
        catch (Exception ex) { }
        MessageBox.Show("مشکلی در تهیه فایل پشتیبان پیش آمد");
        return false;
    }


    public bool DBRestore(string Path, bool ShowMessage = false)
    {
        try
        {
            // ZipFile.Read throws for a missing or unreadable archive before ClearConnections
            // runs, leaving the live database untouched.
            using (ZipFile zip = ZipFile.Read(Path))
            {
                // Pooled connections are released first so the live database file is no longer
                // held open when it is deleted below.
                ClearConnections();
                zip.Password = "BACKUP_ARCHIVE_PASSWORD";
                // ExtractDir is the folder the entries are written to, and ExtractRoot is its full
                // form, used for the containment test.
                string ExtractDir = Application.StartupPath + System.IO.Path.DirectorySeparatorChar;
                string ExtractRoot = System.IO.Path.GetFullPath(ExtractDir);
                // The trailing separator matters: without it, a sibling folder such as C:\AppOld
                // would pass a prefix test against C:\App.
                if (!ExtractRoot.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                    ExtractRoot += System.IO.Path.DirectorySeparatorChar;
                // Each entry is resolved against ExtractRoot before anything is deleted. A name
                // such as "..\x.txt" resolves outside the folder and throws IOException, which
                // ends the restore with the failure message and no file changed.
                foreach (ZipEntry e in zip)
                {
                    string Target = System.IO.Path.GetFullPath(System.IO.Path.Combine(ExtractRoot, e.FileName));
                    // The comparison ignores case, matching how Windows compares paths.
                    if (!Target.StartsWith(ExtractRoot, StringComparison.OrdinalIgnoreCase))
                        throw new IOException(e.FileName);
                }
                // The database is read through once before the live file is deleted, so an archive
                // without it, or one whose database does not open, leaves the data as it was.
                ZipEntry DBEntry = zip["TaavoniCyleria.accdb"];
                // An archive without the database entry throws FileNotFoundException here, which
                // the catch below treats as a failed restore.
                if (DBEntry == null)
                    throw new FileNotFoundException("TaavoniCyleria.accdb");
                // Writing to Stream.Null decrypts and checks the entry without storing it, so a
                // wrong password or a damaged entry throws at this point.
                DBEntry.ExtractWithPassword(Stream.Null, "BACKUP_ARCHIVE_PASSWORD");
                // The live file is deleted rather than overwritten, so the database entry's
                // extraction does not depend on the ExtractExistingFile setting; the other entries
                // still follow zip.ExtractExistingFile.
                File.Delete(System.IO.Path.Combine(Application.StartupPath, "TaavoniCyleria.accdb"));
                foreach (ZipEntry e in zip)
                    e.ExtractWithPassword(ExtractDir, zip.ExtractExistingFile, "BACKUP_ARCHIVE_PASSWORD");
            }
            // Unlike DBBackup, no compaction follows a restore.
            if (ShowMessage)
                MessageBox.Show("نسخه پشتیبان با موفقیت بازگردانی شد");
            return true;
        }
        catch (Exception ex)
        {
        }
        MessageBox.Show("مشکلی در بازگردانی فایل پشتیبان پیش آمد");
        return false;
    }


    private void ClearConnections()
    {
        // ReleaseObjectPool lets OLE DB drop the pooled connections it keeps open. GC.Collect with
        // WaitForPendingFinalizers then finalizes connections that were never disposed, so their
        // file handles close before the database is deleted, replaced or compacted.
        OleDbConnection.ReleaseObjectPool();
        System.GC.Collect();
        System.GC.WaitForPendingFinalizers();
    }


    private void CompactDataBase()
    {
        ClearConnections();    //Clear connections to be able to compact DB
        // DAO's CompactDatabase does not compact in place, so it writes a new file at a fixed path
        // on the C: root, and the old file is then swapped for it.
        DBEngine dbe = new DBEngine();
        string OldDBPath = Path.Combine(Application.StartupPath, "TaavoniCyleria.accdb");
        string NewDBPath = @"C:\TaavoniCyleria.accdb";
        // The destination is deleted first because CompactDatabase fails when it already exists;
        // File.Delete does nothing if the file is absent.
        File.Delete(NewDBPath);
        try
        {
            // The null arguments leave locale and options at their defaults, and the last argument
            // supplies the database password in connect-string form.
            dbe.CompactDatabase(OldDBPath, NewDBPath, null, null, ";pwd=DATABASE_PASSWORD");
        }
        catch (Exception ex)
        {
            MessageBox.Show("مشکلی در فشرده سازی دیتابیس پیش آمد");
        }
        if (File.Exists(NewDBPath)) //if there was error, we cancel to process
        {
            // The old file is deleted only when the new one exists, then the compacted copy is
            // moved into its place under the original name.
            File.Delete(OldDBPath);
            File.Move(NewDBPath, OldDBPath);
        }
    }




    //عملیات مربوط به نقش ها
    public DataTable GetRoles()
    {
        return RunSelectCommand(Globals.StoredProcedures.GetRoles);
    }


    public DataTable GetRoleAccess(int RoleID)
    {
        SingleListOleDbParameters.Clear();
        SingleListOleDbParameters.Add(new OleDbParameter { ParameterName = Globals.Role.RoleID.ToString(), Value = RoleID });

        return RunSelectCommand(Globals.StoredProcedures.GetRoleAccess, SingleListOleDbParameters);
    }


    public int InsertRole(string RoleName)
    {
        ClearMParametersAndSPLists(Globals.StoredProcedures.InsertRole);
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Role.RoleName.ToString(), Value = RoleName });

        return Convert.ToInt32(RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.Identity));
    }


    public bool EditRole(int RoleID, string RoleName)
    {
        ClearMParametersAndSPLists(Globals.StoredProcedures.EditRole);
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Role.RoleName.ToString(), Value = RoleName });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Role.RoleID.ToString(), Value = RoleID });

        return Convert.ToBoolean(RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.RowAffected));
    }


    public bool DeleteRole(int RoleID)
    {
        ClearMParametersAndSPLists(Globals.StoredProcedures.DeleteRole);
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Role.RoleID.ToString(), Value = RoleID });

        return Convert.ToBoolean(RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.RowAffected));
    }


    public int InsertRoleAccess(int RoleID, string SPName, bool ShowMessage = true)
    {
        // SPName is bound as a string together with the role key, and the new key is returned as
        // int with the caller's ShowMessage.
        ClearMParametersAndSPLists(Globals.StoredProcedures.InsertRoleAccess);
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Role.RoleID.ToString(), Value = RoleID });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.RoleAccess.SPName.ToString(), Value = SPName });

        return Convert.ToInt32(RunCommand(StoredProcedures, MultiListOleDbParameters, ShowMessage, ResultType.Identity));
    }


    public bool DeleteRoleAccess(int RoleID, string SPName, bool ShowMessage = true)
    {
        ClearMParametersAndSPLists(Globals.StoredProcedures.DeleteRoleAccess);
        // The role key is bound under Globals.RoleAccess.RoleID rather than the
        // Globals.Role.RoleID used in InsertRoleAccess; only its position reaches the query.
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.RoleAccess.RoleID.ToString(), Value = RoleID });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.RoleAccess.SPName.ToString(), Value = SPName });

        return Convert.ToBoolean(RunCommand(StoredProcedures, MultiListOleDbParameters, ShowMessage, ResultType.RowAffected));
    }





    //عملیات مربوط به کاربران
    public DataTable GetUsers()
    {
        return RunSelectCommand(Globals.StoredProcedures.GetUsers);
    }


    public long InsertUser(string FName, string LName, string Username, string Password, int RoleID)
    {
        // Username and Password are passed to the query exactly as given, and the new user key is
        // returned as long.
        ClearMParametersAndSPLists(Globals.StoredProcedures.InsertUser);
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.User.FName.ToString(), Value = FName });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.User.LName.ToString(), Value = LName });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.User.UserName.ToString(), Value = Username });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.User.Password.ToString(), Value = Password });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.User.RoleID.ToString(), Value = RoleID });

        return Convert.ToInt64(RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.Identity));
    }


    public bool DeleteUser(long UserID)
    {
        // The logged-in user, held in Globals.UserID, cannot be deleted. The check runs before any
        // list is built, and it returns false, the same value a failed delete returns.
        if (UserID == Globals.UserID)
        {
            MessageBox.Show("شما با این کاربر وارد شده اید و نمیتوانید آن را حذف کنید");
            return false;
        }

        ClearMParametersAndSPLists(Globals.StoredProcedures.DeleteUser);
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.User.UserID.ToString(), Value = UserID });

        return Convert.ToBoolean(RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.RowAffected));
    }


    public bool EditUser(long UserID, string FName, string LName, string Username, string Password, int RoleID)
    {
        // The same five fields as InsertUser are bound, with UserID appended last.
        ClearMParametersAndSPLists(Globals.StoredProcedures.EditUser);
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.User.FName.ToString(), Value = FName });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.User.LName.ToString(), Value = LName });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.User.UserName.ToString(), Value = Username });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.User.Password.ToString(), Value = Password });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.User.RoleID.ToString(), Value = RoleID });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.User.UserID.ToString(), Value = UserID });

        return Convert.ToBoolean(RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.RowAffected));
    }


    public long Login(string UserName, string Password)
    {
        ClearMParametersAndSPLists(Globals.StoredProcedures.Login);
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.User.UserName.ToString(), Value = UserName });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.User.Password.ToString(), Value = Password });

        // The result is one scalar converted to long, with ShowMessage false. Convert.ToInt64
        // turns a null result into 0, and what a matching login returns is decided by the Login
        // query.
        return Convert.ToInt64(RunCommand(StoredProcedures, MultiListOleDbParameters, false, ResultType.InQuery));
    }


    public long GetUserCount(bool ShowMessage = false)
    {
        ClearMParametersAndSPLists(Globals.StoredProcedures.GetUserCount);

        // ClearMParametersAndSPLists still creates one empty list, but null is passed instead, so
        // the query runs with no parameters.
        return Convert.ToInt64(RunCommand(StoredProcedures, null, ShowMessage, ResultType.InQuery));
    }





    //عملیات مربوط به پروژه ها
    public DataTable GetProjects(bool NeedPrivilege)
    {
        // NeedPrivilege goes to RunSelectCommand unchanged, with no parameters.
        return RunSelectCommand(Globals.StoredProcedures.GetProjects, null, NeedPrivilege);
    }


    public int InsertProject(string ProjectName)
    {
        ClearMParametersAndSPLists(Globals.StoredProcedures.InsertProject);
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Project.ProjectName.ToString(), Value = ProjectName });

        return Convert.ToInt32(RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.Identity));
    }


    public bool EditProject(int ProjectID, string ProjectName)
    {
        ClearMParametersAndSPLists(Globals.StoredProcedures.EditProject);
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Project.ProjectName.ToString(), Value = ProjectName });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Project.ProjectID.ToString(), Value = ProjectID });

        return Convert.ToBoolean(RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.RowAffected));
    }


    public bool DeleteProject(int ProjectID)
    {
        ClearMParametersAndSPLists(Globals.StoredProcedures.DeleteProject);
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.Project.ProjectID.ToString(), Value = ProjectID });

        return Convert.ToBoolean(RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.RowAffected));
    }


    public DataTable GetProjectByID(int ProjectID)
    {
        SingleListOleDbParameters.Clear();
        SingleListOleDbParameters.Add(new OleDbParameter { ParameterName = Globals.Project.ProjectID.ToString(), Value = ProjectID });

        return RunSelectCommand(Globals.StoredProcedures.GetProjectByID, SingleListOleDbParameters);
    }


    public DataTable GetProjectPaymentsTerm(int ProjectID)
    {
        SingleListOleDbParameters.Clear();
        SingleListOleDbParameters.Add(new OleDbParameter { ParameterName = Globals.ProjectPaymentsTerm.ProjectID.ToString(), Value = ProjectID });

        return RunSelectCommand(Globals.StoredProcedures.GetProjectPaymentsTerm, SingleListOleDbParameters);
    }


    public int InsertProjectPaymentsTerm(int ProjectID, string PaymentDate, long Amount)
    {
        ClearMParametersAndSPLists(Globals.StoredProcedures.InsertProjectPaymentsTerm);

        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.ProjectPaymentsTerm.ProjectID.ToString(), Value = ProjectID });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.ProjectPaymentsTerm.PaymentDate.ToString(), Value = PaymentDate });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.ProjectPaymentsTerm.Amount.ToString(), Value = Amount });

        // Unlike the other inserts, this one asks RunCommand for RowAffected rather than Identity.
        // The int returned is therefore the count it reports, not the new term's key.
        return Convert.ToInt32(RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.RowAffected));
    }


    public bool EditProjectPaymentsTerm(int ProjectPaymentsTermID, string PaymentDate, long Amount)
    {
        ClearMParametersAndSPLists(Globals.StoredProcedures.EditProjectPaymentsTerm);

        // PaymentDate and Amount are bound before ProjectPaymentsTermID, and the term's project
        // cannot be changed here.
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.ProjectPaymentsTerm.PaymentDate.ToString(), Value = PaymentDate });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.ProjectPaymentsTerm.Amount.ToString(), Value = Amount });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.ProjectPaymentsTerm.ProjectPaymentsTermID.ToString(), Value = ProjectPaymentsTermID });

        return Convert.ToBoolean(RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.RowAffected));
    }


    public bool DeleteProjectPaymentsTerm(int ProjectPaymentsTermID)
    {
        ClearMParametersAndSPLists(Globals.StoredProcedures.DeleteProjectPaymentsTerm);
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.ProjectPaymentsTerm.ProjectPaymentsTermID.ToString(), Value = ProjectPaymentsTermID });

        return Convert.ToBoolean(RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.RowAffected));
    }


    public DataTable GetProjectDocuments(long ProjectID)
    {
        SingleListOleDbParameters.Clear();
        // ProjectID is a long here, though the other project methods take int; the value is bound
        // as given.
        SingleListOleDbParameters.Add(new OleDbParameter { ParameterName = Globals.Project.ProjectID.ToString(), Value = ProjectID });

        return RunSelectCommand(Globals.StoredProcedures.GetProjectDocuments, SingleListOleDbParameters);
    }





    //عملیات پیامک
    public DataTable GetSMSGroups()
    {
        return RunSelectCommand(Globals.StoredProcedures.GetSMSGroups);
    }


    public long InsertSMSGroup(string SMSGroupName, string SMS, string CreateDate, bool ShowMessage = false)
    {
        ClearMParametersAndSPLists(Globals.StoredProcedures.InsertSMSGroup);

        // The three group fields are bound in signature order. The new group key comes back as
        // long, and ShowMessage defaults to false.
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.SMSGroup.SMSGroupName.ToString(), Value = SMSGroupName });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.SMSGroup.SMS.ToString(), Value = SMS });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.SMSGroup.CreateDate.ToString(), Value = CreateDate });

        return Convert.ToInt64(RunCommand(StoredProcedures, MultiListOleDbParameters, ShowMessage, ResultType.Identity));
    }


    public long InsertSMS(long PersonID, long SMSGroupID = 0, string SMS = null, string SendDate = null, bool ShowMessage = false)
    {
        ClearMParametersAndSPLists(Globals.StoredProcedures.InsertSMS);
        // Each optional value maps to DBNull when left at its default: SMSGroupID 0, SMS null,
        // SendDate null. For example, InsertSMS(7) binds DBNull, 7, DBNull, DBNull, and
        // InsertSMS(7, 3, "text") binds 3, 7, "text", DBNull.
        if (SMSGroupID != 0)
            MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.SMS.SMSGroupID.ToString(), Value = SMSGroupID });
        else
            MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.SMS.SMSGroupID.ToString(), Value = DBNull.Value });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.SMS.PersonID.ToString(), Value = PersonID });
        // Only null maps to DBNull here; an empty SMS string is bound as an empty value.
        if (SMS!=null)
            MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.SMS.SMS.ToString(), Value = SMS });
        else
            MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.SMS.SMS.ToString(), Value = DBNull.Value });
        if (SendDate != null)
            MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.SMS.SendDate.ToString(), Value = SendDate });
        else
            MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.SMS.SendDate.ToString(), Value = DBNull.Value });

        return Convert.ToInt64(RunCommand(StoredProcedures, MultiListOleDbParameters, ShowMessage, ResultType.Identity));
    }


    public bool DeleteSMSGroup(long SMSGroupID)
    {
        ClearMParametersAndSPLists(Globals.StoredProcedures.DeleteSMSGroup);
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.SMSGroup.SMSGroupID.ToString(), Value = SMSGroupID });

        return Convert.ToBoolean(RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.RowAffected));
    }


    public DataTable GetSMSGroupNumbers(long SMSGroupID)
    {
        SingleListOleDbParameters.Clear();
        SingleListOleDbParameters.Add(new OleDbParameter { ParameterName = Globals.SMSGroup.SMSGroupID.ToString(), Value = SMSGroupID });

        return RunSelectCommand(Globals.StoredProcedures.GetSMSGroupNumbers, SingleListOleDbParameters);
    }


    public bool SendSMSGroup(long SMSGroupID, string SendDate)
    {
        ClearMParametersAndSPLists(Globals.StoredProcedures.SendSMSGroup);
        // SendDate is bound before SMSGroupID, the reverse of the signature.
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.SMSGroup.SendDate.ToString(), Value = SendDate });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.SMSGroup.SMSGroupID.ToString(), Value = SMSGroupID });

        return Convert.ToBoolean(RunCommand(StoredProcedures, MultiListOleDbParameters, true, ResultType.RowAffected));
    }


    public bool SetSMSID(long ID, long SMSID, bool ShowMessage = false)
    {
        ClearMParametersAndSPLists(Globals.StoredProcedures.SetSMSID);

        // ID is bound first and SMSID second, both as long, with ShowMessage defaulting to false.
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.SMS.ID.ToString(), Value = ID });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.SMS.SMSID.ToString(), Value = SMSID });

        return Convert.ToBoolean(RunCommand(StoredProcedures, MultiListOleDbParameters, ShowMessage, ResultType.RowAffected));
    }


    public bool SetSMSStatus(int Status, long SMSID, bool ShowMessage = false)
    {
        ClearMParametersAndSPLists(Globals.StoredProcedures.SetSMSStatus);

        // Status is bound before SMSID; like SetSMSID, this setter defaults ShowMessage to false.
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.SMS.Status.ToString(), Value = Status });
        MultiListOleDbParameters[0].Add(new OleDbParameter { ParameterName = Globals.SMS.SMSID.ToString(), Value = SMSID });

        return Convert.ToBoolean(RunCommand(StoredProcedures, MultiListOleDbParameters, ShowMessage, ResultType.RowAffected));
    }

}
