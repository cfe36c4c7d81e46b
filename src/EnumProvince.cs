/// <summary>
/// 都道府県の定義
/// </summary>
public enum EnumProvince
{
    /// <summary>
    /// Values run without gaps from 0 to 18, so each member's number equals its position in the
    /// list.
    /// </summary>
    Dami = 0,
    Tokyo = 1,
    Saitama = 2,
    Tochigi = 3,
    Kanagawa = 4,
    Tiba = 5,
    Ibaragi = 6,
    Gunma = 7,
    ShinjukuGyoen = 8,
    Yumenoshima = 9,
    Titi = 10,
    Osaka = 11,
    Nara = 12,
    Haha = 13,
    Shiga = 14,
    Hyogo = 15,
    Wakayama = 16,
    Okinotorishima = 17,
    Mie = 18,

}
