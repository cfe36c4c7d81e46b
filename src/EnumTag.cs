/// <summary>
/// ストーリー選択画面などで使用するタグ情報の定義
/// </summary>
public enum EnumTag
{
    /// <summary>
    /// Values 0 to 3 follow declaration order; add new tags at the end.
    /// </summary>
    Story=0,
    Area,
    Province,
    Stage,
}
