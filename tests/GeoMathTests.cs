using Xunit;

public class GeoMathTests
{
	[Fact]
	public void DistanceIsInKilometres()
	{
		// One degree of longitude on the equator, on the 6372.8 km sphere.
		Assert.Equal(111.2263, GeoMath.HaversineDistance(0, 0, 0, 1), 3);
		Assert.Equal(0, GeoMath.HaversineDistance(28.5, -81.3, 28.5, -81.3), 9);
	}

	[Fact]
	public void BearingRunsFromZeroTo360()
	{
		Assert.Equal(90, GeoMath.InitialBearing(0, 0, 0, 1), 4);
		Assert.Equal(0, GeoMath.InitialBearing(0, 0, 1, 0), 4);
		Assert.Equal(270, GeoMath.InitialBearing(0, 0, 0, -1), 4);
		Assert.Equal(180, GeoMath.InitialBearing(1, 0, 0, 0), 4);
	}

	[Fact]
	public void DestinationTakesTheRadiusOfTheDistanceUnit()
	{
		// The two units the map offers are hidden ids: -1427165085 (the form's default unit) and
		// -1427165161; the first takes the 3959 radius, the second 6371.
		double[] big = GeoMath.DestinationPoint(0, 0, 3959.0 * 0.0174532925, 90, StringLookup.Get(-1427165085));
		double[] small = GeoMath.DestinationPoint(0, 0, 6371.0 * 0.0174532925, 90, StringLookup.Get(-1427165161));
		Assert.Equal(0, big[0], 6);
		Assert.Equal(1, big[1], 4);
		Assert.Equal(0, small[0], 6);
		Assert.Equal(1, small[1], 4);
		double[] north = GeoMath.DestinationPoint(10, 20, 6371.0 * 0.0174532925, 0, StringLookup.Get(-1427165161));
		Assert.Equal(11, north[0], 4);
		Assert.Equal(20, north[1], 6);
	}
}
