// Stand-in for the DAO engine's DBEngine (Access's COM library, which does not run here):
// CompactDatabase writes a compacted copy of the SQLite database file with VACUUM INTO.
using Mono.Data.Sqlite;

namespace Microsoft.Office.Interop.Access.Dao
{
    public class DBEngine : _DBEngine
    {
        public void CompactDatabase(string SrcName, string DstName, object DstLocale = null, object Options = null, object SrcLocale = null)
        {
            using (SqliteConnection con = new SqliteConnection("Data Source=" + SrcName + ";Version=3;FailIfMissing=True"))
            {
                con.Open();
                using (SqliteCommand cmd = new SqliteCommand("VACUUM INTO @Dst", con))
                {
                    cmd.Parameters.AddWithValue("@Dst", DstName);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
