using System.Data;

namespace TellaRix
{
    public class RPT_PaymentForm : MyForm
    {
        public RPT_PaymentForm(DataView View, string Title, string StartDate, string EndDate) { }
    }
}
