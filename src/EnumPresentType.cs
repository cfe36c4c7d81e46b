/// <summary>
/// Five present kinds numbered 0 to 4, with Dami taking the value zero.
/// </summary>
public enum EnumPresentType
{
    Dami = 0,
    Chocolate = 1,
    Cookie = 2,
    Gold = 3,
    Card = 4
}
