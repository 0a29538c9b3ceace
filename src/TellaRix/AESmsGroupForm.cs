using System.Data;

namespace TellaRix
{
    public class AESmsGroupForm : MyForm
    {
        public AESmsGroupForm() { }
    }
}
