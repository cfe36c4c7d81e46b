/// <summary>
/// Base of the models that IxdaLixView shows: each string field marked with AttributeChildName
/// fills the TextMesh of the child with that name.
/// </summary>
public class IxdaLixModel
{
}
