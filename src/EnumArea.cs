/// <summary>
/// 地方の定義
/// </summary>
public enum EnumArea
{
    /// <summary>
    /// Values are not contiguous; Ogasawara is 10, so do not loop by range.
    /// </summary>
    Dami = 0,
    Kanto = 1,
    Kinki = 2,
    Ogasawara = 10,
}
