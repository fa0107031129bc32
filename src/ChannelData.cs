/// <summary>
/// Shared per-channel position, altitude, bearing, distance and enabled data in fixed static arrays
/// of 100, where one index addresses one channel in every array.
/// </summary>
internal struct ChannelData
{
	public static double[] Latitude = new double[100];

	public static double[] Longitude = new double[100];

	public static double[] Altitude = new double[100];

	public static double[] AltitudeDifference = new double[100];

	public static double[] Bearing = new double[100];

	public static double[] Distance = new double[100];

	public static bool[] Enabled = new bool[100];
}
