using System.Data;

namespace TellaRix
{
    public class AEProjectForm : MyForm
    {
        public AEProjectForm() { }
        public AEProjectForm(DataRow Row) { }
    }
}
