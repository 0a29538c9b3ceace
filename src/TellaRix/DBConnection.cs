/*
 * Runs stored procedures against an Access database file through OLE DB. RunCommand executes a
 * list of procedures in one transaction, each with its own parameter list, and returns a scalar, a
 * new identity or a success flag, depending on the result type. RunSelectCommand fills a DataTable
 * from one procedure. Before running a procedure whose enum value sorts below GetAccessPrivilege,
 * both check the current user's access when users exist; GetAccessPrivilege makes that check by
 * calling RunCommand itself. OLE DB errors are reported in message boxes, and the caller receives
 * 0 or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;

namespace TellaRix
{
    public class DBConnection
    {
        #region variables

        /// <summary>
        /// Set once per instance; every call opens and closes its own connection with it.
        /// </summary>
        string ConnectionString;

        #endregion variables

        #region constructors

        protected DBConnection()
        {
            // The file name is resolved against the application's startup folder, so the database
            // must sit beside the executable.
            ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0; Data Source=" + System.IO.Path.Combine(Application.StartupPath, "TaavoniCyleria.accdb") + "; Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER;  OLE DB Services=-1;";
        }

        #endregion constructors

        #region methods

        /// <summary>
        /// SP and OleDbParameters are parallel lists: OleDbParameters[i] holds the parameters for
        /// SP[i], so when it is supplied it needs at least as many entries as SP. Each loop pass
        /// overwrites res, so the value returned comes from the last procedure.
        /// </summary>
        protected object RunCommand(List<Globals.StoredProcedures> SP, List<List<OleDbParameter>> OleDbParameters = null, bool ShowMessage = true, ResultType RType = ResultType.RowAffected)
        {
            object res = null;
            OleDbTransaction T = null;

            using (OleDbConnection con = new OleDbConnection(ConnectionString))
            {
                using (OleDbCommand cmd = new OleDbCommand())
                {
                    try
                    {
                        cmd.Connection = con;
                        cmd.CommandType = CommandType.StoredProcedure;
                        con.Open();
                        T = con.BeginTransaction();
                        cmd.Transaction = T;
                        for (int i = 0; i < SP.Count; i++)
                        {
                            #region check privilege
                            // Only procedures whose enum value is below GetAccessPrivilege are
                            // checked, and only when users exist. The privilege procedure sits at
                            // that value, so its own call is never checked again. A denied
                            // procedure makes the method return null.
                            if (SP[i] < Globals.StoredProcedures.GetAccessPrivilege && Globals.UserCount > 0)
                                if (!GetAccessPrivilege(SP[i], Globals.UserID))
                                    return null;
                            #endregion check privilege

                            // One command object is reused for the whole batch, so the previous
                            // procedure's parameters must be removed first.
                            cmd.Parameters.Clear();
                            cmd.CommandText = SP[i].ToString();

                            #region parameters
                            if (OleDbParameters != null)
                            {
                                foreach (OleDbParameter parm in OleDbParameters[i])
                                    cmd.Parameters.Add(parm);
                            }
                            #endregion parameters

                            #region number of rows affected
                            if (RType == ResultType.InQuery)
                                res = cmd.ExecuteScalar();
                            else if (RType == ResultType.Identity)
                            {
                                // @@IDENTITY is read right after the insert, on the same
                                // connection and transaction, so it returns the key that insert
                                // generated. The command type is then set back for the next
                                // procedure.
                                cmd.ExecuteNonQuery();
                                cmd.Parameters.Clear();
                                cmd.CommandText = "SELECT @@IDENTITY;";
                                cmd.CommandType = CommandType.Text;
                                res = cmd.ExecuteScalar();
                                cmd.CommandType = CommandType.StoredProcedure;
                            }
                            else if (RType == ResultType.RowAffected)
                            {
                                cmd.ExecuteNonQuery();
                                // No real row count is returned; res is 1 whenever the procedure
                                // ran without an OLE DB error.
                                res = 1;
                            }
                            #endregion number of rows affected
                        }
                        T.Commit();

                        #region need to back up
                        // Every successful run other than InQuery marks the database as changed
                        // and needing a backup.
                        if (RType != ResultType.InQuery)                            
                            Globals.DBUpdatedAndNeedBackUp = true;
                        #endregion need to back up

                        #region show message
                        if(ShowMessage)
                            MessageBox.Show("عملیات با موفقیت انجام شد");
                        #endregion show message                                          
                    }
                    catch (OleDbException e)
                    {
                        // On failure the result becomes 0, and the rollback undoes every procedure
                        // of the batch that already ran.
                        res = 0;
                        if (T != null)
                            T.Rollback();

                        #region error handling
                        string msg = "";
                        // A message containing -666 is shown with that marker removed. Any other
                        // database error gets a generic message instead.
                        if (e.Message.Contains("-666"))
                            msg = e.Message.Replace("-666", "");
                        else
                            msg = "خطایی ناشناس در اجرای عملیات پیش آمد";
                            
                        MessageBox.Show(msg);                            
                        #endregion error handling
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Returns the filled table. It returns null when access is denied, or after an OLE DB
        /// error has been shown. Passing NeedPrivilege as false skips the access check.
        /// </summary>
        protected DataTable RunSelectCommand(Globals.StoredProcedures SP, List<OleDbParameter> OleDbParameters = null, bool NeedPrivilege = true)
        {
            DataTable dt = new DataTable();

            #region check privilege
            if (NeedPrivilege)
                if (SP < Globals.StoredProcedures.GetAccessPrivilege && Globals.UserCount > 0)
                    if (!GetAccessPrivilege(SP, Globals.UserID))
                        return null;
            #endregion check privilege

            using (OleDbConnection con = new OleDbConnection(ConnectionString))
            {
                using (OleDbCommand cmd = new OleDbCommand())
                {
                    using (OleDbDataAdapter da = new OleDbDataAdapter(cmd))
                    {
                        cmd.Connection = con;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Clear();
                        cmd.CommandText = SP.ToString();

                        #region parameters
                        if (OleDbParameters != null)
                        {
                            foreach (OleDbParameter parm in OleDbParameters)
                                cmd.Parameters.Add(parm);
                        }
                        #endregion parameters

                        try
                        {
                            con.Open();
                            da.Fill(dt);
                        }
                        catch (OleDbException e)
                        {
                            #region error Handling                        
                            string errors = "";
                            // All provider error messages are joined, space-separated, into a
                            // single message box.
                            foreach (OleDbError error in e.Errors)
                                errors += " " + error.Message.ToString() + " ";
                            MessageBox.Show("مشکلی در اجرای عملیات مورد نظر پیش آمد، کد خطا: " + errors);
                            dt = null;
                            #endregion error Handling
                        }
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// With no users every request is allowed. Otherwise the privilege procedure receives the
        /// user ID and the procedure's enum name as text, and its scalar result, converted to bool,
        /// decides. An error result of 0 therefore counts as denied. ShowMessage only controls the
        /// denial notice.
        /// </summary>
        public bool GetAccessPrivilege(Globals.StoredProcedures SPName, Int64 UserID, bool ShowMessage = true)
        {
            if (Globals.UserCount == 0)
                return true;

            #region check privilege
            List<Globals.StoredProcedures> SP = new List<Globals.StoredProcedures>();
            SP.Add(Globals.StoredProcedures.GetAccessPrivilege);

            List<List<OleDbParameter>> parameters = new List<List<OleDbParameter>>();
            List<OleDbParameter> parms = new List<OleDbParameter>();
            parms.Add(new OleDbParameter(Globals.User.UserID.ToString(), UserID));
            parms.Add(new OleDbParameter(Globals.RoleAccess.SPName.ToString(), SPName.ToString()));
            parameters.Add(parms);
            if (Convert.ToBoolean(RunCommand(SP, parameters, false, ResultType.InQuery)))
            {
                return true;
            }
            if (ShowMessage)
                MessageBox.Show("شما به این قسمت دسترسی ندارید");
            return false;
            #endregion check privilege            
        }

        #endregion methods
    }
}
