using UnityEngine;

/// <summary>
/// 生成時のオブジェクト依存の時の拡張
/// 親オブジェクトがされたあと
/// </summary>
public interface IIxdaLixPartable
{
    /// <summary>
    /// owner is the GameObject this one is created as part of.
    /// </summary>
    void PartOf(GameObject owner);
}
