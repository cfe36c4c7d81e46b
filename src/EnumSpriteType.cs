/// <summary>
/// リソースの読み込み先定義
/// </summary>
public enum EnumSpriteType
{
    /// <summary>
    /// Members from Attribute through Other carry no AttributeResourcesPass path.
    /// </summary>
    Attribute = 0,
    CardBack,
    CardCount,
    CardFrame,   
    GenreBack,
    IconBack,
    IconFrame,
    IconRare,
    ResultMack,
    SelectionNo,
    Other,

    /// <summary>
    /// From Icon on, each member carries a path under Sprite/ that ends in a slash, naming its own
    /// folder.
    /// </summary>
    [AttributeResourcesPass("Sprite/Icon/")]
    Icon,
    [AttributeResourcesPass("Sprite/Card/")]
    Card,
    [AttributeResourcesPass("Sprite/Shape/")]
    Shape,
    [AttributeResourcesPass("Sprite/Fase/")]
    Fase,
    [AttributeResourcesPass("Sprite/StoryBack/")]
    StoryBack,
    [AttributeResourcesPass("Sprite/Explore/")]
    Explore,
    [AttributeResourcesPass("Sprite/Help/")]
    HelpContent,
}
