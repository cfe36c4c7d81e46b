/// <summary>
/// 問題ジャンルの定義
/// </summary>
public enum EnumQuestionType
{
    Dami = 0,
    /// <summary>
    /// Each genre carries a Japanese part-of-speech label through AttributeShowView, while Dami has
    /// no label.
    /// </summary>
    [AttributeShowView("名詞")]
    Noun = 1,
    [AttributeShowView("動詞")]
    Verb = 2,
    [AttributeShowView("形容詞")]
    Adjective = 3,
    [AttributeShowView("副詞")]
    Adverb = 4,
    [AttributeShowView("文法")]
    Grammar = 5,
}
