/// <summary>
/// レアリティの定義
/// </summary>
public enum EnumRank
{
    /// <summary>
    /// Values are implicit: Rank1 is 1 through Rank7 is 7.
    /// </summary>
    Dami = 0,
    Rank1,
    Rank2,
    Rank3,
    Rank4,
    Rank5,
    Rank6,
    Rank7,
}
