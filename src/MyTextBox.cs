/*
 * A TextBox whose TextMode decides which typed characters are accepted and, in Price mode, how the
 * value is shown. In Price mode the Text setter adds thousand separators and the getter strips
 * them, so callers always read plain digits. Focus changes switch the display: on focus the box
 * shows raw digits for editing, and on leaving it formats them again.
 */
using System;
using System.Windows.Forms;

namespace TellaRix
{
public class MyTextBox : System.Windows.Forms.TextBox
{
    /// <summary>
    /// The default mode accepts every key and formats nothing until a caller sets TextMode.
    /// </summary>
    private TextKind _TextMode = TextKind.Text;

    public TextKind TextMode
    {
        get { return _TextMode; }
        set { _TextMode = value; }
    }

    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        base.OnKeyPress(e);

        // KeyChar 8 is Backspace and '\r' is Enter; setting Handled drops the key, so Price and
        // Integer accept only digits, Backspace and Enter.
        if (_TextMode == TextKind.Price)
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '\r')
                e.Handled = true;

        if (_TextMode == TextKind.Integer)
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '\r')
                e.Handled = true;

        if (_TextMode == TextKind.Decimal)
        {
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '\r')
                e.Handled = true;

            // A dot refused by the digit test above is let back in only when the text has no dot
            // yet, so "12.5" can be typed but a second dot is dropped.
            if (e.KeyChar == '.' && !Text.Contains("."))
                e.Handled = false;
        }

        // When the text is a lone "0", another '0' is refused, so "00" cannot be typed.
        if (_TextMode == TextKind.Price || _TextMode == TextKind.Decimal)
            if (Text == "0" && e.KeyChar == '0')
                e.Handled = true;
    }

    public override string  Text
    {
      get 
      {
          // The box may show "1,234,567" while callers read "1234567".
          if (_TextMode == TextKind.Price)
              return base.Text.Replace(",", "");
            else
              return base.Text;
	    }
        set
        {
            // Formats digits with separators, for example "1234567" becomes "1,234,567". An
            // empty string, or text that is not a whole number (pasted), is stored as it is.
            long Number;
            if (_TextMode == TextKind.Price && long.TryParse(value, out Number))
                base.Text = Number.ToString("#,##0");
            else
                base.Text = value;
        }
    }

    protected override void OnGotFocus(EventArgs e)
    {
        base.OnGotFocus(e);
        this.SelectionStart = 0;
        if (_TextMode == TextKind.Price)
        {
            // Switching to Text mode for the assignment makes the setter store the digits without
            // separators. Price mode is restored at once, so the user edits "1234567" and not
            // "1,234,567".
            string LastValue = Text;
            _TextMode = TextKind.Text;
             this.Text = LastValue;
            _TextMode = TextKind.Price;
            this.SelectionLength = Text.Length;
        }
        else
            this.SelectionLength = Text.Length;
    }

    protected override void OnLostFocus(EventArgs e)
    {
        base.OnLostFocus(e);
        // Assigning Text to itself sends the comma-free value back through the Price setter, which
        // puts the separators back.
        if (_TextMode == TextKind.Price)
            Text = Text;
    }
}
}
