/// <summary>
/// Process-wide buffers of 100 entries each; only static fields, so no instance is needed.
/// </summary>
internal struct ChannelData
{
	public static double[] Values1 = new double[100];

	public static double[] Values2 = new double[100];

	public static double[] Values3 = new double[100];

	public static double[] Values4 = new double[100];

	public static double[] Values5 = new double[100];

	public static double[] Values6 = new double[100];

	public static bool[] Flags = new bool[100];
}
