/*
 * Keeps a set of TatukGIS map layers filled from SQLite waypoint tables around a home position,
 * moves and turns a marker shape by heading on each refresh, and reacts to the options dialog and
 * to pointer moves over instrument elements. Each refresh goes through UpdateOverlays to
 * RotateView, which either only moves the marker or, once the marker has drifted far enough from
 * the last recorded centre, calls RotateAndRedraw to re-centre the map and possibly rebuild
 * layers. RebuildLayers deletes and recreates layers around the rounded home position, and the
 * loaders query a window of two degrees each way. While it runs, EnableLogging is true, and
 * RotateMarker and UpdateOverlays do nothing. StartLatitude and StartLongitude hold the rotation
 * point, ZoomLevel2 the bearing applied to the map, and PanOffsetX and PanOffsetY the centre at
 * the last redraw.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using PerpetuumSoft.Instrumentation.Model;
using TatukGIS.NDK;

public sealed partial class MapForm : Form
{
	/// <summary>
	/// Looks up a waypoint on its own connection to the AppDataFolder database, not on the shared
	/// DatabaseConnection. Only the first row read counts: its Lat goes to MinLatitude, its Lon to
	/// MaxLatitude and its id to SelectedLayerName, and later rows only raise i. When no row
	/// matches it returns false and leaves those fields unchanged. A non-zero MinLatitude is what
	/// later makes UpdateOverlays call UpdateResult.
	/// </summary>
	private bool TryLoadPoint(string term, string filter)
	{
			SQLiteDataReader dr;
			int i = 0;
			SQLiteConnection connection;
			bool found = false;
			connection =
			new SQLiteConnection("Data Source=" + AppDataFolder + ";Version=3;Compress=True;PRAGMA synchronous=EXTRA;PRAGMA journal_mode = TRUNCATE;");

			using (connection)
			{
					connection.Open();

					// term is bound as a parameter, while filter is placed between double quotes
					// in the SQL text with each embedded double quote doubled, so a"b becomes
					// "a""b".
					using (SQLiteCommand command = new SQLiteCommand(
							"select id,lat,lon from wpt where @term = \"" + filter.Replace("\"", "\"\"") + "\"", connection))
					{
							command.Parameters.AddWithValue("@term", term);
							using (dr = command.ExecuteReader())
							{
									while (dr.Read())
									{
											i = i + 1;
											if (i == 1)
											{
													MinLatitude = Convert.ToDouble(dr["Lat"].ToString());
													MaxLatitude = Convert.ToDouble(dr["Lon"].ToString());
													SelectedLayerName = dr["id"].ToString();
													found = true;
											}
									}
							}
					}
			}
			return found;
	}

	/// <summary>
	/// Paint handler for shapes: before each shape's label is drawn, the layer-wide label text is
	/// set to that shape's NAME field, so every shape shows its own name. Any exception while
	/// reading the field or drawing is discarded and painting carries on.
	/// </summary>
	private void ApplyShapeLabel(object sender, TGIS_PaintShapeEventArgs e)
	{
			try
			{
					TGIS_Shape s = e.Shape;
					s.Layer.Params.Labels.Value = s.GetField("NAME").ToString();
					s.DrawLabel();
			}
			catch
			{
			}
	}

	/// <summary>
	/// Removes every shape from OverlayLayer and resets the selection state. Zeroing MinLatitude
	/// stops UpdateOverlays from calling UpdateResult, and clearing IsReady and IsLegendVisible
	/// stops the next RebuildLayers from adding the line shape and segments back after it recreates
	/// OverlayLayer.
	/// </summary>
	private void ClearAll()
	{
			MapViewer.Lock();
			TGIS_Shape shape = OverlayLayer.FindFirst();
			// The walk ends when FindNext returns null.
			while (shape != null)
			{
					shape.MakeEditable();
					shape.Delete();
					shape = OverlayLayer.FindNext();
			}
			MapViewer.Unlock();
			MinLatitude = 0;
			MaxLatitude = 0;
			SelectedFieldName = string.Empty;
			SelectedLayerName = string.Empty;
			IsReady = false;
			IsLegendVisible = false;
			SelectionKey = string.Empty;
			FilterKey = string.Empty;
			DetailPanel.Visible = false;
			ConfigPanel.Visible = false;
	}

	/// <summary>
	/// Empties TrackLayer, one of the four layers RebuildLayers creates as a set under ShowCompass;
	/// UpdateOverlays calls this once while DefaultSettings.EnableFirst is false. The finally
	/// unlocks the viewer even if a delete throws.
	/// </summary>
	private void ClearFirstOverlay()
	{
			try
			{
					MapViewer.Lock();
					TGIS_Shape shape = TrackLayer.FindFirst();
					while (shape != null)
					{
							shape.MakeEditable();
							shape.Delete();
							shape = TrackLayer.FindNext();
					}
			}
			finally
			{
					MapViewer.Unlock();
			}
	}
	/// <summary>
	/// Same as ClearFirstOverlay but for PointLayer, called while DefaultSettings.EnableSecond is
	/// false.
	/// </summary>
	private void ClearSecondOverlay()
	{
			try
			{
					MapViewer.Lock();
					TGIS_Shape shape = PointLayer.FindFirst();
					while (shape != null)
					{
							shape.MakeEditable();
							shape.Delete();
							shape = PointLayer.FindNext();
					}
			}
			finally
			{
					MapViewer.Unlock();
			}
	}
	/// <summary>
	/// Same as ClearFirstOverlay but for PolygonLayer, called while DefaultSettings.EnableThird is
	/// false.
	/// </summary>
	private void ClearThirdOverlay()
	{
			try
			{
					MapViewer.Lock();
					TGIS_Shape shape = PolygonLayer.FindFirst();
					while (shape != null)
					{
							shape.MakeEditable();
							shape.Delete();
							shape = PolygonLayer.FindNext();
					}
			}
			finally
			{
					MapViewer.Unlock();
			}
	}
	/// <summary>
	/// Same as ClearFirstOverlay but for LineLayer, called while DefaultSettings.EnableFourth is
	/// false.
	/// </summary>
	private void ClearFourthOverlay()
	{
			try
			{
					MapViewer.Lock();
					TGIS_Shape shape = LineLayer.FindFirst();
					while (shape != null)
					{
							shape.MakeEditable();
							shape.Delete();
							shape = LineLayer.FindNext();
					}
			}
			finally
			{
					MapViewer.Unlock();
			}
	}

	/// <summary>
	/// Rebuilds the map layers around HomeLatitude and HomeLongitude rounded to whole degrees, and
	/// returns true only when it did. Without force, it rebuilds only when the home position comes
	/// within one degree of an edge of the window stored at the last rebuild. Each optional layer
	/// is first deleted by name and its field set to null, then recreated and filled when its
	/// display flag is on; a separate flag sets whether the new layer is Active, so a layer can
	/// exist while hidden.
	/// </summary>
	private bool RebuildLayers(bool force)
	{
			bool rebuilt = false;
			if (force != true)
			{
					// LeftLongitude sits above RightLongitude (home plus and minus two), so the
					// longitude tests mirror the latitude ones. Example: a rebuild at home
					// latitude 45.3 rounds to 45, giving Upper 47 and Lower 43; home at 45.9 keeps
					// 46.9 < 47 and 44.9 > 43, but home at 46.1 gives 47.1 >= 47 and forces a
					// rebuild.
					if (HomeLatitude + 1d >= UpperLatitude || HomeLatitude - 1d <= LowerLatitude || HomeLongitude + 1d >= LeftLongitude || HomeLongitude - 1d <= RightLongitude)
					{
							force = true;
					}
			}
			if (force == true)
			{
					// Stays true until the end of the rebuild; RotateMarker and UpdateOverlays
					// check it and skip their work meanwhile.
					EnableLogging = true;
					// Math.Round rounds halves to even, so 44.5 gives 44 and the window runs from
					// 42 to 46.
					UpperLatitude = Math.Round(HomeLatitude) + 2;
					LowerLatitude = Math.Round(HomeLatitude) - 2;
					LeftLongitude = Math.Round(HomeLongitude) + 2;
					RightLongitude = Math.Round(HomeLongitude) - 2;
					// LabelLayer and OverlayLayer are deleted on every rebuild, whatever the
					// flags.
					if (LabelLayer != null)
					{
							MapViewer.Delete("Arrow_D");
							LabelLayer = null;
					}
					if (OverlayLayer != null)
					{
							MapViewer.Delete("User_shape");
							OverlayLayer = null;
					}
					if (ShowFooter == true)
					{
							if (RiverLayer != null)
							{
									MapViewer.Delete("Line_in_front");
									RiverLayer = null;
							}
							CreateTwoFieldMarkerLayer();
							LoadRiverPoints(Math.Round(HomeLatitude), Math.Round(HomeLongitude));
							RiverLayer.Active = ShowGrid2;
							// The comparison is exact and case-sensitive; with any other EmptyText
							// an existing RoadLayer is neither deleted nor rebuilt while
							// ShowFooter is on.
							if (EmptyText == "Only_1st_RA")
							{
									if (RoadLayer != null)
									{
											MapViewer.Delete("Line_in_front_2nd");
											RoadLayer = null;
									}
									CreateSymbolLabelLayer();
									LoadRoadPoints(Math.Round(HomeLatitude), Math.Round(HomeLongitude));
									RoadLayer.Active = ShowGrid2;
							}
					}
					else
					{
							if (RiverLayer != null)
							{
									MapViewer.Delete("Line_in_front");
									RiverLayer = null;
							}
							if (RoadLayer != null)
							{
									MapViewer.Delete("Line_in_front_2nd");
									RoadLayer = null;
							}
					}
					if (ShowNorthArrow == true)
					{
							if (RailLayer != null)
							{
									MapViewer.Delete("Line_in_front_azi");
									RailLayer = null;
							}
							CreateStyledMarkerLayer();
							LoadRailPoints(Math.Round(HomeLatitude), Math.Round(HomeLongitude));
							RailLayer.Active = ShowAxes;
							// The same rule holds here: unless PlaceholderText is exactly
							// "Only_1st_RA", CityLayer and CountyLayer are kept as they are while
							// ShowNorthArrow is on.
							if (PlaceholderText == "Only_1st_RA")
							{
									if (CityLayer != null)
									{
											MapViewer.Delete("Line_in_front_2nd_azi");
											CityLayer = null;
									}
									if (CountyLayer != null)
									{
											MapViewer.Delete("Line_in_front_3rd_azi");
											CountyLayer = null;
									}
									CreateSymbolTwoFieldLayer();
									LoadCityPoints(Math.Round(HomeLatitude), Math.Round(HomeLongitude));
									CityLayer.Active = ShowAxes;
									CreateSymbolSecondLayer();
									LoadCountyPoints(Math.Round(HomeLatitude), Math.Round(HomeLongitude));
									CountyLayer.Active = ShowAxes;
							}
					}
					else
					{
							if (RailLayer != null)
							{
									MapViewer.Delete("Line_in_front_azi");
									RailLayer = null;
							}
							if (CityLayer != null)
							{
									MapViewer.Delete("Line_in_front_2nd_azi");
									CityLayer = null;
							}
							if (CountyLayer != null)
							{
									MapViewer.Delete("Line_in_front_3rd_azi");
									CountyLayer = null;
							}
					}
					// ContourLayer is rebuilt when ShowLegend is on, but its Active state follows
					// IsZoomed.
					if (ShowLegend == true)
					{
							if (ContourLayer != null)
							{
									MapViewer.Delete("Arrow_C");
									ContourLayer = null;
							}
							CreateLabelOnlyLayer();
							LoadContourPoints(Math.Round(HomeLatitude), Math.Round(HomeLongitude));
							ContourLayer.Active = IsZoomed;
					}
					else
					{
							if (ContourLayer != null)
							{
									MapViewer.Delete("Arrow_C");
									ContourLayer = null;
							}
					}
					// Two groups, Start and Stop, are rebuilt alike: a line layer whose Active
					// follows IsRecording or IsPaused and, only when IsDragging, a second point
					// layer. ParkLayer and ZoneLayer are deleted before the IsDragging test, so
					// with IsDragging off they are gone after the rebuild.
					if (ShowCoordinates == true)
					{
							if (CountryLayer != null)
							{
									MapViewer.Delete("Start_Text");
									CountryLayer = null;
							}
							if (ParkLayer != null)
							{
									MapViewer.Delete("Start_Text_1");
									ParkLayer = null;
							}
							AddLabeledLineLayer();
							this.LoadLineFeatures("Start", Math.Round(HomeLatitude), Math.Round(HomeLongitude));
							CountryLayer.Active = IsRecording;
							if (IsDragging == true)
							{
									CreateTopLabelLayer();
									this.LoadPointFeatures("Start", Math.Round(HomeLatitude), Math.Round(HomeLongitude));
									ParkLayer.Active = IsRecording;
							}

							if (LakeLayer != null)
							{
									MapViewer.Delete("Stop_Text");
									LakeLayer = null;
							}
							if (ZoneLayer != null)
							{
									MapViewer.Delete("Stop_Text_1");
									ZoneLayer = null;
							}
							AddLabeledMarkerLayer();
							this.LoadLineFeatures("Stop", Math.Round(HomeLatitude), Math.Round(HomeLongitude));
							LakeLayer.Active = IsPaused;
							if (IsDragging == true)
							{
									CreateTopLabelAltLayer();
									this.LoadPointFeatures("Stop", Math.Round(HomeLatitude), Math.Round(HomeLongitude));
									ZoneLayer.Active = IsPaused;
							}
					}
					else
					{
							if (CountryLayer != null)
							{
									MapViewer.Delete("Start_Text");
									CountryLayer = null;
							}
							if (LakeLayer != null)
							{
									MapViewer.Delete("Stop_Text");
									LakeLayer = null;
							}
							if (ParkLayer != null)
							{
									MapViewer.Delete("Start_Text_1");
									ParkLayer = null;
							}
							if (ZoneLayer != null)
							{
									MapViewer.Delete("Stop_Text_1");
									ZoneLayer = null;
							}
					}
					// StateLayer, WaterwayLayer and AirportLayer all need ShowGrid, the last two
					// also IsBusy or IsLoaded, and all three take ShowCompassRose as their Active
					// state.
					if (ShowGrid == true)
					{
							if (StateLayer != null)
							{
									MapViewer.Delete("Arrow_Runway");
									StateLayer = null;
							}
							AddLabelLayer();
							LoadPointShapes(Math.Round(HomeLatitude), Math.Round(HomeLongitude));
							StateLayer.Active = ShowCompassRose;
					}
					else
					{
							if (StateLayer != null)
							{
									MapViewer.Delete("Arrow_Runway");
									StateLayer = null;
							}
					}
					if (IsBusy == true && ShowGrid == true)
					{
							if (WaterwayLayer != null)
							{
									MapViewer.Delete("Arrow_Runway_Text");
									WaterwayLayer = null;
							}
							CreateLineOrSymbolLayer();
							this.LoadLayerShapes(Math.Round(HomeLatitude), Math.Round(HomeLongitude));
							WaterwayLayer.Active = ShowCompassRose;
					}
					else
					{
							if (WaterwayLayer != null)
							{
									MapViewer.Delete("Arrow_Runway_Text");
									WaterwayLayer = null;
							}
					}
					if (IsLoaded == true && ShowGrid == true)
					{
							if (AirportLayer != null)
							{
									MapViewer.Delete("Arrow_Runway_Text_1");
									AirportLayer = null;
							}
							CreateSymbolPointLayer();
							LoadBoundaryShapes(Math.Round(HomeLatitude), Math.Round(HomeLongitude));
							AirportLayer.Active = ShowCompassRose;
					}
					else
					{
							if (AirportLayer != null)
							{
									MapViewer.Delete("Arrow_Runway_Text_1");
									AirportLayer = null;
							}
					}
					// These four layers are always deleted together and recreated together,
					// because UpdateTrafficMarkers fills them as one set. Their Active state all
					// follows IsAnimating.
					if (ShowCompass == true)
					{
							if (TrackLayer != null)
							{
									MapViewer.Delete("Line_in_front_PPIA");
									TrackLayer = null;
							}
							if (PointLayer != null)
							{
									MapViewer.Delete("Line_in_front_PPID");
									PointLayer = null;
							}
							if (PolygonLayer != null)
							{
									MapViewer.Delete("PP_Map_Shape_1");
									PolygonLayer = null;
							}
							if (LineLayer != null)
							{
									MapViewer.Delete("PP_Map_Shape_2");
									LineLayer = null;
							}
							CreateOutlinedBlackLayer();
							CreateMarkerFontLayer();
							CreateStyleZeroLayer();
							CreateStyleOneLayer();
							UpdateTrafficMarkers(Math.Round(HomeLatitude), Math.Round(HomeLongitude));
							TrackLayer.Active = IsAnimating;
							PointLayer.Active = IsAnimating;
							PolygonLayer.Active = IsAnimating;
							LineLayer.Active = IsAnimating;
					}
					else
					{
							if (TrackLayer != null)
							{
									MapViewer.Delete("Line_in_front_PPIA");
									TrackLayer = null;
							}
							if (PointLayer != null)
							{
									MapViewer.Delete("Line_in_front_PPID");
									PointLayer = null;
							}
							if (PolygonLayer != null)
							{
									MapViewer.Delete("PP_Map_Shape_1");
									PolygonLayer = null;
							}
							if (LineLayer != null)
							{
									MapViewer.Delete("PP_Map_Shape_2");
									LineLayer = null;
							}
					}
					// OverlayLayer was deleted above, so it is recreated here and refilled from
					// the state ClearAll resets: the line shape when IsReady, and the segments for
					// SelectionKey when IsLegendVisible.
					AddOverlayLayer();
					if (IsReady == true)
					{
							this.AddLineShape(MinLongitude, MaxLongitude, MinLatitude, MaxLatitude);
					}
					if (IsLegendVisible == true)
					{
							this.LoadSegmentsFromDatabase(SelectionKey, false);
					}
					AddMarkerLayer();
					FinalizeLayers();
					// Cleared only after FinalizeLayers has redrawn the viewer, which lets
					// RotateMarker and UpdateOverlays work again.
					EnableLogging = false;
					rebuilt = true;
			}
			return rebuilt;
	}

	/// <summary>
	/// Redraws the viewer once, after RebuildLayers has replaced its layers.
	/// </summary>
	private void FinalizeLayers()
	{
			MapViewer.Update();
	}

	/// <summary>
	/// Sets the grid step for a zoom step from 0 to 9, halving it each step as 0.8 / 2^scale, so 3
	/// gives 0.1 and 9 gives 0.0015625. Any other scale leaves GridStep unchanged but still stores
	/// scale in DecimalPlaces and re-applies the old step.
	/// </summary>
	private void SetZoomLevel(int scale)
	{
			if (scale == 0)
			{
					GridStep = 0.8;
			}
			else if (scale == 1)
			{
					GridStep = 0.4;
			}
			else if (scale == 2)
			{
					GridStep = 0.2;
			}
			else if (scale == 3)
			{
					GridStep = 0.1;
			}
			else if (scale == 4)
			{
					GridStep = 0.05;
			}
			else if (scale == 5)
			{
					GridStep = 0.025;
			}
			else if (scale == 6)
			{
					GridStep = 0.0125;
			}
			else if (scale == 7)
			{
					GridStep = 0.00625;
			}
			else if (scale == 8)
			{
					GridStep = 0.003125;

			}
			else if (scale == 9)
			{
					GridStep = 0.0015625;
			}
			DecimalPlaces = scale;
			SetMapScale(GridStep);
			ShowZoomStep(DecimalPlaces + 1);
			// The extent is read after SetMapScale and ShowZoomStep have applied the new step; its
			// X bounds go into CursorLatitude and CursorLongitude and its Y bounds into
			// LastLatitude and LastLongitude.
			CursorLatitude = MapViewer.VisibleExtent.XMin;
			CursorLongitude = MapViewer.VisibleExtent.XMax;
			LastLatitude = MapViewer.VisibleExtent.YMin;
			LastLongitude = MapViewer.VisibleExtent.YMax;
			// TrackStartY becomes a tenth of the view's width and TrackStartX a tenth of its
			// height, in map units; these are the thresholds IsOutsideViewport uses. For example,
			// a view 20000 units wide and 15000 high gives 2000 and 1500.
			TrackStartY = (CursorLongitude - CursorLatitude) * 0.1;
			TrackStartX = (LastLongitude - LastLatitude) * 0.1;
	}

	/// <summary>
	/// Zooms about the current centre: the view reaches scale degrees of longitude, in map units,
	/// from the centre to each edge, the same distance up and down.
	/// </summary>
	private void SetMapScale(double scale)
	{
			TGIS_Point center = MapViewer.Center;
			double half = ToMapPoint(scale, 0).X;
			MapViewer.VisibleExtent = new TGIS_Extent(center.X - half, center.Y - half, center.X + half, center.Y + half);
	}

	/// <summary>
	/// Shows the map at the zoom step just set (1 to 10) by redrawing the viewer.
	/// </summary>
	private void ShowZoomStep(int step)
	{
			MapViewer.Update();
	}

	/// <summary>
	/// Returns true when the position is at least a tenth of the view's height away vertically, or
	/// a tenth of its width horizontally, from the centre RotateAndRedraw last recorded. The
	/// thresholds come from SetZoomLevel.
	/// </summary>
	private bool IsOutsideViewport(double lon, double lat)
	{
			double latdif = 0.0;
			double londif = 0.0;

			// Callers pass latitude in lon and longitude in lat (UpdateOverlays passes
			// HomeLatitude first), so ToMapPoint(lat, lon) receives longitude first, as it
			// expects.
			TGIS_Point Point = ToMapPoint(lat, lon);

			// PanOffsetX holds the recorded centre's Y and PanOffsetY its X, so latdif is the
			// vertical and londif the horizontal absolute distance.
			if (Point.Y > PanOffsetX)
			{
					latdif = Point.Y - PanOffsetX;
			}
			else
			{
					latdif = PanOffsetX - Point.Y;
			}

			if (Point.X > PanOffsetY)
			{
					londif = Point.X - PanOffsetY;
			}
			else
			{
					londif = PanOffsetY - Point.X;
			}

			// Example: with TrackStartX 1500 and the marker 1600 units above the recorded centre,
			// this returns true even when londif is 0; a distance equal to the threshold also
			// counts as outside.
			if (latdif >= TrackStartX || londif >= TrackStartY)
			{
					return true;
			}
			else
			{
					return false;
			}
	}

	/// <summary>
	/// With AutoRefreshEnabled, the map rotation is left as it is and brng only turns the marker
	/// symbol, and the map is re-centred once IsOutsideViewport reports the marker outside.
	/// Otherwise ApplyRotation turns the map by the heading as well.
	/// </summary>
	private void RotateView(double lon, double lat, double brng)
	{
			if (AutoRefreshEnabled == true)
			{
					if (this.IsOutsideViewport(lon, lat) == true)
					{
							this.RotateAndRedraw(lon, lat, brng, true, false);
					}
					else
					{
							this.RotateMarker(lon, lat, brng, true);
					}
			}
			else
			{
					this.ApplyRotation(lon, lat, brng, false);
			}
	}

	/// <summary>
	/// Turns the map so brng points up, about the stored marker position, and places the marker.
	/// ZoomLevel2 holds the bearing the map was last turned to. The difference is taken without
	/// wrapping at 360, so moving from 359 to 1 counts as 358 and takes the full path.
	/// </summary>
	private void ApplyRotation(double lon, double lat, double brng, bool rotateonly)
	{
			double bearingdif = 0.0;
			double bearing = 0.0;

			MapViewer.Lock();

			//is the heading change more than 5
			double mydif = ZoomLevel2 - brng;
			if (mydif < 0)
			{
					mydif = mydif * -1;
			}
			// Full path: the map is turned back to 0, the marker is placed pointing north, then
			// the map is turned by minus brng in radians and ZoomLevel2 becomes brng. A change of
			// exactly 5 takes the small path.
			if (mydif > 5 || rotateonly)
			{
					//rotate to 0 and then apply change
					this.RotateMapAround(0, StartLatitude, StartLongitude);

					if (this.IsOutsideViewport(lon, lat) == true)
					{
							this.RotateAndRedraw(lon, lat, 0.0, true, false);//rotate aircraft symbol and map to true north
					}
					else
					{
							this.RotateMarker(lon, lat, 0.0, true);//rotate aircraft symbol to true north
					}

					this.RotateMapAround(brng * -1 * (Math.PI / 180), StartLatitude, StartLongitude);

					ZoomLevel2 = brng;
			}
			else
			{
					// Small path: the map keeps ZoomLevel2 and only the marker symbol turns by the
					// difference, brought into (0, 360]. Example: ZoomLevel2 100 and brng 97 give
					// -3, so the marker turns 357; brng 103 gives 3. ZoomLevel2 is not updated
					// here, so drift builds up until it passes 5 and the full path runs.
					bearingdif = 0.0 + (brng - ZoomLevel2);
					if (bearingdif >= 360)
					{
							bearing = bearingdif - 360;
					}
					else if (bearingdif <= 0)
					{
							bearing = 360 + bearingdif;
					}
					else
					{
							bearing = bearingdif;
					}

					// The rotation is set to 0 before the marker is moved, then set back to the
					// stored bearing about StartLatitude and StartLongitude, which RotateMarker or
					// RotateAndRedraw may just have changed.
					this.RotateMapAround(0, StartLatitude, StartLongitude);
					if (this.IsOutsideViewport(lon, lat) == true)
					{
							this.RotateAndRedraw(lon, lat, bearing, true, false);
					}
					else
					{
							this.RotateMarker(lon, lat, bearing, true);
					}

					this.RotateMapAround(ZoomLevel2 * -1 * (Math.PI / 180), StartLatitude, StartLongitude);
			}

			MapViewer.Unlock();

	}

	/// <summary>
	/// Re-centres the map on the position, rebuilding layers first if needed, then moves the
	/// marker. With map true, the current centre, taken before re-centring, is stored in PanOffsetY
	/// (X) and PanOffsetX (Y) as the reference IsOutsideViewport measures from.
	/// </summary>
	private void RotateAndRedraw(double lon, double lat, double brng, bool map, bool reset)
	{
			if (map == true)
			{
					PanOffsetY = MapViewer.Center.X;
					PanOffsetX = MapViewer.Center.Y;
			}

			// With reset false, RebuildLayers only rebuilds when the home position nears the edge
			// of its two-degree window.
			RebuildLayers(reset);

			CenterMapOn(lon, lat);

			// map false keeps RotateMarker from overwriting StartLongitude and StartLatitude from
			// the shape; they are set from the arguments just below instead.
			this.RotateMarker(lon, lat, brng, false);

			StartLongitude = lat;
			StartLatitude = lon;
			// DoEvents runs pending window messages, such as paints and timer ticks, before
			// returning, so handlers like OnRefreshTick can run inside this call.
			System.Windows.Forms.Application.DoEvents();
	}

	/// <summary>
	/// Moves SelectedShape to the position and turns its symbol to brng converted to radians (90
	/// gives about 1.5708). With map true, the shape's first point before the move is stored in
	/// StartLongitude (X) and StartLatitude (Y), so ApplyRotation turns the map about the marker's
	/// previous position. Nothing happens while RebuildLayers runs.
	/// </summary>
	private void RotateMarker(double lon, double lat, double brng, bool map)
	{
			if (EnableLogging != true)
			{
					double Value = brng * (Math.PI / 180);
					if (map == true)
					{
							StartLongitude = SelectedShape.GetPoint(0, 0).X;
							StartLatitude = SelectedShape.GetPoint(0, 0).Y;
					}
					SelectedShape.SetPosition(ToMapPoint(lat, lon), null, 0);
					SelectedShape.Params.Marker.SymbolRotate = Value;
			}
	}

	/// <summary>
	/// Converts a WGS 84 position to the viewer's map units (EPSG 3785). x comes first, so
	/// longitude is passed before latitude.
	/// </summary>
	private TGIS_Point ToMapPoint(double lon, double lat)
	{
			return MapViewer.CS.FromCS(GeographicCoordinateSystem, new TGIS_Point(lon, lat));
	}

	/// <summary>
	/// Pans the map so the position is in the middle of the view. The arguments come swapped, as
	/// RotateAndRedraw passes them, so they go to ToMapPoint as (lat, lon), the same as in
	/// RotateMarker.
	/// </summary>
	private void CenterMapOn(double lon, double lat)
	{
			MapViewer.Center = ToMapPoint(lat, lon);
	}

	/// <summary>
	/// Sets the map rotation to angle (radians) about the point (x, y) in map units, the marker
	/// position RotateMarker keeps in StartLongitude and StartLatitude.
	/// </summary>
	private void RotateMapAround(double angle, double y, double x)
	{
			MapViewer.RotationPoint = new TGIS_Point(x, y);
			MapViewer.RotationAngle = angle;
	}

	private void OnRefreshTick(object sender, System.EventArgs e)
	{
			UpdateOverlays();
	}

	/// <summary>
	/// Runs on each refresh tick, only when no rebuild is running and both EnableZoom and EnablePan
	/// are on. Positions the marker from HomeLatitude, HomeLongitude and HeadingDegrees, refreshes
	/// the result for a selected point, and keeps the four traffic layers current.
	/// </summary>
	private void UpdateOverlays()
	{
			if (EnableLogging != true)
			{
					if (EnableZoom == true)
					{
							if (EnablePan == true)
							{
									this.RotateView(HomeLatitude, HomeLongitude, HeadingDegrees);
									// MinLatitude is non-zero only after TryLoadPoint found a
									// point and until ClearAll; a point at latitude exactly 0 is
									// treated as none.
									if (MinLatitude != 0)
									{
											this.UpdateResult(SelectedFieldName, SelectedLayerName, HomeLatitude, HomeLongitude, MinLatitude, MaxLatitude, DeltaX);
									}
									if (ShowCompass == true)
									{
											// While animating, the traffic markers are refilled
											// each tick. Otherwise each of the four layers is
											// emptied once: its DefaultSettings flag is set true
											// after clearing, so later ticks skip it, and the
											// viewer is redrawn only when at least one was
											// cleared.
											if (IsAnimating == true)
											{
													UpdateTrafficMarkers(HomeLatitude, HomeLongitude);
											}
											else
											{
													bool changed = false;
													if (DefaultSettings.EnableFirst != true)
													{
															ClearFirstOverlay();
															DefaultSettings.EnableFirst = true;
															changed = true;
													}

													if (DefaultSettings.EnableSecond != true)
													{
															ClearSecondOverlay();
															DefaultSettings.EnableSecond = true;
															changed = true;
													}

													if (DefaultSettings.EnableThird != true)
													{
															ClearThirdOverlay();
															DefaultSettings.EnableThird = true;
															changed = true;
													}

													if (DefaultSettings.EnableFourth != true)
													{
															ClearFourthOverlay();
															DefaultSettings.EnableFourth = true;
															changed = true;
													}

													if (changed == true)
													{
															MapViewer.Update();
													}
													// AlertLabel is hidden on every tick that is not
													// animating, whether or not anything was cleared.
													AlertLabel.Visible = false;
											}

									}
							}
					}
			}
	}

	/// <summary>
	/// Stops the refresh timer while the modal settings dialog is open and the layers are rebuilt.
	/// ApplyRotation with rotateonly true forces its full path with bearing 0, so the map rotation
	/// returns to 0 and ZoomLevel2 becomes 0, and RotateAndRedraw then places the marker at
	/// HeadingDegrees. Setting AutoRefreshEnabled means later refreshes turn only the marker.
	/// </summary>
	private void OnOptionsClick(object sender, System.EventArgs e)
	{
			DebounceTimer.Stop();
			AutoRefreshEnabled = true;
			this.ApplyRotation(HomeLatitude, HomeLongitude, 0, true);
			this.RotateAndRedraw(HomeLatitude, HomeLongitude, HeadingDegrees, true, false);
			AltitudeLabel2.Text = "";
			SettingsForm2 dialog = new SettingsForm2();
			dialog.ShowDialog();
			dialog.Dispose();
			// ApplyOptions re-enables DebounceTimer before the rebuild below when the interval
			// changed; the Start at the end covers the case where it did not.
			ApplyOptions();
			LoadDisplayOptions();
			// Forcing the rebuild applies changed display flags even when the home position has
			// not moved.
			RebuildLayers(true);
			ToggleMapLayers(false);
			ToggleMapLayers(true);

			SetViewState("");

			DebounceTimer.Start();
	}

	/// <summary>
	/// Reloads settings and window state, then changes the timer interval only when PollIntervalMs
	/// differs, switching the timer off around the change and leaving it enabled afterwards.
	/// </summary>
	private void ApplyOptions()
	{
			LoadSettings();
			InstrumentGroup.Visible = IsGroupVisible;
			LoadWindowState();
			if (PollIntervalMs != DebounceTimer.Interval)
			{
					DebounceTimer.Enabled = false;
					DebounceTimer.Interval = PollIntervalMs;
					DebounceTimer.Enabled = true;
			}
	}

	private void OnElementMouseMove(object sender, MouseEventArgs e)
	{
			// Over the named instrument buttons the cursor becomes a hand and the context menu is
			// removed, so a right click doesn't open the map menu there. Names are compared
			// exactly and are case-sensitive. With no element under the pointer the default applies.
			Element myElement = ChartWidget.GetElementAt(e.X, e.Y);
			if (myElement != null && (String.Compare(myElement.Name, "One_000_ft_Button") == 0 || String.Compare(myElement.Name, "GotoMap_Button") == 0 || String.Compare(myElement.Name, "Settings_Button") == 0 || String.Compare(myElement.Name, "SoftKey_1") == 0 || String.Compare(myElement.Name, "SoftKey_2") == 0 || String.Compare(myElement.Name, "Meter_1") == 0 || String.Compare(myElement.Name, "Meter_2") == 0 || String.Compare(myElement.Name, "Meter_3") == 0 || String.Compare(myElement.Name, "Meter_4") == 0 || String.Compare(myElement.Name, "Meter_5") == 0 || String.Compare(myElement.Name, "Meter_6") == 0 || String.Compare(myElement.Name, "Meter_7") == 0 || String.Compare(myElement.Name, "Meter_8") == 0 || String.Compare(myElement.Name, "Meter_9") == 0 || String.Compare(myElement.Name, "Meter_10") == 0 || String.Compare(myElement.Name, "Meter_11") == 0 || String.Compare(myElement.Name, "Meter_12") == 0 || String.Compare(myElement.Name, "Meter_13") == 0 || String.Compare(myElement.Name, "Meter_14") == 0 || String.Compare(myElement.Name, "Meter_15") == 0 || String.Compare(myElement.Name, "Meter_16") == 0 || String.Compare(myElement.Name, "Meter_17") == 0 || String.Compare(myElement.Name, "Meter_18") == 0 || String.Compare(myElement.Name, "Meter_19") == 0 || String.Compare(myElement.Name, "Meter_20") == 0 || String.Compare(myElement.Name, "Meter_21") == 0))
			{
					Cursor = Cursors.Hand;
					ChartWidget.ContextMenuStrip = null;
					MapViewer.ContextMenuStrip = null;
			}
			else
			{
					// Both widgets get MapContextMenu back on the first move away from those
					// elements.
					Cursor = Cursors.Default;
					ChartWidget.ContextMenuStrip = MapContextMenu;
					MapViewer.ContextMenuStrip = MapContextMenu;
			}

	}

	/// <summary>
	/// Fills StateLayer with polygons from valid, non-FIX waypoints that have a LocHndID. Rows come
	/// ordered by SeqNo, and consecutive rows with the same SeqNo form one shape: the first starts
	/// a locked polygon with one point, and each further row adds a point, sets NAME from LocHndID
	/// and unlocks it. Rows whose SeqNo isn't an integer are skipped, and an error on one row is
	/// shown in a message box while the loop goes on.
	/// </summary>
	private void LoadPointShapes(double lat, double lon)
	{
			SQLiteDataReader dr;
			bool addShape = true;
			TGIS_Shape s = null;
			double lat2;
			double lon2;
			string lastFIXName = string.Empty;
			addShape = true;
			// Runs on the shared DatabaseConnection, which has to be open already; the bounds are
			// exclusive, so a waypoint exactly two degrees away is left out.
			using (SQLiteCommand command = new SQLiteCommand("select * from wpt where Valid = 'Yes'" + " and FreqClass <> 'FIX'" + " and LocHndID <> '' and " + "Lat > @minLat and Lat < @maxLat and Lon > @minLon and Lon < @maxLon" + " order by SeqNo", DatabaseConnection))
			{
					command.Parameters.AddWithValue("@minLat", lat - 2);
					command.Parameters.AddWithValue("@maxLat", lat + 2);
					command.Parameters.AddWithValue("@minLon", lon - 2);
					command.Parameters.AddWithValue("@maxLon", lon + 2);
					using (dr = command.ExecuteReader())
					{
							while (dr.Read())
							{
									try
									{
											int num;
											if (int.TryParse(dr["SeqNo"].ToString(), out num))
											{
													// Example: SeqNo 7, 7, 9 gives a two-point polygon
													// named from the second row, then a polygon for 9
													// holding one point and no NAME unless another 9 row
													// follows.
													if (lastFIXName == dr["SeqNo"].ToString())
													{
															addShape = false;
													}
													else
													{
															addShape = true;
													}

													if (addShape == true)
													{
															lastFIXName = dr["SeqNo"].ToString();
															s = StateLayer.CreateShape(TGIS_ShapeType.Polygon);
															s.Lock(TGIS_Lock.Extent);
															lon2 = double.Parse(dr["Lon"].ToString());
															lat2 = double.Parse(dr["Lat"].ToString());
															s.AddPart();
															s.AddPoint(this.ToMapPoint(lon2, lat2));
													}
													else
													{
															lon2 = double.Parse(dr["Lon"].ToString());
															lat2 = double.Parse(dr["Lat"].ToString());
															s.AddPoint(this.ToMapPoint(lon2, lat2));
															// Format with F0 has no effect on a string argument,
															// so NAME is the LocHndID text unchanged.
															s.SetField("NAME", string.Format("{0:F0}", dr["LocHndID"].ToString()));
															s.Unlock();
													}
											}

									}
									catch (System.Exception ex)
									{
											System.Windows.Forms.MessageBox.Show(ex.Message);
									}
							}
					}
			}
	}

	/// <summary>
	/// Fills WaterwayLayer from waypoints with a non-empty RAType inside the two-degree window,
	/// ordered by SeqNo, in a form chosen by FormatText. With "TUNNEL", consecutive rows with the
	/// same SeqNo form one polygon, as in LoadPointShapes. With "Only_1st_RA", each new SeqNo
	/// becomes a one-point multipoint named from LocHndID, and further rows with the same SeqNo are
	/// ignored. Only these two values add points to the shapes made.
	/// </summary>
	private void LoadLayerShapes(double lat, double lon)
	{
			SQLiteDataReader dr;
			TGIS_Shape s = null;
			double lat2;
			double lon2;
			bool addShape = true;
			string lastName = string.Empty;
			string name = string.Empty;
			string name2 = string.Empty;
			addShape = true;
			// The concatenation builds RAType <> '' in the SQL.
			using (SQLiteCommand command = new SQLiteCommand("select VORILS,Valid,Lat,Lon,AltAGLFT,RAType,NAME,LocHndID,SeqNo from wpt where RAType <> '" + "" + "' and " + "Lat > @minLat and Lat < @maxLat and Lon > @minLon and Lon < @maxLon" + " order by SeqNo", DatabaseConnection))
			{
					command.Parameters.AddWithValue("@minLat", lat - 2);
					command.Parameters.AddWithValue("@maxLat", lat + 2);
					command.Parameters.AddWithValue("@minLon", lon - 2);
					command.Parameters.AddWithValue("@maxLon", lon + 2);
					using (dr = command.ExecuteReader())
					{
							while (dr.Read())
							{
									name = dr["LocHndID"].ToString();
									try
									{
											int num;
											if (int.TryParse(dr["SeqNo"].ToString(), out num))
											{
													if (lastName == dr["SeqNo"].ToString())
													{
															addShape = false;
													}
													else
													{
															addShape = true;
													}

													// Example for "Only_1st_RA": rows (SeqNo 1, LocHndID
													// A), (2, A), (3, B), (4, A) give shapes for 1, 3
													// and 4; only a repeat right after an added A is
													// dropped.
													if (addShape == true)
													{
															lastName = dr["SeqNo"].ToString();
															if (FormatText == "TUNNEL")
															{
																	s = WaterwayLayer.CreateShape(TGIS_ShapeType.Polygon);
															}
															else
															{
																	s = WaterwayLayer.CreateShape(TGIS_ShapeType.MultiPoint);
															}
															s.Lock(TGIS_Lock.Extent);
															lon2 = double.Parse(dr["Lon"].ToString());
															lat2 = double.Parse(dr["Lat"].ToString());
															if (FormatText == "TUNNEL")
															{
																	s.AddPart();
																	s.AddPoint(this.ToMapPoint(lon2, lat2));
															}
															else if (FormatText == "Only_1st_RA")
															{
																	// name2 keeps the last LocHndID that was added, so
																	// the next rows from the same location are skipped
																	// even when their SeqNo differs, and the empty shape
																	// made for such a row is deleted.
																	if (name != name2)
																	{
																			s.AddPart();
																			s.AddPoint(this.ToMapPoint(lon2, lat2));
																			s.SetField("NAME", "" + string.Format("{0:F0}", dr["LocHndID"].ToString()) + "");
																			s.Unlock();
																			name2 = dr["LocHndID"].ToString();
																	}
																	else
																	{
																			s.Delete();
																	}
															}
													}
													else
													{
															if (FormatText == "TUNNEL")
															{
																	lon2 = double.Parse(dr["Lon"].ToString());
																	lat2 = double.Parse(dr["Lat"].ToString());
																	s.AddPoint(this.ToMapPoint(lon2, lat2));
																	s.SetField("NAME", "" + string.Format("{0:F0}", dr["LocHndID"].ToString()) + "");
																	s.Unlock();

															}
													}
											}

									}
									catch (System.Exception ex)
									{
											System.Windows.Forms.MessageBox.Show(ex.Message);
									}
							}
					}
			}
	}

	/// <summary>
	/// Adds a single-point multipoint to AirportLayer for each row of nodes inside the two-degree
	/// window whose SeqNo is an integer, named from LocHndID; rows are neither grouped nor ordered.
	/// </summary>
	private void LoadBoundaryShapes(double lat, double lon)
	{
			using (SQLiteCommand command = new SQLiteCommand("select * from nodes where " + "Lat > @minLat and Lat < @maxLat and Lon > @minLon and Lon < @maxLon" + "", DatabaseConnection))
			{
					command.Parameters.AddWithValue("@minLat", lat - 2);
					command.Parameters.AddWithValue("@maxLat", lat + 2);
					command.Parameters.AddWithValue("@minLon", lon - 2);
					command.Parameters.AddWithValue("@maxLon", lon + 2);
					using (SQLiteDataReader dr = command.ExecuteReader())
					{
							while (dr.Read())
							{
									int num;
									if (int.TryParse(dr["SeqNo"].ToString(), out num))
									{
											try
											{
													TGIS_Shape s = AirportLayer.CreateShape(TGIS_ShapeType.MultiPoint);
													s.Lock(TGIS_Lock.Extent);
													double lon1 = double.Parse(dr["Lon"].ToString());
													double lat1 = double.Parse(dr["Lat"].ToString());
													s.AddPart();
													s.AddPoint(this.ToMapPoint(lon1, lat1));
													// Here the field value is passed unconverted, so F0
													// applies when it is numeric (12.6 becomes "13"),
													// and a string passes unchanged.
													s.SetField("NAME", string.Format("{0:F0}", dr["LocHndID"]));
													s.Unlock();
											}
											catch (System.Exception ex)
											{
													System.Windows.Forms.MessageBox.Show(ex.Message);
											}
									}
							}
					}
			}
	}
}
