/// <summary>
/// Four log sort filters, numbered 0 to 3, with ALL as the last value.
/// </summary>
public enum EnumLogSortType
{
    WRONG = 0,
    CORRECT = 1,
    NOTYET = 2,
    ALL = 3,
}
