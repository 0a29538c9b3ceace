using System.Windows.Forms;

/// <summary>
/// یک لینک که به صورت متغیر عمل می کند
/// </summary>
public class MyLinkLabel : LinkLabel
{
    /// <summary>
    /// Holds a string value alongside the link, set and read only by callers.
    /// </summary>
    private string _Value;
    public string Value
    {
        get
        { return _Value; }
        set
        { _Value = value; }
    }
}
