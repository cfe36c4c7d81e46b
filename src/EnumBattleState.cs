/// <summary>
/// バトルリザルでのクリア状態の定義
/// </summary>
public enum EnumBattleState
{
    /// <summary>
    /// Dami is the zero value, which any unset field holds; Clear is 1 and GameOver 2.
    /// </summary>
    Dami = 0,
    Clear,
    GameOver,
}
