/// <summary>
/// Empty internal class with a public parameterless constructor and nothing else.
/// </summary>
internal class PlaceholderType
{
	public PlaceholderType()
	{
	}
}
