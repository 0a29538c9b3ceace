namespace TellaRix
{
    public class AccountForm : MyForm
    {
    }
}
