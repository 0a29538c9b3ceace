using System.Data;

namespace TellaRix
{
    public class AEUserForm : MyForm
    {
        public AEUserForm() { }
        public AEUserForm(DataRow Row) { }
    }
}
