using System.Windows.Forms;

namespace TellaRix
{
    /// <summary>
    /// The masked box of the Persian date fields (yyyy/MM/dd).
    /// </summary>
    public class MyMaskedTextBox : MaskedTextBox
    {
    }
}
