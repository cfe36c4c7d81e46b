/// <summary>
/// 自分のオブジェクトを閉じる拡張
/// </summary>
public interface IClosable
{
    /// <summary>
    /// Acts on the implementer itself, unlike IBackable, which acts on objects around it.
    /// </summary>
    void Close();
}
