using System.Data;

namespace TellaRix
{
    public class ProjectPaymentsTermForm : MyForm
    {
        public ProjectPaymentsTermForm(DataRow Row) { }
    }
}
