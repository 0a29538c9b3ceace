using System.Data;

namespace TellaRix
{
    /// <summary>
    /// The DataSet the report forms bind: one table for each report's BindingSource.
    /// </summary>
    public class DataSet1 : DataSet
    {
        public DataSet1()
        {
            Tables.Add("MemberPaymentDS");
            Tables.Add("AccountHistoryDS");
            Tables.Add("ScoreDS");
        }
    }
}
