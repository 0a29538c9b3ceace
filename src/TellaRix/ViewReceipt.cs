using System.Data;

namespace TellaRix
{
    public class ViewReceipt : MyForm
    {
        public ViewReceipt(DataRow Row) { }
    }
}
