using System;
using System.Data.SQLite;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using TatukGIS.NDK;

public sealed partial class MapForm : Form
{

    /// <summary>
    /// Builds arc shapes from point rows. Rows sharing an id form one arc, so the query must return
    /// each id's rows next to each other. A repeated id further down the results starts a second
    /// arc.
    /// </summary>
    private void LoadLineFeatures(string featureType, double latitude, double longitude)
    {
        SQLiteDataReader reader;
        TGIS_Shape shape = null;
        double pointLatitude;
        double pointLongitude;
        bool isNewShape = true;
        string lastId = string.Empty;
        // Each call pulls only records inside a box of 2 degrees either side of the position. For
        // example, latitude 47.5 queries 45.5 to 49.5.
        SQLiteCommand command = new(StringLookup.Get(-1427176459) + featureType + StringLookup.Get(-1427176576) + StringLookup.Get(-1427177192) + (latitude - 2) + StringLookup.Get(-1427177216) + (latitude + 2) + StringLookup.Get(-1427177176) + (longitude - 2) + StringLookup.Get(-1427176751) + (longitude + 2) + StringLookup.Get(-1427176710), DatabaseConnection);
        try
        {
            reader = command.ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    // A failing row, such as a bad number or a missing column, only shows a
                    // message box. The loop then goes on with the next row.
                    try
                    {
                        // Rows whose id is not an integer are skipped and add no point.
                        if (int.TryParse(reader[StringLookup.Get(-1427176734)].ToString(), out _))
                        {
                            // A new shape starts whenever the id differs from the previous row's
                            // id. The first row always differs because lastId starts empty.
                            if (lastId == reader[StringLookup.Get(-1427176734)].ToString())
                            {
                                isNewShape = false;
                            }
                            else
                            {
                                isNewShape = true;
                            }
                            if (isNewShape)
                            {
                                lastId = reader[StringLookup.Get(-1427176734)].ToString();
                                if (featureType == StringLookup.Get(-1427177052))
                                {
                                    shape = CountryLayer.CreateShape(TGIS_ShapeType.Arc);
                                }
                                else
                                {
                                    shape = LakeLayer.CreateShape(TGIS_ShapeType.Arc);
                                }
                                // The shape is locked when its first point is added. It stays
                                // locked across the following rows of the same id.
                                shape.Lock(TGIS_Lock.Extent);
                                pointLongitude = double.Parse(reader[StringLookup.Get(-1427176374)].ToString());
                                pointLatitude = double.Parse(reader[StringLookup.Get(-1427176357)].ToString());
                                shape.AddPart();
                                shape.AddPoint(ToMapPoint(pointLongitude, pointLatitude));
                            }
                            else
                            {
                                pointLongitude = double.Parse(reader[StringLookup.Get(-1427176374)].ToString());
                                pointLatitude = double.Parse(reader[StringLookup.Get(-1427176357)].ToString());
                                // Continuation rows add their point, rewrite the field and call
                                // Unlock on every row, not just the last one of the id.
                                shape.AddPoint(ToMapPoint(pointLongitude, pointLatitude));
                                shape.SetField(StringLookup.Get(-1427172883), string.Format(StringLookup.Get(-1427163873), reader[StringLookup.Get(-1427177414)].ToString()));
                                shape.Unlock();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // While an arc is open, a failed row drops its point, but later rows still
                        // extend the same shape.
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }
                }
                return;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
            }
        }
        finally
        {
            command.Dispose();
        }
    }
    /// <summary>
    /// Adds one point shape per row. The layer depends on featureType, and the query uses the same
    /// ±2 degree box as the arc loader.
    /// </summary>
    private void LoadPointFeatures(string featureType, double latitude, double longitude)
    {
        SQLiteDataReader reader;
        TGIS_Shape shape;
        SQLiteCommand command = new(StringLookup.Get(-1427176459) + featureType + StringLookup.Get(-1427176576) + StringLookup.Get(-1427176937) + (latitude - 2) + StringLookup.Get(-1427176898) + (latitude + 2) + StringLookup.Get(-1427176923) + (longitude - 2) + StringLookup.Get(-1427176499) + (longitude + 2) + StringLookup.Get(-1427176710), DatabaseConnection);
        try
        {
            reader = command.ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    double pointLatitude;
                    double pointLongitude;
                    // Rows with a non-integer id are ignored before any shape is created.
                    if (int.TryParse(reader[StringLookup.Get(-1427176734)].ToString(), out _))
                    {
                        try
                        {
                            if (featureType == StringLookup.Get(-1427177052))
                            {
                                shape = ParkLayer.CreateShape(TGIS_ShapeType.Point);
                            }
                            else
                            {
                                shape = ZoneLayer.CreateShape(TGIS_ShapeType.Point);
                            }
                            shape.Lock(TGIS_Lock.Extent);
                            pointLongitude = double.Parse(reader[StringLookup.Get(-1427176374)].ToString());
                            pointLatitude = double.Parse(reader[StringLookup.Get(-1427176357)].ToString());
                            shape.AddPart();
                            shape.AddPoint(ToMapPoint(pointLongitude, pointLatitude));
                            shape.SetField(StringLookup.Get(-1427172883), string.Format(StringLookup.Get(-1427163873), reader[StringLookup.Get(-1427176520)]));
                            shape.Unlock();
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        }
                    }
                }
                return;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
            }
        }
        finally
        {
            command.Dispose();
        }
    }
    /// <summary>
    /// The extra filter clause is added to the query only when PlaceholderText matches the lookup
    /// value.
    /// </summary>
    private void LoadRailPoints(double latitude, double longitude)
    {
        SQLiteCommand command = new(StringLookup.Get(-1427176530) + StringLookup.Get(-1427176623) + (latitude - 2) + StringLookup.Get(-1427176898) + (latitude + 2) + StringLookup.Get(-1427176923) + (longitude - 2) + StringLookup.Get(-1427176499) + (longitude + 2) + (PlaceholderText == StringLookup.Get(-1427162056) ? StringLookup.Get(-1427176582) : string.Empty), DatabaseConnection);
        try
        {
            SQLiteDataReader reader = command.ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    double pointLatitude;
                    double pointLongitude;
                    if (int.TryParse(reader[StringLookup.Get(-1427176734)].ToString(), out int _))
                    {
                        try
                        {
                            TGIS_Shape shape = RailLayer.CreateShape(TGIS_ShapeType.Point);
                            shape.Lock(TGIS_Lock.Extent);
                            pointLongitude = double.Parse(reader[StringLookup.Get(-1427176374)].ToString());
                            pointLatitude = double.Parse(reader[StringLookup.Get(-1427176357)].ToString());
                            shape.AddPart();
                            shape.AddPoint(ToMapPoint(pointLongitude, pointLatitude));
                            shape.SetField(StringLookup.Get(-1427172883), string.Format(StringLookup.Get(-1427163873), reader[StringLookup.Get(-1427176675)]));
                            shape.SetField(StringLookup.Get(-1427176994), string.Format(StringLookup.Get(-1427163873), reader[StringLookup.Get(-1427176994)]));
                            shape.Unlock();
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        }
                    }
                }
                return;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
            }
        }
        finally
        {
            command.Dispose();
        }
    }
    private void LoadCityPoints(double latitude, double longitude)
    {
        SQLiteCommand command = new(StringLookup.Get(-1427176530) + StringLookup.Get(-1427176623) + (latitude - 2) + StringLookup.Get(-1427176898) + (latitude + 2) + StringLookup.Get(-1427176923) + (longitude - 2) + StringLookup.Get(-1427176499) + (longitude + 2) + StringLookup.Get(-1427176687), DatabaseConnection);
        try
        {
            SQLiteDataReader reader = command.ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    double pointLatitude;
                    double pointLongitude;
                    if (int.TryParse(reader[StringLookup.Get(-1427176734)].ToString(), out _))
                    {
                        try
                        {
                            TGIS_Shape shape = CityLayer.CreateShape(TGIS_ShapeType.Point);
                            shape.Lock(TGIS_Lock.Extent);
                            pointLongitude = double.Parse(reader[StringLookup.Get(-1427176374)].ToString());
                            pointLatitude = double.Parse(reader[StringLookup.Get(-1427176357)].ToString());
                            shape.AddPart();
                            shape.AddPoint(ToMapPoint(pointLongitude, pointLatitude));
                            shape.SetField(StringLookup.Get(-1427172883), string.Format(StringLookup.Get(-1427163873), reader[StringLookup.Get(-1427176675)]));
                            shape.SetField(StringLookup.Get(-1427176994), string.Format(StringLookup.Get(-1427163873), reader[StringLookup.Get(-1427176994)]));
                            shape.Unlock();
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        }
                    }
                }
                return;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
            }
        }
        finally
        {
            command.Dispose();
        }
    }
    private void LoadCountyPoints(double latitude, double longitude)
    {
        SQLiteCommand command = new(StringLookup.Get(-1427176530) + StringLookup.Get(-1427176623) + (latitude - 2) + StringLookup.Get(-1427176898) + (latitude + 2) + StringLookup.Get(-1427176923) + (longitude - 2) + StringLookup.Get(-1427176499) + (longitude + 2) + StringLookup.Get(-1427176656), DatabaseConnection);
        try
        {
            SQLiteDataReader reader = command.ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    double pointLatitude;
                    double pointLongitude;
                    if (int.TryParse(reader[StringLookup.Get(-1427176734)].ToString(), out _))
                    {
                        try
                        {
                            TGIS_Shape shape = CountyLayer.CreateShape(TGIS_ShapeType.Point);
                            shape.Lock(TGIS_Lock.Extent);
                            pointLongitude = double.Parse(reader[StringLookup.Get(-1427176374)].ToString());
                            pointLatitude = double.Parse(reader[StringLookup.Get(-1427176357)].ToString());
                            shape.AddPart();
                            shape.AddPoint(ToMapPoint(pointLongitude, pointLatitude));
                            shape.SetField(StringLookup.Get(-1427172883), string.Format(StringLookup.Get(-1427163873), reader[StringLookup.Get(-1427176675)]));
                            shape.SetField(StringLookup.Get(-1427176994), string.Format(StringLookup.Get(-1427163873), reader[StringLookup.Get(-1427176994)]));
                            shape.Unlock();
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        }
                    }
                }
                return;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
            }
        }
        finally
        {
            command.Dispose();
        }
    }
    private void LoadRiverPoints(double latitude, double longitude)
    {
        // The extra filter clause depends on EmptyText, the same way the rail query depends on
        // PlaceholderText.
        SQLiteCommand command = new(StringLookup.Get(-1427174147) + StringLookup.Get(-1427176623) + (latitude - 2) + StringLookup.Get(-1427176898) + (latitude + 2) + StringLookup.Get(-1427176923) + (longitude - 2) + StringLookup.Get(-1427176499) + (longitude + 2) + (EmptyText == StringLookup.Get(-1427162056) ? StringLookup.Get(-1427174176) : string.Empty), DatabaseConnection);
        try
        {
            SQLiteDataReader reader = command.ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    double pointLatitude;
                    double pointLongitude;
                    if (int.TryParse(reader[StringLookup.Get(-1427176734)].ToString(), out _))
                    {
                        try
                        {
                            TGIS_Shape shape = RiverLayer.CreateShape(TGIS_ShapeType.Point);
                            shape.Lock(TGIS_Lock.Extent);
                            pointLongitude = double.Parse(reader[StringLookup.Get(-1427176374)].ToString());
                            pointLatitude = double.Parse(reader[StringLookup.Get(-1427176357)].ToString());
                            shape.AddPart();
                            shape.AddPoint(ToMapPoint(pointLongitude, pointLatitude));
                            shape.SetField(StringLookup.Get(-1427172883), string.Format(StringLookup.Get(-1427163873), reader[StringLookup.Get(-1427174261)]));
                            shape.SetField(StringLookup.Get(-1427177432), string.Format(StringLookup.Get(-1427163873), reader[StringLookup.Get(-1427177432)]));
                            shape.Unlock();
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        }
                    }
                }
                return;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
            }
        }
        finally
        {
            command.Dispose();
        }
    }
    private void LoadRoadPoints(double latitude, double longitude)
    {
        SQLiteCommand command = new(StringLookup.Get(-1427174147) + StringLookup.Get(-1427176623) + (latitude - 2) + StringLookup.Get(-1427176898) + (latitude + 2) + StringLookup.Get(-1427176923) + (longitude - 2) + StringLookup.Get(-1427176499) + (longitude + 2) + StringLookup.Get(-1427174209), DatabaseConnection);
        try
        {
            SQLiteDataReader reader = command.ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    double pointLatitude;
                    double pointLongitude;
                    if (int.TryParse(reader[StringLookup.Get(-1427176734)].ToString(), out _))
                    {
                        try
                        {
                            TGIS_Shape shape = RoadLayer.CreateShape(TGIS_ShapeType.Point);
                            shape.Lock(TGIS_Lock.Extent);
                            pointLongitude = double.Parse(reader[StringLookup.Get(-1427176374)].ToString());
                            pointLatitude = double.Parse(reader[StringLookup.Get(-1427176357)].ToString());
                            shape.AddPart();
                            shape.AddPoint(ToMapPoint(pointLongitude, pointLatitude));
                            shape.SetField(StringLookup.Get(-1427172883), string.Format(StringLookup.Get(-1427163873), reader[StringLookup.Get(-1427174261)]));
                            shape.SetField(StringLookup.Get(-1427177432), string.Format(StringLookup.Get(-1427163873), reader[StringLookup.Get(-1427177432)]));
                            shape.Unlock();
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        }
                    }
                }
                return;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
            }
        }
        finally
        {
            command.Dispose();
        }
    }
    private void LoadContourPoints(double latitude, double longitude)
    {
        // The contour query has no suffix after the longitude bound, unlike the other point
        // loaders.
        SQLiteCommand command = new(StringLookup.Get(-1427174306) + StringLookup.Get(-1427176623) + (latitude - 2) + StringLookup.Get(-1427176898) + (latitude + 2) + StringLookup.Get(-1427176923) + (longitude - 2) + StringLookup.Get(-1427176499) + (longitude + 2), DatabaseConnection);
        try
        {
            SQLiteDataReader reader = command.ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    double pointLatitude;
                    double pointLongitude;
                    if (int.TryParse(reader[StringLookup.Get(-1427176734)].ToString(), out _))
                    {
                        try
                        {
                            TGIS_Shape shape = ContourLayer.CreateShape(TGIS_ShapeType.Point);
                            shape.Lock(TGIS_Lock.Extent);
                            pointLongitude = double.Parse(reader[StringLookup.Get(-1427176374)].ToString());
                            pointLatitude = double.Parse(reader[StringLookup.Get(-1427176357)].ToString());
                            shape.AddPart();
                            shape.AddPoint(ToMapPoint(pointLongitude, pointLatitude));
                            shape.SetField(StringLookup.Get(-1427172883), string.Format(StringLookup.Get(-1427163873), reader[StringLookup.Get(-1427174335)]));
                            shape.Unlock();
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        }
                    }
                }
                return;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
            }
        }
        finally
        {
            command.Dispose();
        }
    }
    /// <summary>
    /// Each EnableX flag is true while its overlay holds no markers. A flag that is false is
    /// cleared at the start of the next call, so markers never build up across calls.
    /// </summary>
    private void UpdateTrafficMarkers(double latitude, double longitude)
    {
        bool changed = false;
        // Until ElapsedTime reaches InitialDelay, no markers are drawn. Any overlays left over are
        // cleared and the alert label is hidden.
        if (AircraftState.ElapsedTime >= DefaultSettings.InitialDelay)
        {
            double altitude;
            string altitudeText = string.Empty;
            if (!DefaultSettings.EnableFirst)
            {
                ClearFirstOverlay();
                DefaultSettings.EnableFirst = true;
                changed = true;
            }
            if (!DefaultSettings.EnableSecond)
            {
                ClearSecondOverlay();
                DefaultSettings.EnableSecond = true;
                changed = true;
            }
            if (!DefaultSettings.EnableThird)
            {
                ClearThirdOverlay();
                DefaultSettings.EnableThird = true;
                changed = true;
            }
            if (!DefaultSettings.EnableFourth)
            {
                ClearFourthOverlay();
                DefaultSettings.EnableFourth = true;
                changed = true;
            }
            // Scans a fixed set of 100 channel slots. A slot with latitude or longitude exactly 0
            // counts as empty.
            for (int i = 0; i < 100; i++)
            {
                if (ChannelData.Latitude[i] != 0 && ChannelData.Longitude[i] != 0)
                {
                    // This is false only when a slot is inactive and ShowTooltips is true. Every
                    // other combination draws the marker.
                    if (ChannelData.IsActive[i] && ShowTooltips || ChannelData.IsActive[i] && !ShowTooltips || !ChannelData.IsActive[i] && !ShowTooltips)
                    {
                        // A slot is drawn only when it lies within the outer limits for both
                        // height and distance. The band is symmetric, so -MediumLimit to
                        // +MediumLimit passes.
                        if (ChannelData.RelativeAltitude[i] <= DefaultSettings.BufferSize && ChannelData.Distance[i] <= DefaultSettings.MaxTimeout && ChannelData.RelativeAltitude[i] <= DefaultSettings.MediumLimit && ChannelData.RelativeAltitude[i] >= DefaultSettings.MediumLimit * -1 && ChannelData.Distance[i] <= DefaultSettings.LargeLimit)
                        {
                            if (ColorScheme == StringLookup.Get(-1427165085))
                            {
                                // Multiplying by 3.28084 turns metres into feet. The tiers below
                                // still compare the unconverted RelativeAltitude.
                                altitude = ChannelData.RelativeAltitude[i] * 3.28084;
                            }
                            else
                            {
                                altitude = ChannelData.RelativeAltitude[i];
                            }
                            // The label shows hundreds. For example, 450 m becomes 1476.4 ft, and
                            // 14.764 rounds to 15. Math.Round uses banker's rounding by default,
                            // so 250 / 100 = 2.5 gives 2.
                            altitude = Math.Round(altitude / 100);
                            // Only positive values get the prefix. Negative values keep their
                            // minus sign from the format, and zero gets no prefix.
                            if (altitude > 0)
                            {
                                altitudeText = StringLookup.Get(-1427175520) + ((int)altitude).ToString(StringLookup.Get(-1427175928));
                            }
                            else
                            {
                                altitudeText = ((int)altitude).ToString(StringLookup.Get(-1427175928));
                            }
                            // The tiers run from the tightest limits to the loosest, and the first
                            // match wins. Reordering them would put close traffic on a lower
                            // level.
                            if (ChannelData.RelativeAltitude[i] <= DefaultSettings.StepSize && ChannelData.RelativeAltitude[i] >= DefaultSettings.StepSize * -1 && ChannelData.Distance[i] <= DefaultSettings.ShortLimit)
                            {
                                this.AddTrafficMarker(ChannelData.Latitude[i], ChannelData.Longitude[i], altitudeText, StringLookup.Get(-1427174281));
                                // The level of a marker is recorded by clearing that level's flag.
                                // That flag later drives the alert label and the next call's
                                // clearing.
                                DefaultSettings.EnableFourth = false;
                            }
                            else if (ChannelData.RelativeAltitude[i] <= DefaultSettings.MinimumRange && ChannelData.RelativeAltitude[i] >= DefaultSettings.MinimumRange * -1 && ChannelData.Distance[i] <= DefaultSettings.SmallLimit)
                            {
                                this.AddTrafficMarker(ChannelData.Latitude[i], ChannelData.Longitude[i], altitudeText, StringLookup.Get(-1427174304));
                                DefaultSettings.EnableThird = false;
                            }
                            else if (ChannelData.RelativeAltitude[i] <= DefaultSettings.LeapYearDays && ChannelData.RelativeAltitude[i] >= DefaultSettings.LeapYearDays * -1 && ChannelData.Distance[i] <= DefaultSettings.ExtendedLimit)
                            {
                                this.AddTrafficMarker(ChannelData.Latitude[i], ChannelData.Longitude[i], altitudeText, StringLookup.Get(-1427174383));
                                DefaultSettings.EnableSecond = false;
                            }
                            else
                            {
                                this.AddTrafficMarker(ChannelData.Latitude[i], ChannelData.Longitude[i], altitudeText, StringLookup.Get(-1427174399));
                                DefaultSettings.EnableFirst = false;
                            }
                            // changed is set for every drawn marker, so the viewer refreshes once
                            // after the loop, not once per marker.
                            changed = true;
                        }
                    }
                }
            }
            if (changed)
            {
                ((TGIS_Viewer)MapViewer).Update();
            }
            // The alert label shows only when at least one marker on the tightest tier was added
            // in this pass.
            if (DefaultSettings.EnableFourth)
            {
                AlertLabel.Visible = false;
            }
            else
            {
                AlertLabel.Visible = true;
            }
        }
        else
        {
            if (!DefaultSettings.EnableFirst)
            {
                ClearFirstOverlay();
                DefaultSettings.EnableFirst = true;
                changed = true;
            }
            if (!DefaultSettings.EnableSecond)
            {
                ClearSecondOverlay();
                DefaultSettings.EnableSecond = true;
                changed = true;
            }
            if (!DefaultSettings.EnableThird)
            {
                ClearThirdOverlay();
                DefaultSettings.EnableThird = true;
                changed = true;
            }
            if (!DefaultSettings.EnableFourth)
            {
                ClearFourthOverlay();
                DefaultSettings.EnableFourth = true;
                changed = true;
            }
            if (changed)
            {
                ((TGIS_Viewer)MapViewer).Update();
            }
            AlertLabel.Visible = false;
        }
    }
    /// <summary>
    /// Puts a labelled point on the layer chosen by level. Any level value not matched below falls
    /// through to TrackLayer.
    /// </summary>
    private void AddTrafficMarker(double latitude, double longitude, string label, string level)
    {
        TGIS_Shape shape;
        double rotation = MapViewer.RotationAngle;
        try
        {
            // Rotation is set to 0 while the shape is added, then set back to the saved angle
            // afterwards.
            if (MapViewer.RotationAngle != 0)
            {
                MapViewer.RotationAngle = 0;
            }
            if (level == StringLookup.Get(-1427174281))
            {
                shape = LineLayer.CreateShape(TGIS_ShapeType.Point);
            }
            else if (level == StringLookup.Get(-1427174304))
            {
                shape = PolygonLayer.CreateShape(TGIS_ShapeType.Point);
            }
            else if (level == StringLookup.Get(-1427174383))
            {
                shape = PointLayer.CreateShape(TGIS_ShapeType.Point);
            }
            else
            {
                shape = TrackLayer.CreateShape(TGIS_ShapeType.Point);
            }
            shape.Lock(TGIS_Lock.Extent);
            shape.AddPart();
            // ToMapPoint takes x first, so longitude comes before latitude here.
            shape.AddPoint(ToMapPoint(longitude, latitude));
            shape.SetField(StringLookup.Get(-1427172883), string.Format(StringLookup.Get(-1427163873), label));
            shape.Unlock();
            MapViewer.RotationAngle = rotation;
        }
        catch (Exception ex)
        {
            System.Windows.Forms.MessageBox.Show(ex.Message);
        }
    }
    /// <summary>
    /// Layers that are null are skipped, but DefaultExtent is always replaced with the new extent.
    /// </summary>
    private void SetLayerExtent(double xMin, double yMin, double xMax, double yMax)
    {
        TGIS_Extent extent = new(xMin, yMin, xMax, yMax);
        if (BoundaryLayer != null)
        {
            BoundaryLayer.Extent = extent;
        }
        if (LabelLayer != null)
        {
            LabelLayer.Extent = extent;
        }
        if (OverlayLayer != null)
        {
            OverlayLayer.Extent = extent;
        }
        DefaultExtent = extent;
    }
    private void OpenDatabase()
    {
        // The database file path is built from AppDataFolder and TitleText. Every loader above
        // uses this shared connection, so it must be opened before they run.
        DatabaseConnection = new SQLiteConnection
        {
            ConnectionString = StringLookup.Get(-1427169969) + AppDataFolder + TitleText + StringLookup.Get(-1427169947)
        };
        DatabaseConnection.Open();
    }
    private void CloseDatabase()
    {
        DatabaseConnection.Close();
    }
    /// <summary>
    /// Adds the seed row and sets the column widths only when the grid is empty. For a width of
    /// 400, the columns get 100 and 300.
    /// </summary>
    private void ResetResultView()
    {
        string baseFilter = StringLookup.Get(-1427174352);
        string busyFilter = string.Empty;
        string loadedFilter = string.Empty;
        if (IsBusy)
        {
            busyFilter = StringLookup.Get(-1427174357);
        }
        if (IsLoaded)
        {
            loadedFilter = StringLookup.Get(-1427173921);
        }
        if (this.LayerGrid.RowCount < 1)
        {
            this.AddResultRow(baseFilter, busyFilter, loadedFilter, StringLookup.Get(-1427172883), 0, 0, 0);
            this.LayerGrid.Columns[0].Width = Convert.ToInt32(this.LayerGrid.Size.Width * 0.25);
            this.LayerGrid.Columns[1].Width = Convert.ToInt32(this.LayerGrid.Size.Width * 0.75);
        }
        // An empty id means no nearest record was found, and the selection is left as it is.
        string nearestId = FindNearestId(HomeLatitude, HomeLongitude);
        if (nearestId != string.Empty)
        {
            this.SelectById(nearestId);
        }
        LatitudeBox.Text = string.Empty;
        ConfigSectionBox.Text = string.Empty;
        AltitudeBox.Visible = true;
        LongitudeBox.Visible = false;
    }
    /// <summary>
    /// A category that matches none of the branches changes no labels and leaves SelectedIndex as
    /// it is.
    /// </summary>
    private void ShowCategory(string category)
    {
        if (category == StringLookup.Get(-1427164313))
        {
            SpeedLabel.Text = string.Empty;
            AltitudeLabel.Text = string.Empty;
            LatitudeLabel.Text = string.Empty;
            // Only the first category passes the base, busy and loaded filter parts. The others
            // pass empty strings.
            string baseFilter = StringLookup.Get(-1427174352);
            string busyFilter = string.Empty;
            string loadedFilter = string.Empty;
            if (IsBusy)
            {
                busyFilter = StringLookup.Get(-1427174357);
            }
            if (IsLoaded)
            {
                loadedFilter = StringLookup.Get(-1427173921);
            }
            SelectedIndex = this.LoadRecords(StringLookup.Get(-1427164313), baseFilter, busyFilter, loadedFilter, StringLookup.Get(-1427173934), 100);
        }
        else if (category == StringLookup.Get(-1427164397))
        {
            SpeedLabel.Text = StringLookup.Get(-1427173947);
            AltitudeLabel.Text = StringLookup.Get(-1427173895);
            LatitudeLabel.Text = string.Empty;
            SelectedIndex = this.LoadRecords(StringLookup.Get(-1427164397), string.Empty, string.Empty, string.Empty, StringLookup.Get(-1427173934), 100);
        }
        else if (category == StringLookup.Get(-1427164391))
        {
            SpeedLabel.Text = string.Empty;
            AltitudeLabel.Text = string.Empty;
            LatitudeLabel.Text = StringLookup.Get(-1427173907);
            SelectedIndex = this.LoadRecords(StringLookup.Get(-1427164391), string.Empty, string.Empty, string.Empty, StringLookup.Get(-1427173934), 100);
        }
        else if (category == StringLookup.Get(-1427171418))
        {
            SpeedLabel.Text = string.Empty;
            AltitudeLabel.Text = string.Empty;
            LatitudeLabel.Text = string.Empty;
            SelectedIndex = this.LoadRecords(StringLookup.Get(-1427171418), string.Empty, string.Empty, string.Empty, StringLookup.Get(-1427173934), 100);
        }
    }
    /// <summary>
    /// Same category dispatch as ShowCategory, but it also passes the ConfigValueBox text and the
    /// filter. The result goes to PreviousIndex, not SelectedIndex.
    /// </summary>
    private void FilterCategory(string category, string filter)
    {
        if (category == StringLookup.Get(-1427164313))
        {
            string baseFilter = StringLookup.Get(-1427174352);
            string busyFilter = string.Empty;
            string loadedFilter = string.Empty;
            if (IsBusy)
            {
                busyFilter = StringLookup.Get(-1427174357);
            }
            if (IsLoaded)
            {
                loadedFilter = StringLookup.Get(-1427173921);
            }
            PreviousIndex = this.LoadRecords(StringLookup.Get(-1427164313), baseFilter, busyFilter, loadedFilter, StringLookup.Get(-1427173934), this.ConfigValueBox.Text, filter);
        }
        else if (category == StringLookup.Get(-1427164397))
        {
            PreviousIndex = this.LoadRecords(StringLookup.Get(-1427164397), string.Empty, string.Empty, string.Empty, StringLookup.Get(-1427173934), this.ConfigValueBox.Text, filter);
        }
        else if (category == StringLookup.Get(-1427164391))
        {
            PreviousIndex = this.LoadRecords(StringLookup.Get(-1427164391), string.Empty, string.Empty, string.Empty, StringLookup.Get(-1427173934), this.ConfigValueBox.Text, filter);
        }
        else if (category == StringLookup.Get(-1427171418))
        {
            PreviousIndex = this.LoadRecords(StringLookup.Get(-1427171418), string.Empty, string.Empty, string.Empty, StringLookup.Get(-1427173934), this.ConfigValueBox.Text, filter);
        }
    }
    private void ReloadList()
    {
        FirstVisibleIndex = FillList();
    }
    /// <summary>
    /// A non-empty SortKey takes precedence. Otherwise the first cell of the grid's current row is
    /// used, which needs a current row to exist.
    /// </summary>
    private void UpdateLastIndex()
    {
        if (SortKey != string.Empty)
        {
            LastVisibleIndex = FindItemIndex(SortKey);
        }
        else
        {
            LastVisibleIndex = FindItemIndex(FourthGrid.CurrentRow.Cells[0].Value.ToString());
        }
    }
    /// <summary>
    /// Opens its own connection to a separate database file and disposes it before returning. The
    /// shared DatabaseConnection is not used.
    /// </summary>
    private int FillList()
    {
        int count = 0;
        SQLiteConnection connection = new(StringLookup.Get(-1427169969) + AppDataFolder + StringLookup.Get(-1427169926) + StringLookup.Get(-1427169947));
        try
        {
            connection.Open();
            // The grid is cleared and hidden while rows are added, then shown again once the
            // reader is done.
            this.FourthGrid.Rows.Clear();
            this.FourthGrid.Visible = false;
            SQLiteCommand command = new(StringLookup.Get(-1427173913), connection);
            try
            {
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        this.FourthGrid.Rows.Add(new object[] { reader[StringLookup.Get(-1427172883)].ToString(), reader[StringLookup.Get(-1427173978)].ToString(), reader[StringLookup.Get(-1427174053)].ToString() });
                        count++;
                    }
                    // The current cell is set only when at least one row was added, because
                    // Rows[0] does not exist in an empty grid.
                    if (count > 0)
                    {
                        this.FourthGrid.CurrentCell = this.FourthGrid.Rows[0].Cells[0];
                    }
                }
                this.FourthGrid.Visible = true;
            }
            finally
            {
                command.Dispose();
            }
        }
        finally
        {
            connection.Dispose();
        }
        // Returns the number of rows loaded, which is 0 for an empty table.
        return count;
    }
}
