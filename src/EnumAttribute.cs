/// <summary>
/// 属性の定義
/// </summary>
public enum EnumAttribute
{
    Dami = 0,
    Fire = 1,
    Water = 2,
    Wind = 3,

    /// <summary>
    /// Combined attributes take values 4 to 7, after the single attributes 1 to 3.
    /// </summary>
    FireWater = 4,
    WaterWind = 5,
    WindFire = 6,
    FireWaterWind = 7,

}
