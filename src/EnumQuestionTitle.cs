/// <summary>
/// 問題の定義
/// </summary>
public enum EnumQuestionTitle
{
    Dami = 0,
    /// <summary>
    /// Each AttributeShowView string attaches the Japanese instruction text shown to the player for
    /// that question kind.
    /// </summary>
    [AttributeShowView("[ ]内の単語と同様の意味を選びなさい。")]
    Word1 = 1,
    [AttributeShowView("問題文全体の意味と同様の単語を選びなさい。")]
    Word2 = 2,
    [AttributeShowView(" ____ に当てはまる適切な語句を選びなさい。")]
    Word3 = 3,
    [AttributeShowView("日本語と同様の適切な語句を選びなさい。")]
    Word4 = 4,
    /// <summary>
    /// Values jump from 4 to 101 here, so these numbers cannot be used as a dense index.
    /// </summary>
    [AttributeShowView("[ ]内の単語の同義語を選びなさい。")]
    Word101 = 101,
    [AttributeShowView("[ ]内の単語の対義語を選びなさい。")]
    Word102 = 102,
    [AttributeShowView("選択肢の中から誤ったものを選びなさい。")]
    Word103 = 103,
    [AttributeShowView("__に当てはまる正しい選択肢を選びなさい。")]
    Word104 = 104,
    [AttributeShowView("この文に対する正しい応答を選びなさい。")]
    Word105 = 105,
    [AttributeShowView("この文に対応する選択肢を選びなさい。")]
    Word106 = 106,
    [AttributeShowView("この文に対する正しい質問を選択してください。")]
    Word107 = 107,
    [AttributeShowView("正しい間投詞を選択してください。")]
    Word108 = 108,

    /// <summary>
    /// Members 109 to 111 sit apart after a blank line but keep counting on from the 101 series.
    /// </summary>
    [AttributeShowView("この文を最も良く語句を選びなさい。")]
    Word109 = 109,
    [AttributeShowView("この文が意味する選択肢を選びなさい。")]
    Word110 = 110,
    [AttributeShowView("この語句の正しい使い方を選びなさい。")]
    Word111 = 111,

}
