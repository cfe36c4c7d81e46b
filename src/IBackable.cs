/// <summary>
/// 周りのオブジェクトを元の場所に戻す拡張
/// </summary>
public interface IBackable
{
    /// <summary>
    /// Takes no arguments; each implementer decides which objects it moves back.
    /// </summary>
    void Back();

}
