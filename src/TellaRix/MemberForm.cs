namespace TellaRix
{
    public class MemberForm : MyForm
    {
    }
}
