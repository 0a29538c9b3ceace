using System.Data;

namespace TellaRix
{
    public class SMSDeliveryForm : MyForm
    {
        public SMSDeliveryForm(DataRow Row) { }
    }
}
