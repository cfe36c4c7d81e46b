/// <summary>
/// ステージのクリア状態の定義
/// </summary>
public enum EnumStageState
{
    /// <summary>
    /// Close is the zero value, so an unset stage state is Close.
    /// </summary>
    Close = 0,
    Open = 1,
    Clear = 2,

}
