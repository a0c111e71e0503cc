/// <summary>
/// Lists the kinds a JSON value can take: string, number, object, array or bool.
/// </summary>
public enum Ferr_JSONType
{
	String,
	Number,
	Object,
	Array,
	Bool
}
