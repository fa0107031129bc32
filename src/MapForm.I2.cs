/*
 * Builds the map's vector point layers and draws stored segments on the map viewer. Each
 * Create…Layer method makes one TGIS_LayerVector and gives it one or two 100-character string
 * fields, a marker or line look, label settings, the viewer's coordinate system and DefaultExtent.
 * It then hooks ApplyShapeLabel to label painting and adds the layer to MapViewer.
 * LoadSegmentsFromDatabase reads coordinate rows from a SQLite database under AppDataFolder and
 * passes each consecutive pair of rows to AddLineShape. AddLineShape appends a two-point arc to a
 * layer fetched from MapViewer by name, so that layer must already be in the viewer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;
using TatukGIS.NDK;


public sealed partial class MapForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Builds AirportLayer and adds it to MapViewer. When SeparatorText equals the looked-up
    /// string, the marker is the built-in Box style; otherwise it is a symbol prepared from the
    /// file at AppDataFolder + LabelText. Marker and label colors all come from AccentColor.
    /// </summary>
    private void CreateSymbolPointLayer() {
        this.AirportLayer = new TatukGIS.NDK.TGIS_LayerVector();
        this.AirportLayer.Name = StringLookup.bb(-1427175618);
        // Every layer built in this file adds this same field name as its first field, 100
        // characters wide with no decimals.
        this.AirportLayer.AddField(StringLookup.bb(-1427172883), TatukGIS.NDK.TGIS_FieldType.String, 100, 0);
        if (this.SeparatorText == StringLookup.bb(-1427161438)) {
            this.AirportLayer.Params.Marker.Style = TatukGIS.NDK.TGIS_MarkerStyle.Box;
        } else {
            // The path is plain concatenation with no separator inserted, so AppDataFolder must
            // end with a separator or LabelText must begin with one.
            this.AirportLayer.Params.Marker.Symbol = TatukGIS.NDK.TGIS_Utils.SymbolList.Prepare(this.AppDataFolder + this.LabelText);
        }
        this.AirportLayer.Params.Marker.Color = this.AccentColor;
        this.AirportLayer.Params.Marker.OutlineColor = this.AccentColor;
        // The stored width is negated before use; for example, LineWidth 8 gives a Size of -8. The
        // other layers negate their own widths the same way.
        this.AirportLayer.Params.Marker.Size = this.LineWidth * -1;
        // Duplicates is false here and in most layers; only the Track, Point, Polygon and Line
        // layers set it to true.
        this.AirportLayer.Params.Labels.Duplicates = false;
        this.AirportLayer.Params.Labels.FontColor = this.AccentColor;
        this.AirportLayer.Params.Labels.Color = this.AccentColor;
        this.AirportLayer.Params.Labels.Position = TatukGIS.NDK.TGIS_LabelPositions.UpCenter;
        // The Font(string, float) constructor takes DefaultLayerName as the font family name and
        // LineScaleX as the em size in points.
        this.AirportLayer.Params.Labels.Font = new System.Drawing.Font(this.DefaultLayerName, this.LineScaleX);
        this.AirportLayer.Params.Labels.Allocator = false;
        this.AirportLayer.Params.Labels.SmartSize = 0;
        this.AirportLayer.CachedPaint = false;
        // Copies the viewer's coordinate system at creation, so MapViewer.CS must already be set
        // when this runs. This method does not pass a later change of MapViewer.CS on to the
        // layer.
        this.AirportLayer.CS = this.MapViewer.CS;
        // All layers in this file share ApplyShapeLabel, so a change to that handler affects every
        // one of them.
        this.AirportLayer.PaintShapeLabel += this.ApplyShapeLabel;

        this.AirportLayer.Extent = this.DefaultExtent;
        this.MapViewer.Add(this.AirportLayer);
    }

    /// <summary>
    /// Builds WaterwayLayer. When FormatText equals the looked-up string, shapes are drawn as lines
    /// in NeedleColor with width PointWidth negated. Otherwise they are drawn as a symbol marker
    /// from AppDataFolder + PrefixText in the same color and size. Labels use HandColor, which
    /// differs from the shape color.
    /// </summary>
    private void CreateLineOrSymbolLayer() {
        this.WaterwayLayer = new TatukGIS.NDK.TGIS_LayerVector();
        this.WaterwayLayer.Name = StringLookup.bb(-1427175636);
        this.WaterwayLayer.AddField(StringLookup.bb(-1427172883), TatukGIS.NDK.TGIS_FieldType.String, 100, 0);
        // Only one of Params.Line or Params.Marker is set on each branch, so the other keeps
        // whatever the layer starts with.
        if (this.FormatText == StringLookup.bb(-1427161513)) {
            this.WaterwayLayer.Params.Line.Color = this.NeedleColor;
            this.WaterwayLayer.Params.Line.Width = this.PointWidth * -1;
        } else {
            this.WaterwayLayer.Params.Marker.Symbol = TatukGIS.NDK.TGIS_Utils.SymbolList.Prepare(this.AppDataFolder + this.PrefixText);
            this.WaterwayLayer.Params.Marker.Color = this.NeedleColor;
            this.WaterwayLayer.Params.Marker.Size = this.PointWidth * -1;
            this.WaterwayLayer.Params.Marker.OutlineColor = this.NeedleColor;
        }

        this.WaterwayLayer.Params.Labels.Duplicates = false;
        // Unlike the other layers, label color here is taken from a different field than the shape
        // color.
        this.WaterwayLayer.Params.Labels.FontColor = this.HandColor;
        this.WaterwayLayer.Params.Labels.Color = this.HandColor;
        this.WaterwayLayer.Params.Labels.Position = TatukGIS.NDK.TGIS_LabelPositions.UpCenter;
        this.WaterwayLayer.Params.Labels.Font = new System.Drawing.Font(this.DefaultLayerName, this.PointScaleX);
        this.WaterwayLayer.Params.Labels.Allocator = false;
        this.WaterwayLayer.Params.Labels.SmartSize = 0;
        this.WaterwayLayer.CachedPaint = false;
        this.WaterwayLayer.CS = this.MapViewer.CS;
        this.WaterwayLayer.PaintShapeLabel += this.ApplyShapeLabel;

        this.WaterwayLayer.Extent = this.DefaultExtent;
        this.MapViewer.Add(this.WaterwayLayer);
    }

    /// <summary>
    /// Builds RiverLayer with two string fields. The marker is Box when EmptyText equals the
    /// looked-up string, otherwise a symbol from AppDataFolder + SuffixText. Color, size and font
    /// come from ArcColor, RouteWidth and RouteScaleX, the same fields RoadLayer uses.
    /// </summary>
    private void CreateTwoFieldMarkerLayer() {
        this.RiverLayer = new TatukGIS.NDK.TGIS_LayerVector();
        this.RiverLayer.Name = StringLookup.bb(-1427164391);
        this.RiverLayer.AddField(StringLookup.bb(-1427172883), TatukGIS.NDK.TGIS_FieldType.String, 100, 0);
        // This second field name is also added to RoadLayer.
        this.RiverLayer.AddField(StringLookup.bb(-1427177432), TatukGIS.NDK.TGIS_FieldType.String, 100, 0);
        if (this.EmptyText == StringLookup.bb(-1427161438)) {
            this.RiverLayer.Params.Marker.Style = TatukGIS.NDK.TGIS_MarkerStyle.Box;
        } else {
            this.RiverLayer.Params.Marker.Symbol = TatukGIS.NDK.TGIS_Utils.SymbolList.Prepare(this.AppDataFolder + this.SuffixText);
        }

        this.RiverLayer.Params.Marker.Color = this.ArcColor;
        this.RiverLayer.Params.Marker.OutlineColor = this.ArcColor;
        this.RiverLayer.Params.Marker.Size = this.RouteWidth * -1;
        this.RiverLayer.Params.Labels.Duplicates = false;
        this.RiverLayer.Params.Labels.FontColor = this.ArcColor;
        this.RiverLayer.Params.Labels.Color = this.ArcColor;
        this.RiverLayer.Params.Labels.Position = TatukGIS.NDK.TGIS_LabelPositions.UpCenter;
        this.RiverLayer.Params.Labels.Font = new System.Drawing.Font(this.DefaultLayerName, this.RouteScaleX);
        this.RiverLayer.Params.Labels.Allocator = false;
        this.RiverLayer.Params.Labels.SmartSize = 0;
        this.RiverLayer.CachedPaint = false;
        this.RiverLayer.CS = this.MapViewer.CS;
        this.RiverLayer.PaintShapeLabel += this.ApplyShapeLabel;

        this.RiverLayer.Extent = this.DefaultExtent;
        this.MapViewer.Add(this.RiverLayer);
    }

    /// <summary>
    /// Builds RoadLayer with the same two fields and the same look as RiverLayer. There is no style
    /// branch: the marker is always the symbol from AppDataFolder + ErrorMessage.
    /// </summary>
    private void CreateSymbolLabelLayer() {
        this.RoadLayer = new TatukGIS.NDK.TGIS_LayerVector();
        this.RoadLayer.Name = StringLookup.bb(-1427175645);
        this.RoadLayer.AddField(StringLookup.bb(-1427172883), TatukGIS.NDK.TGIS_FieldType.String, 100, 0);
        this.RoadLayer.AddField(StringLookup.bb(-1427177432), TatukGIS.NDK.TGIS_FieldType.String, 100, 0);
        this.RoadLayer.Params.Marker.Symbol = TatukGIS.NDK.TGIS_Utils.SymbolList.Prepare(this.AppDataFolder + this.ErrorMessage);
        this.RoadLayer.Params.Marker.Color = this.ArcColor;
        this.RoadLayer.Params.Marker.OutlineColor = this.ArcColor;
        this.RoadLayer.Params.Marker.Size = this.RouteWidth * -1;
        this.RoadLayer.Params.Labels.Duplicates = false;
        this.RoadLayer.Params.Labels.FontColor = this.ArcColor;
        this.RoadLayer.Params.Labels.Color = this.ArcColor;
        this.RoadLayer.Params.Labels.Position = TatukGIS.NDK.TGIS_LabelPositions.UpCenter;
        this.RoadLayer.Params.Labels.Font = new System.Drawing.Font(this.DefaultLayerName, this.RouteScaleX);
        this.RoadLayer.Params.Labels.Allocator = false;
        this.RoadLayer.Params.Labels.SmartSize = 0;
        this.RoadLayer.CachedPaint = false;
        this.RoadLayer.CS = this.MapViewer.CS;
        this.RoadLayer.PaintShapeLabel += this.ApplyShapeLabel;

        this.RoadLayer.Extent = this.DefaultExtent;
        this.MapViewer.Add(this.RoadLayer);
    }

    /// <summary>
    /// Builds RailLayer. The marker is a built-in Circle when PlaceholderText equals the looked-up
    /// string, otherwise a symbol from AppDataFolder + SuccessMessage. Colors, size and font come
    /// from ActiveColor, LegendWidth and LegendScaleX, which are shared with CityLayer and
    /// CountyLayer.
    /// </summary>
    private void CreateStyledMarkerLayer() {
        this.RailLayer = new TatukGIS.NDK.TGIS_LayerVector();
        this.RailLayer.Name = StringLookup.bb(-1427164397);
        this.RailLayer.AddField(StringLookup.bb(-1427172883), TatukGIS.NDK.TGIS_FieldType.String, 100, 0);
        // This second field name is shared by RailLayer, CityLayer and CountyLayer.
        this.RailLayer.AddField(StringLookup.bb(-1427176994), TatukGIS.NDK.TGIS_FieldType.String, 100, 0);
        if (this.PlaceholderText == StringLookup.bb(-1427161438)) {
            this.RailLayer.Params.Marker.Style = TatukGIS.NDK.TGIS_MarkerStyle.Circle;
        } else {
            this.RailLayer.Params.Marker.Symbol = TatukGIS.NDK.TGIS_Utils.SymbolList.Prepare(this.AppDataFolder + this.SuccessMessage);
        }

        this.RailLayer.Params.Marker.Color = this.ActiveColor;
        this.RailLayer.Params.Marker.OutlineColor = this.ActiveColor;
        this.RailLayer.Params.Marker.Size = this.LegendWidth * -1;
        this.RailLayer.Params.Labels.Duplicates = false;
        this.RailLayer.Params.Labels.FontColor = this.ActiveColor;
        this.RailLayer.Params.Labels.Color = this.ActiveColor;
        this.RailLayer.Params.Labels.Position = TatukGIS.NDK.TGIS_LabelPositions.UpCenter;
        this.RailLayer.Params.Labels.Font = new System.Drawing.Font(this.DefaultLayerName, this.LegendScaleX);
        this.RailLayer.Params.Labels.Allocator = false;
        this.RailLayer.Params.Labels.SmartSize = 0;
        this.RailLayer.CachedPaint = false;
        this.RailLayer.CS = this.MapViewer.CS;
        this.RailLayer.PaintShapeLabel += this.ApplyShapeLabel;

        this.RailLayer.Extent = this.DefaultExtent;
        this.MapViewer.Add(this.RailLayer);
    }

    /// <summary>
    /// Builds CityLayer, set up like RailLayer but with no style branch; its marker is always the
    /// symbol from AppDataFolder + CancelMessage.
    /// </summary>
    private void CreateSymbolTwoFieldLayer() {
        this.CityLayer = new TatukGIS.NDK.TGIS_LayerVector();
        this.CityLayer.Name = StringLookup.bb(-1427177264);
        this.CityLayer.AddField(StringLookup.bb(-1427172883), TatukGIS.NDK.TGIS_FieldType.String, 100, 0);
        this.CityLayer.AddField(StringLookup.bb(-1427176994), TatukGIS.NDK.TGIS_FieldType.String, 100, 0);
        this.CityLayer.Params.Marker.Symbol = TatukGIS.NDK.TGIS_Utils.SymbolList.Prepare(this.AppDataFolder + this.CancelMessage);
        this.CityLayer.Params.Marker.Color = this.ActiveColor;
        this.CityLayer.Params.Marker.OutlineColor = this.ActiveColor;
        this.CityLayer.Params.Marker.Size = this.LegendWidth * -1;
        this.CityLayer.Params.Labels.Duplicates = false;
        this.CityLayer.Params.Labels.FontColor = this.ActiveColor;
        this.CityLayer.Params.Labels.Color = this.ActiveColor;
        this.CityLayer.Params.Labels.Position = TatukGIS.NDK.TGIS_LabelPositions.UpCenter;
        this.CityLayer.Params.Labels.Font = new System.Drawing.Font(this.DefaultLayerName, this.LegendScaleX);
        this.CityLayer.Params.Labels.Allocator = false;
        this.CityLayer.Params.Labels.SmartSize = 0;
        this.CityLayer.CachedPaint = false;
        this.CityLayer.CS = this.MapViewer.CS;
        this.CityLayer.PaintShapeLabel += this.ApplyShapeLabel;

        this.CityLayer.Extent = this.DefaultExtent;
        this.MapViewer.Add(this.CityLayer);
    }

    /// <summary>
    /// Builds CountyLayer, set up like CityLayer except that its symbol file is AppDataFolder +
    /// ConfirmMessage.
    /// </summary>
    private void CreateSymbolSecondLayer() {
        this.CountyLayer = new TatukGIS.NDK.TGIS_LayerVector();
        this.CountyLayer.Name = StringLookup.bb(-1427177275);
        this.CountyLayer.AddField(StringLookup.bb(-1427172883), TatukGIS.NDK.TGIS_FieldType.String, 100, 0);
        this.CountyLayer.AddField(StringLookup.bb(-1427176994), TatukGIS.NDK.TGIS_FieldType.String, 100, 0);
        this.CountyLayer.Params.Marker.Symbol = TatukGIS.NDK.TGIS_Utils.SymbolList.Prepare(this.AppDataFolder + this.ConfirmMessage);
        this.CountyLayer.Params.Marker.Color = this.ActiveColor;
        this.CountyLayer.Params.Marker.OutlineColor = this.ActiveColor;
        this.CountyLayer.Params.Marker.Size = this.LegendWidth * -1;
        this.CountyLayer.Params.Labels.Duplicates = false;
        this.CountyLayer.Params.Labels.FontColor = this.ActiveColor;
        this.CountyLayer.Params.Labels.Color = this.ActiveColor;
        this.CountyLayer.Params.Labels.Position = TatukGIS.NDK.TGIS_LabelPositions.UpCenter;
        this.CountyLayer.Params.Labels.Font = new System.Drawing.Font(this.DefaultLayerName, this.LegendScaleX);
        this.CountyLayer.Params.Labels.Allocator = false;
        this.CountyLayer.Params.Labels.SmartSize = 0;
        this.CountyLayer.CachedPaint = false;
        this.CountyLayer.CS = this.MapViewer.CS;
        this.CountyLayer.PaintShapeLabel += this.ApplyShapeLabel;

        this.CountyLayer.Extent = this.DefaultExtent;
        this.MapViewer.Add(this.CountyLayer);
    }

    /// <summary>
    /// Builds ContourLayer with a built-in TriangleUp marker in InactiveColor. No outline color is
    /// set. Size comes from HoverWidth negated and the label font size from HoverScaleX.
    /// </summary>
    private void CreateLabelOnlyLayer() {
        this.ContourLayer = new TatukGIS.NDK.TGIS_LayerVector();
        this.ContourLayer.Name = StringLookup.bb(-1427171418);
        this.ContourLayer.AddField(StringLookup.bb(-1427172883), TatukGIS.NDK.TGIS_FieldType.String, 100, 0);
        this.ContourLayer.Params.Marker.Style = TatukGIS.NDK.TGIS_MarkerStyle.TriangleUp;
        this.ContourLayer.Params.Marker.Color = this.InactiveColor;
        this.ContourLayer.Params.Marker.Size = this.HoverWidth * -1;
        this.ContourLayer.Params.Labels.Duplicates = false;
        this.ContourLayer.Params.Labels.FontColor = this.InactiveColor;
        this.ContourLayer.Params.Labels.Color = this.InactiveColor;
        this.ContourLayer.Params.Labels.Position = TatukGIS.NDK.TGIS_LabelPositions.UpCenter;
        this.ContourLayer.Params.Labels.Font = new System.Drawing.Font(this.DefaultLayerName, this.HoverScaleX);
        this.ContourLayer.Params.Labels.Allocator = false;
        this.ContourLayer.Params.Labels.SmartSize = 0;
        // EnableAntialiasing is read once here, so a later change to that field does not reach the
        // layer through this method.
        this.ContourLayer.Params.Labels.Visible = this.EnableAntialiasing;
        this.ContourLayer.CachedPaint = false;
        this.ContourLayer.CS = this.MapViewer.CS;
        this.ContourLayer.PaintShapeLabel += this.ApplyShapeLabel;

        this.ContourLayer.Extent = this.DefaultExtent;
        this.MapViewer.Add(this.ContourLayer);
    }

    /// <summary>
    /// Builds TrackLayer: a black TriangleUp marker with a solid HighlightFill outline and labels
    /// drawn in HighlightFill. Size comes from MaxItems negated and the font from ItemSpacingX,
    /// shared with the Point, Polygon and Line layers.
    /// </summary>
    private void CreateOutlinedBlackLayer() {
        this.TrackLayer = new TatukGIS.NDK.TGIS_LayerVector();
        this.TrackLayer.Name = StringLookup.bb(-1427177222);
        this.TrackLayer.AddField(StringLookup.bb(-1427172883), TatukGIS.NDK.TGIS_FieldType.String, 100, 0);
        this.TrackLayer.Params.Marker.Style = TatukGIS.NDK.TGIS_MarkerStyle.TriangleUp;
        this.TrackLayer.Params.Marker.OutlineColor = this.HighlightFill;
        this.TrackLayer.Params.Marker.OutlineStyle = TatukGIS.NDK.TGIS_PenStyle.Solid;
        // A fixed negative width, in the same negative convention as the negated sizes used
        // throughout this file.
        this.TrackLayer.Params.Marker.OutlineWidth = -1;
        // The fill is hard-coded black rather than taken from a color field, so only the outline
        // and labels follow HighlightFill.
        this.TrackLayer.Params.Marker.Color = System.Drawing.Color.Black;
        this.TrackLayer.Params.Marker.Size = this.MaxItems * -1;
        // Duplicates is true here, as in the Point, Polygon and Line layers.
        this.TrackLayer.Params.Labels.Duplicates = true;
        this.TrackLayer.Params.Labels.FontColor = this.HighlightFill;
        this.TrackLayer.Params.Labels.Color = this.HighlightFill;
        this.TrackLayer.Params.Labels.Position = TatukGIS.NDK.TGIS_LabelPositions.UpCenter;
        this.TrackLayer.Params.Labels.Font = new System.Drawing.Font(this.DefaultLayerName, this.ItemSpacingX);
        this.TrackLayer.Params.Labels.Allocator = false;
        this.TrackLayer.Params.Labels.SmartSize = 0;
        this.TrackLayer.CachedPaint = false;
        this.TrackLayer.CS = this.MapViewer.CS;
        this.TrackLayer.PaintShapeLabel += this.ApplyShapeLabel;

        this.TrackLayer.Extent = this.DefaultExtent;
        this.MapViewer.Add(this.TrackLayer);
    }

    /// <summary>
    /// Builds PointLayer: a TriangleUp marker in HoverFill with the size and font values shared
    /// with TrackLayer.
    /// </summary>
    private void CreateMarkerFontLayer() {
        this.PointLayer = new TatukGIS.NDK.TGIS_LayerVector();
        this.PointLayer.Name = StringLookup.bb(-1427177242);
        this.PointLayer.AddField(StringLookup.bb(-1427172883), TatukGIS.NDK.TGIS_FieldType.String, 100, 0);
        this.PointLayer.Params.Marker.Style = TatukGIS.NDK.TGIS_MarkerStyle.TriangleUp;
        this.PointLayer.Params.Marker.Color = this.HoverFill;
        this.PointLayer.Params.Marker.Size = this.MaxItems * -1;
        this.PointLayer.Params.Labels.Duplicates = true;
        this.PointLayer.Params.Labels.FontColor = this.HoverFill;
        this.PointLayer.Params.Labels.Color = this.HoverFill;
        this.PointLayer.Params.Labels.Position = TatukGIS.NDK.TGIS_LabelPositions.UpCenter;
        this.PointLayer.Params.Labels.Font = new System.Drawing.Font(this.DefaultLayerName, this.ItemSpacingX);
        this.PointLayer.Params.Labels.Allocator = false;
        this.PointLayer.Params.Labels.SmartSize = 0;
        this.PointLayer.CachedPaint = false;
        this.PointLayer.CS = this.MapViewer.CS;
        this.PointLayer.PaintShapeLabel += this.ApplyShapeLabel;

        this.PointLayer.Extent = this.DefaultExtent;
        this.MapViewer.Add(this.PointLayer);
    }

    /// <summary>
    /// Builds PolygonLayer: a built-in Circle marker in WarningFill, otherwise matching PointLayer.
    /// </summary>
    private void CreateStyleOneLayer() {
        this.PolygonLayer = new TatukGIS.NDK.TGIS_LayerVector();
        this.PolygonLayer.Name = StringLookup.bb(-1427177326);
        this.PolygonLayer.AddField(StringLookup.bb(-1427172883), TatukGIS.NDK.TGIS_FieldType.String, 100, 0);
        this.PolygonLayer.Params.Marker.Style = TatukGIS.NDK.TGIS_MarkerStyle.Circle;
        this.PolygonLayer.Params.Marker.Color = this.WarningFill;
        this.PolygonLayer.Params.Marker.Size = this.MaxItems * -1;
        this.PolygonLayer.Params.Labels.Duplicates = true;
        this.PolygonLayer.Params.Labels.FontColor = this.WarningFill;
        this.PolygonLayer.Params.Labels.Color = this.WarningFill;
        this.PolygonLayer.Params.Labels.Position = TatukGIS.NDK.TGIS_LabelPositions.UpCenter;
        this.PolygonLayer.Params.Labels.Font = new System.Drawing.Font(this.DefaultLayerName, this.ItemSpacingX);
        this.PolygonLayer.Params.Labels.Allocator = false;
        this.PolygonLayer.Params.Labels.SmartSize = 0;
        this.PolygonLayer.CachedPaint = false;
        this.PolygonLayer.CS = this.MapViewer.CS;
        this.PolygonLayer.PaintShapeLabel += this.ApplyShapeLabel;

        this.PolygonLayer.Extent = this.DefaultExtent;
        this.MapViewer.Add(this.PolygonLayer);
    }

    /// <summary>
    /// Builds LineLayer: a built-in Box marker in ErrorFill, otherwise matching PointLayer.
    /// </summary>
    private void CreateStyleZeroLayer() {
        this.LineLayer = new TatukGIS.NDK.TGIS_LayerVector();
        this.LineLayer.Name = StringLookup.bb(-1427177281);
        this.LineLayer.AddField(StringLookup.bb(-1427172883), TatukGIS.NDK.TGIS_FieldType.String, 100, 0);
        this.LineLayer.Params.Marker.Style = TatukGIS.NDK.TGIS_MarkerStyle.Box;
        this.LineLayer.Params.Marker.Color = this.ErrorFill;
        this.LineLayer.Params.Marker.Size = this.MaxItems * -1;
        this.LineLayer.Params.Labels.Duplicates = true;
        this.LineLayer.Params.Labels.FontColor = this.ErrorFill;
        this.LineLayer.Params.Labels.Color = this.ErrorFill;
        this.LineLayer.Params.Labels.Position = TatukGIS.NDK.TGIS_LabelPositions.UpCenter;
        this.LineLayer.Params.Labels.Font = new System.Drawing.Font(this.DefaultLayerName, this.ItemSpacingX);
        this.LineLayer.Params.Labels.Allocator = false;
        this.LineLayer.Params.Labels.SmartSize = 0;
        this.LineLayer.CachedPaint = false;
        this.LineLayer.CS = this.MapViewer.CS;
        this.LineLayer.PaintShapeLabel += this.ApplyShapeLabel;

        this.LineLayer.Extent = this.DefaultExtent;
        this.MapViewer.Add(this.LineLayer);
    }

    /// <summary>
    /// Builds ParkLayer: a TriangleUp marker in ErrorColor, sized from HoverWidth, with label font
    /// size AlertScaleX.
    /// </summary>
    private void CreateTopLabelLayer() {
        this.ParkLayer = new TatukGIS.NDK.TGIS_LayerVector();
        this.ParkLayer.Name = StringLookup.bb(-1427175651);
        this.ParkLayer.AddField(StringLookup.bb(-1427172883), TatukGIS.NDK.TGIS_FieldType.String, 100, 0);
        this.ParkLayer.Params.Marker.Style = TatukGIS.NDK.TGIS_MarkerStyle.TriangleUp;
        this.ParkLayer.Params.Marker.Color = this.ErrorColor;
        this.ParkLayer.Params.Marker.Size = this.HoverWidth * -1;
        this.ParkLayer.Params.Labels.Duplicates = false;
        this.ParkLayer.Params.Labels.FontColor = this.ErrorColor;
        this.ParkLayer.Params.Labels.Color = this.ErrorColor;
        // The two position flags are OR-ed together, so labels may go to either side of the marker
        // instead of above it as in the other layers.
        this.ParkLayer.Params.Labels.Position = TatukGIS.NDK.TGIS_LabelPositions.MiddleLeft | TatukGIS.NDK.TGIS_LabelPositions.MiddleRight;
        this.ParkLayer.Params.Labels.Font = new System.Drawing.Font(this.DefaultLayerName, this.AlertScaleX);
        this.ParkLayer.Params.Labels.Allocator = false;
        this.ParkLayer.Params.Labels.SmartSize = 0;
        this.ParkLayer.CachedPaint = false;
        this.ParkLayer.CS = this.MapViewer.CS;
        this.ParkLayer.PaintShapeLabel += this.ApplyShapeLabel;

        this.ParkLayer.Extent = this.DefaultExtent;
        this.MapViewer.Add(this.ParkLayer);
    }

    /// <summary>
    /// Builds ZoneLayer, set up like ParkLayer but colored with CautionColor.
    /// </summary>
    private void CreateTopLabelAltLayer() {
        this.ZoneLayer = new TatukGIS.NDK.TGIS_LayerVector();
        this.ZoneLayer.Name = StringLookup.bb(-1427175666);
        this.ZoneLayer.AddField(StringLookup.bb(-1427172883), TatukGIS.NDK.TGIS_FieldType.String, 100, 0);
        this.ZoneLayer.Params.Marker.Style = TatukGIS.NDK.TGIS_MarkerStyle.TriangleUp;
        this.ZoneLayer.Params.Marker.Color = this.CautionColor;
        this.ZoneLayer.Params.Marker.Size = this.HoverWidth * -1;
        this.ZoneLayer.Params.Labels.Duplicates = false;
        this.ZoneLayer.Params.Labels.FontColor = this.CautionColor;
        this.ZoneLayer.Params.Labels.Color = this.CautionColor;
        this.ZoneLayer.Params.Labels.Position = TatukGIS.NDK.TGIS_LabelPositions.MiddleLeft | TatukGIS.NDK.TGIS_LabelPositions.MiddleRight;
        this.ZoneLayer.Params.Labels.Font = new System.Drawing.Font(this.DefaultLayerName, this.AlertScaleX);
        this.ZoneLayer.Params.Labels.Allocator = false;
        this.ZoneLayer.Params.Labels.SmartSize = 0;
        this.ZoneLayer.CachedPaint = false;
        this.ZoneLayer.CS = this.MapViewer.CS;
        this.ZoneLayer.PaintShapeLabel += this.ApplyShapeLabel;

        this.ZoneLayer.Extent = this.DefaultExtent;
        this.MapViewer.Add(this.ZoneLayer);
    }

    /// <summary>
    /// Appends a magenta two-point arc from start to end to the layer MapViewer returns for the
    /// looked-up name, then updates the viewer and shows DetailPanel. If Get returns null,
    /// CreateShape throws a NullReferenceException. If it returns a layer that is not a
    /// TGIS_LayerVector, the cast throws an InvalidCastException.
    /// </summary>
    private void AddLineShape(double startLatitude, double startLongitude, double endLatitude, double endLongitude) {
        // Records whether this call changed AutoRefreshEnabled, so that only that case is undone
        // after the shape is added.
        bool refreshSuspended = false;
        if (!this.AutoRefreshEnabled) {
            refreshSuspended = true;
            // The timer is stopped before the state changes so it cannot run while rotation is
            // temporarily altered. It is started again only in the restore block below.
            this.DebounceTimer.Stop();
            this.AutoRefreshEnabled = true;
            // Rotation is set to 0 at the home position first, and only then redrawn with
            // HeadingDegrees. Keep this order together with the matching restore below.
            this.ApplyRotation(this.HomeLatitude, this.HomeLongitude, 0, true);
            this.RotateAndRedraw(this.HomeLatitude, this.HomeLongitude, this.HeadingDegrees, true, false);
        }

        // The layer is looked up by name on every call. That name is not one assigned by the
        // Create…Layer methods in this file.
        TatukGIS.NDK.TGIS_Shape shape = ((TatukGIS.NDK.TGIS_LayerVector)this.MapViewer.Get(StringLookup.bb(-1427175611))).CreateShape(TatukGIS.NDK.TGIS_ShapeType.Arc);
        shape.Params.Line.Color = System.Drawing.Color.Magenta;
        shape.Params.Line.Width = -2;
        // All part and point additions happen between Lock(Extent) and Unlock below, so keep the
        // pair balanced if more points are added.
        shape.Lock(TatukGIS.NDK.TGIS_Lock.Extent);
        shape.AddPart();
        // ToMapPoint takes longitude first, so the arguments are swapped relative to this method's
        // signature. For example, a start of latitude 51.5 and longitude -0.1 is passed as (-0.1,
        // 51.5).
        shape.AddPoint(this.ToMapPoint(startLongitude, startLatitude));
        shape.AddPoint(this.ToMapPoint(endLongitude, endLatitude));
        shape.Unlock();

        // Puts back the state found on entry: auto refresh off, rotation reapplied with
        // HeadingDegrees, and the debounce timer running.
        if (refreshSuspended) {
            this.AutoRefreshEnabled = false;
            this.ApplyRotation(this.HomeLatitude, this.HomeLongitude, this.HeadingDegrees, true);
            this.DebounceTimer.Start();
        }

        // This runs on every call, so LoadSegmentsFromDatabase triggers one viewer update per
        // segment drawn.
        this.MapViewer.Update();
        this.DetailPanel.Visible = true;
    }

    /// <summary>
    /// Opens a new SQLite connection on each call and selects the rows for segmentKey. It draws one
    /// line per consecutive row pair: rows A, B, C give lines A–B and B–C, while zero or one row
    /// draws nothing. With showResult true, the same query runs a second time to feed UpdateResult
    /// from the first two rows.
    /// </summary>
    private void LoadSegmentsFromDatabase(string segmentKey, bool showResult) {
        // The connection string is three looked-up parts joined around AppDataFolder. The using
        // block closes the connection even if a read or conversion throws.
        using(System.Data.SQLite.SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection(StringLookup.bb(-1427169969) + this.AppDataFolder + StringLookup.bb(-1427169926) + StringLookup.bb(
        -1427169947))) {
            int rowIndex = 0;
            string query;
            string latitudeText = string.Empty;
            string longitudeText = string.Empty;
            double currentLatitude = 0;
            double currentLongitude = 0;
            double previousLatitude = 0;
            double previousLongitude = 0;
            connection.Open();
            query = StringLookup.bb(-1427177012);
            // A null segmentKey becomes an empty string. Each single quote is doubled, for example
            // O'Hare becomes O''Hare, which is the SQL escape for a quote inside a single-quoted
            // literal.
            query = query + StringLookup.bb(-1427171052) + (segmentKey ?? string.Empty).Replace("'", "''") + StringLookup.bb(-1427171014);
            query = query + StringLookup.bb(-1427171022);
            using(System.Data.SQLite.SQLiteCommand segmentCommand = new System.Data.SQLite.SQLiteCommand(query, connection)) {
                using(System.Data.SQLite.SQLiteDataReader segmentReader = segmentCommand.ExecuteReader()) {
                    while (segmentReader.Read()) {
                        latitudeText = segmentReader[StringLookup.bb(-1427176357)].ToString();
                        longitudeText = segmentReader[StringLookup.bb(-1427176374)].ToString();
                        rowIndex = rowIndex + 1;
                        // The first row only seeds the previous coordinates. From the second row
                        // on, a segment is drawn from the previous row to this one.
                        if (rowIndex > 1) {
                            currentLatitude = System.Convert.ToDouble(latitudeText);
                            currentLongitude = System.Convert.ToDouble(longitudeText);
                            this.AddLineShape(previousLatitude, previousLongitude, currentLatitude, currentLongitude);
                        }

                        // Stored after drawing, so the next row's segment starts at this row's
                        // coordinates.
                        previousLatitude = System.Convert.ToDouble(latitudeText);
                        previousLongitude = System.Convert.ToDouble(longitudeText);
                    }
                }
            }

            // A second reader is opened on the same query after the first one is disposed, so the
            // rows are fetched from the database again.
            if (showResult) {
                // Reset so that the counter again marks the first and second rows of the new read.
                rowIndex = 0;
                using(System.Data.SQLite.SQLiteCommand resultCommand = new System.Data.SQLite.SQLiteCommand(query, connection)) {
                    using(System.Data.SQLite.SQLiteDataReader resultReader = resultCommand.ExecuteReader()) {
                        while (resultReader.Read()) {
                            rowIndex = rowIndex + 1;
                            // Only the second row reaches this branch. The break below means
                            // rowIndex never goes past 2 and later rows are never read.
                            if (rowIndex > 1) {
                                // The second row's two coordinate columns and third column go into
                                // MinLatitude, MaxLatitude and SelectedLayerName.
                                this.MinLatitude = System.Convert.ToDouble(resultReader[StringLookup.bb(-1427176357)].ToString());
                                this.MaxLatitude = System.Convert.ToDouble(resultReader[StringLookup.bb(-1427176374)].ToString());
                                this.SelectedLayerName = resultReader[StringLookup.bb(-1427177075)].ToString();
                                if (rowIndex == 2) {
                                    // UpdateResult receives the first row's values
                                    // (SelectedFieldName, MinLongitude, MaxLongitude), then the
                                    // second row's values, then DeltaX. With fewer than two rows
                                    // it is never called.
                                    this.UpdateResult(this.SelectedFieldName, this.SelectedLayerName, this.MinLongitude, this.MaxLongitude, this.MinLatitude, this.MaxLatitude, this.DeltaX);
                                    break;
                                }
                            }

                            // Runs only for the first row, because the second row breaks out
                            // above. Its values come from the same two coordinate columns the
                            // drawing loop reads, plus the third column, and they fill the
                            // first-row half of the UpdateResult arguments.
                            this.MinLongitude = System.Convert.ToDouble(resultReader[StringLookup.bb(-1427176357)].ToString());
                            this.MaxLongitude = System.Convert.ToDouble(resultReader[StringLookup.bb(-1427176374)].ToString());
                            this.SelectedFieldName = resultReader[StringLookup.bb(-1427177075)].ToString();
                        }
                    }
                }
            }
        }
    }
}
