/// <summary>
/// String values of a template's nodeType, matched by CreateNode and by the type checks in
/// NodeTemplateHelper.
/// </summary>
public class NodeTemplateTypes {
	public const string NONE = "none";
	public const string RESOURCES = "resources";
	public const string HONORGATE = "honorgate";
	public const string SUPPORT = "support";
	public const string BATTLE = "battle";
	public const string HONORBATTLE = "honorbattle";
	public const string ALLIANCE = "alliance";
}
