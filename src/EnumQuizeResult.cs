/// <summary>
/// クイズ単位の結果状態定義
/// </summary>
public enum EnumQuizeResult
{
    /// <summary>
    /// NotYet is the zero value, so an unset result reads as NotYet.
    /// </summary>
    NotYet=0,
    DoubleCircle,
    Correct,
    Wrong,
    Pass,
    TimeOver
}
