// Stands in for the TatukGIS library: coordinate systems, which carry only their EPSG code, and the
// one conversion the program makes, WGS 84 degrees (EPSG 4326) to spherical mercator metres (EPSG 3785).
using System;

namespace TatukGIS.NDK
{
	public class TGIS_CSCoordinateSystem
	{
		public TGIS_CSCoordinateSystem(int epsg)
		{
			EPSG = epsg;
		}

		public int EPSG { get; }

		/// <summary>
		/// Converts ptg, given in the system cs, into this system. A pair other than 4326 to 3785
		/// gives ptg back unchanged.
		/// </summary>
		public TGIS_Point FromCS(TGIS_CSCoordinateSystem cs, TGIS_Point ptg)
		{
			if (cs.EPSG == 4326 && EPSG == 3785)
			{
				const double radius = 6378137;
				return new TGIS_Point(radius * ptg.X * Math.PI / 180, radius * Math.Log(Math.Tan(Math.PI / 4 + ptg.Y * Math.PI / 360)));
			}
			return ptg;
		}
	}

	public class TGIS_CSUnknownCoordinateSystem : TGIS_CSCoordinateSystem
	{
		public TGIS_CSUnknownCoordinateSystem() : base(0)
		{
		}

		public string DescriptionEx { get; set; }
		public bool ReversedCoordinates { get; set; }
	}

	public class TGIS_CSGeographicCoordinateSystem : TGIS_CSCoordinateSystem
	{
		public TGIS_CSGeographicCoordinateSystem(int epsg) : base(epsg)
		{
		}
	}

	public class TGIS_CSProjectedCoordinateSystem : TGIS_CSCoordinateSystem
	{
		public TGIS_CSProjectedCoordinateSystem(int epsg, string wkt, int geocs, int units, int projection, TGIS_CSProjParameters parameters) : base(epsg)
		{
		}
	}

	/// <summary>
	/// Units and projections looked up by WKT are not parsed; their EPSG code stays 0.
	/// </summary>
	public class TGIS_CSUnits
	{
		public int EPSG { get; }
	}

	public class TGIS_CSProjAbstract
	{
		public int EPSG { get; }
	}

	public class TGIS_CSProjParameters
	{
	}

	public static class TGIS_CSFactory
	{
		public static TGIS_CSCoordinateSystem ByEPSG(int epsg)
		{
			return new TGIS_CSCoordinateSystem(epsg);
		}
	}
}
