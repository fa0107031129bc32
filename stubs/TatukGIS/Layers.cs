// Stands in for the TatukGIS library: layers, shapes and their drawing parameters. Parameters and
// fields are kept as set; nothing is drawn and no file is opened.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace TatukGIS.NDK
{
	public class TGIS_LayerAbstract
	{
		public string Name { get; set; }
		public bool Active { get; set; } = true;
		public bool CachedPaint { get; set; }
		public TGIS_CSCoordinateSystem CS { get; set; }
		public TGIS_Extent Extent { get; set; }

		/// <summary>
		/// No configuration file is read.
		/// </summary>
		public void ReadConfig()
		{
		}
	}

	public class TGIS_LayerVector : TGIS_LayerAbstract
	{
		readonly List<TGIS_Shape> shapes = new List<TGIS_Shape>();
		int findIndex;

		public TGIS_ParamsSection Params { get; } = new TGIS_ParamsSection();

		/// <summary>
		/// The shapes not deleted.
		/// </summary>
		public IReadOnlyCollection<TGIS_Shape> Items
		{
			get { return shapes; }
		}

		/// <summary>
		/// Never raised, as nothing is drawn.
		/// </summary>
		public event EventHandler<TGIS_PaintShapeEventArgs> PaintShapeLabel;

		/// <summary>
		/// Fields need no declaring: SetField takes any name.
		/// </summary>
		public void AddField(string name, TGIS_FieldType type, int width, int decimals)
		{
		}

		public TGIS_Shape CreateShape(TGIS_ShapeType type)
		{
			TGIS_Shape shape = new TGIS_Shape(this);
			shapes.Add(shape);
			return shape;
		}

		/// <summary>
		/// FindFirst and FindNext walk the shapes in order and give null at the end. Deleting the
		/// shape just found does not make FindNext skip the one after it.
		/// </summary>
		public TGIS_Shape FindFirst()
		{
			findIndex = -1;
			return FindNext();
		}

		public TGIS_Shape FindNext()
		{
			findIndex++;
			return findIndex < shapes.Count ? shapes[findIndex] : null;
		}

		internal void Remove(TGIS_Shape shape)
		{
			int index = shapes.IndexOf(shape);
			if (index >= 0)
			{
				shapes.RemoveAt(index);
				if (index <= findIndex)
				{
					findIndex--;
				}
			}
		}
	}

	public class TGIS_LayerSHP : TGIS_LayerVector
	{
		public string Path { get; set; }
		public int Transparency { get; set; }
		public bool UseRTree { get; set; }
	}

	public class TGIS_LayerTIFF : TGIS_LayerAbstract
	{
		public string Path { get; set; }
	}

	public class TGIS_LayerPixelStoreSqlite2 : TGIS_LayerAbstract
	{
		public string Path { get; set; }
		public bool IncrementalPaint { get; set; }
	}

	public class TGIS_Shape
	{
		readonly List<List<TGIS_Point>> parts = new List<List<TGIS_Point>>();
		readonly Dictionary<string, object> fields = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

		internal TGIS_Shape(TGIS_LayerVector layer)
		{
			Layer = layer;
		}

		public TGIS_LayerVector Layer { get; }
		public TGIS_ParamsSection Params { get; } = new TGIS_ParamsSection();

		/// <summary>
		/// The extent is not kept, so Lock and Unlock have nothing to hold back and nest freely.
		/// </summary>
		public void Lock(TGIS_Lock level)
		{
		}

		public void Unlock()
		{
		}

		public void AddPart()
		{
			parts.Add(new List<TGIS_Point>());
		}

		public void AddPoint(TGIS_Point ptg)
		{
			parts[parts.Count - 1].Add(ptg);
		}

		public TGIS_Point GetPoint(int part, int index)
		{
			return parts[part][index];
		}

		/// <summary>
		/// Moves the whole shape so that its first point lands on ptg.
		/// </summary>
		public void SetPosition(TGIS_Point ptg, object reference, double tolerance)
		{
			TGIS_Point first = parts[0][0];
			foreach (List<TGIS_Point> part in parts)
			{
				for (int i = 0; i < part.Count; i++)
				{
					part[i] = new TGIS_Point(part[i].X + ptg.X - first.X, part[i].Y + ptg.Y - first.Y);
				}
			}
		}

		/// <summary>
		/// Field names are matched ignoring case; a name never set gives null.
		/// </summary>
		public void SetField(string name, object value)
		{
			fields[name] = value;
		}

		public object GetField(string name)
		{
			object value;
			fields.TryGetValue(name, out value);
			return value;
		}

		public void DrawLabel()
		{
		}

		public void MakeEditable()
		{
		}

		public void Delete()
		{
			Layer.Remove(this);
		}
	}

	public class TGIS_PaintShapeEventArgs : EventArgs
	{
		public TGIS_Shape Shape { get; }
	}

	/// <summary>
	/// Drawing parameters, one set per layer and one per shape.
	/// </summary>
	public class TGIS_ParamsSection
	{
		public TGIS_ParamsLine Line { get; } = new TGIS_ParamsLine();
		public TGIS_ParamsArea Area { get; } = new TGIS_ParamsArea();
		public TGIS_ParamsMarker Marker { get; } = new TGIS_ParamsMarker();
		public TGIS_ParamsLabels Labels { get; } = new TGIS_ParamsLabels();
	}

	public class TGIS_ParamsLine
	{
		public Color Color { get; set; }
		public int Width { get; set; }
		public TGIS_PenStyle Style { get; set; }
		public TGIS_BrushStyle Pattern { get; set; }
	}

	public class TGIS_ParamsArea
	{
		public Color Color { get; set; }
		public TGIS_BrushStyle Pattern { get; set; }
		public Color OutlineColor { get; set; }
		public int OutlineWidth { get; set; }
		public TGIS_PenStyle OutlineStyle { get; set; }
		public TGIS_BrushStyle OutlinePattern { get; set; }
	}

	public class TGIS_ParamsMarker
	{
		public TGIS_MarkerStyle Style { get; set; }
		public TGIS_SymbolAbstract Symbol { get; set; }
		public double SymbolRotate { get; set; }
		public Color Color { get; set; }
		public int Size { get; set; }
		public Color OutlineColor { get; set; }
		public int OutlineWidth { get; set; }
		public TGIS_PenStyle OutlineStyle { get; set; }
	}

	public class TGIS_ParamsLabels
	{
		public string Value { get; set; }
		public bool Visible { get; set; } = true;
		public TGIS_LabelPositions Position { get; set; }
		public Font Font { get; set; }
		public Color FontColor { get; set; }
		public Color Color { get; set; }
		public TGIS_BrushStyle Pattern { get; set; }
		public Color OutlineColor { get; set; }
		public Color OutlineBackcolor { get; set; }
		public TGIS_PenStyle OutlineStyle { get; set; }
		public bool Duplicates { get; set; }
		public bool Allocator { get; set; }
		public int SmartSize { get; set; }
	}

	/// <summary>
	/// A prepared marker symbol; the stand-in keeps nothing of it.
	/// </summary>
	public class TGIS_SymbolAbstract
	{
	}
}
