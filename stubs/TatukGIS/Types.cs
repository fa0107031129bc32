// Stands in for the TatukGIS library: the point and extent structures and the enumerations the
// program names.
using System;

namespace TatukGIS.NDK
{
	public struct TGIS_Point
	{
		public double X;
		public double Y;

		public TGIS_Point(double x, double y)
		{
			X = x;
			Y = y;
		}
	}

	public struct TGIS_Extent
	{
		public double XMin;
		public double YMin;
		public double XMax;
		public double YMax;

		public TGIS_Extent(double xmin, double ymin, double xmax, double ymax)
		{
			XMin = xmin;
			YMin = ymin;
			XMax = xmax;
			YMax = ymax;
		}
	}

	public enum TGIS_ShapeType { Point, Arc, Polygon, MultiPoint }

	public enum TGIS_Lock { Extent }

	public enum TGIS_FieldType { String }

	[Flags]
	public enum TGIS_LabelPositions { UpCenter = 1, DownCenter = 2, MiddleLeft = 4, MiddleRight = 8, MiddleCenter = 16, Follow = 32 }

	public enum TGIS_PenStyle { Solid, Dash, Dot, DashDot }

	public enum TGIS_MarkerStyle { Box, Circle, TriangleUp }

	public enum TGIS_BrushStyle { Clear, Solid }

	public enum TGIS_ViewerMode { ZoomEx }

	public enum TGIS_MultiUser { Default }

	public enum TGIS_Device { GDI }
}
