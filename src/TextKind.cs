/*
 * Input modes that MyTextBox uses to filter keys and format prices.
 */
namespace TellaRix
{
public enum TextKind
{
    Price = 0,
    Integer = 1,
    Decimal = 2,
    Text = 3
}
}
