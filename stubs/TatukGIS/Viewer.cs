// Stands in for the TatukGIS library: the map viewer. It is a plain panel that draws nothing; it
// keeps the layers it is given in order and the view (centre, visible extent, rotation) it is set to.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TatukGIS.NDK
{
	/// <summary>
	/// The viewer's layers in the order they were added.
	/// </summary>
	public class TGIS_List
	{
		internal readonly List<TGIS_LayerAbstract> Layers = new List<TGIS_LayerAbstract>();

		public TGIS_LayerAbstract this[int index]
		{
			get { return Layers[index]; }
		}

		public void Delete(int index)
		{
			Layers.RemoveAt(index);
		}
	}

	public class TGIS_Viewer : Panel
	{
		readonly TGIS_List items = new TGIS_List();
		TGIS_Extent visibleExtent;

		public string Copyright { get; set; }
		public TGIS_Device Device { get; set; }
		public bool FullPaint { get; set; }
		public bool PrinterModeForceBitmap { get; set; }
		public TGIS_MultiUser MultiUserMode { get; set; }
		public int PrinterTileSize { get; set; }
		public string PrintFooter { get; set; }
		public Font PrintFooterFont { get; set; }
		public Color PrintFooterFontColor { get; set; }
		public string PrintSubtitle { get; set; }
		public Font PrintSubtitleFont { get; set; }
		public Color PrintSubtitleFontColor { get; set; }
		public string PrintTitle { get; set; }
		public Font PrintTitleFont { get; set; }
		public Color PrintTitleFontColor { get; set; }
		public double ScaleAsFloat { get; set; }
		public string ScaleAsText { get; set; }
		public Color SelectionColor { get; set; }
		public object SelectionPattern { get; set; }
		public double TemporaryScaleInternal { get; set; }
		public Point ViewportOffset { get; set; }
		public double ZoomEx { get; set; }

		public TGIS_CSCoordinateSystem CS { get; set; }
		public bool CachedPaint { get; set; }
		public bool IncrementalPaint { get; set; }

		/// <summary>
		/// In radians, about RotationPoint (map units).
		/// </summary>
		public double RotationAngle { get; set; }
		public TGIS_Point RotationPoint { get; set; }

		public TGIS_List Items
		{
			get { return items; }
		}

		/// <summary>
		/// The extent of all layers together.
		/// </summary>
		public TGIS_Extent Extent
		{
			get
			{
				TGIS_Extent extent = new TGIS_Extent();
				for (int i = 0; i < items.Layers.Count; i++)
				{
					TGIS_Extent e = items.Layers[i].Extent;
					extent = i == 0 ? e : new TGIS_Extent(Math.Min(extent.XMin, e.XMin), Math.Min(extent.YMin, e.YMin), Math.Max(extent.XMax, e.XMax), Math.Max(extent.YMax, e.YMax));
				}
				return extent;
			}
		}

		/// <summary>
		/// The window of the map in view, in map units. Setting it zooms; Center follows at once.
		/// </summary>
		public TGIS_Extent VisibleExtent
		{
			get { return visibleExtent; }
			set { visibleExtent = value; }
		}

		/// <summary>
		/// The middle of VisibleExtent. Setting it pans: the extent moves and keeps its size.
		/// </summary>
		public TGIS_Point Center
		{
			get { return new TGIS_Point((visibleExtent.XMin + visibleExtent.XMax) / 2, (visibleExtent.YMin + visibleExtent.YMax) / 2); }
			set
			{
				TGIS_Point center = Center;
				visibleExtent = new TGIS_Extent(visibleExtent.XMin + value.X - center.X, visibleExtent.YMin + value.Y - center.Y, visibleExtent.XMax + value.X - center.X, visibleExtent.YMax + value.Y - center.Y);
			}
		}

		public void Add(TGIS_LayerAbstract layer)
		{
			items.Layers.Add(layer);
		}

		/// <summary>
		/// The first layer with this name, or null.
		/// </summary>
		public TGIS_LayerAbstract Get(string name)
		{
			return items.Layers.Find(layer => layer.Name == name);
		}

		/// <summary>
		/// Removes the first layer with this name; an unknown name is ignored.
		/// </summary>
		public void Delete(string name)
		{
			TGIS_LayerAbstract layer = Get(name);
			if (layer != null)
			{
				items.Layers.Remove(layer);
			}
		}

		/// <summary>
		/// Nothing is drawn, so there is no redraw to hold back: Lock and Unlock nest freely and an
		/// extra Unlock does no harm.
		/// </summary>
		public void Lock()
		{
		}

		public void Unlock()
		{
		}
	}
}

namespace TatukGIS.NDK.WinForms
{
	public class TGIS_ViewerWnd : TGIS_Viewer
	{
		public Cursor CursorForDrag { get; set; }
		public Cursor CursorForEdit { get; set; }
		public Cursor CursorForSelect { get; set; }
		public Cursor CursorForUserDefined { get; set; }
		public Cursor CursorForZoom { get; set; }
		public Cursor CursorForZoomEx { get; set; }
		public TGIS_ViewerMode Mode { get; set; }
		public bool View3D { get; set; }
	}
}
