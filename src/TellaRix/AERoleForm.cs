using System.Data;

namespace TellaRix
{
    public class AERoleForm : MyForm
    {
        public AERoleForm() { }
        public AERoleForm(DataRow Row) { }
    }
}
