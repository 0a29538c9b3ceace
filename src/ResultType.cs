/// <summary>
/// The numeric values 0 to 2 identify each kind, so they must stay unchanged.
/// </summary>
public enum ResultType
{
    RowAffected = 0,
    Identity = 1,
    InQuery = 2
}
