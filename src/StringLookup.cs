using System.Globalization;

/// <summary>
/// The program's own strings stay hidden: each is named by an id, and the text given back is the
/// id's digits, so the same id always gives the same placeholder. No text is decoded here.
/// </summary>
internal static class StringLookup
{
	public static string Get(int id)
	{
		return id.ToString(CultureInfo.InvariantCulture);
	}

	public static string bb(int id)
	{
		return Get(id);
	}
}
