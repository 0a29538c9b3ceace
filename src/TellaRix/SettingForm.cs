namespace TellaRix
{
    public class SettingForm : MyForm
    {
    }
}
