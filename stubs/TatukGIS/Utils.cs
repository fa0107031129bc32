// Stands in for the TatukGIS library: the helper lists and layer factory the program calls.
namespace TatukGIS.NDK
{
	public static class TGIS_Utils
	{
		/// <summary>
		/// A plain vector layer under the given name; the file at path is not opened.
		/// </summary>
		public static TGIS_LayerAbstract GisCreateLayer(string name, string path)
		{
			return new TGIS_LayerVector { Name = name };
		}

		public static class SymbolList
		{
			/// <summary>
			/// The file is not opened, so a missing one does not throw.
			/// </summary>
			public static TGIS_SymbolAbstract Prepare(string path)
			{
				return new TGIS_SymbolAbstract();
			}
		}

		public static class CSGeographicCoordinateSystemList
		{
			public static TGIS_CSGeographicCoordinateSystem ByEPSG(int epsg)
			{
				return new TGIS_CSGeographicCoordinateSystem(epsg);
			}
		}

		public static class CSUnitsList
		{
			public static TGIS_CSUnits ByWKT(string wkt)
			{
				return new TGIS_CSUnits();
			}
		}

		public static class CSProjList
		{
			public static TGIS_CSProjAbstract ByWKT(string wkt)
			{
				return new TGIS_CSProjAbstract();
			}
		}

		public static class CSProjectedCoordinateSystemList
		{
			public static TGIS_CSProjParameters DefaultParams(int epsg)
			{
				return new TGIS_CSProjParameters();
			}
		}
	}
}
