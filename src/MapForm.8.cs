/*
 * Loads map features and grid rows from SQLite and draws traffic markers on the map. The feature
 * loaders each query a window of two degrees either side of a position on DatabaseConnection,
 * which OpenDatabase must have opened. They skip rows whose id column is not an integer and add
 * TatukGIS shapes through one sequence: CreateShape, Lock, AddPart, AddPoint, SetField, Unlock.
 * UpdateTrafficMarkers reads 100 channel slots, passes each one that qualifies to AddTrafficMarker
 * under one of four levels, and uses the four DefaultSettings Enable flags to clear last call's
 * markers. The grid methods fill LayerGrid, EventGrid, SecondGrid and HeaderGrid from
 * DatabaseConnection, and FourthGrid and FilterGrid from a second database file on a connection
 * opened for each call.
 */
using System;
using System.Data.SQLite;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using TatukGIS.NDK;

public sealed partial class MapForm : Form
{

    /// <summary>
    /// Consecutive rows with the same id value make up one arc. The first row of a run creates the
    /// shape and adds its first point, and each later row adds a point. The shape goes to
    /// CountryLayer when featureType equals the compared lookup string, and to LakeLayer otherwise.
    /// SetField and Unlock run on every row of a run after the first, so the last row of the run
    /// sets the field value.
    /// </summary>
    private void LoadLineFeatures(string featureType, double latitude, double longitude)
    {
        SQLiteDataReader reader;
        // Declared outside the loop so that the shape created for the first row of a run is still
        // there when the next rows add their points.
        TGIS_Shape shape = null;
        double pointLatitude;
        double pointLongitude;
        bool isNewShape = true;
        // An id that passes int.TryParse can never be empty, so the first row that qualifies
        // always differs from this value and starts a new shape.
        string lastId = string.Empty;
        // The window spans four degrees each way. For latitude 51.5 and longitude -0.1 the bounds
        // are 49.5 to 53.5 and -2.1 to 1.9. The bounds are written with DataCulture rather than
        // the thread culture, so the decimal separator in the query text stays fixed.
        SQLiteCommand command = new(StringLookup.Get(-1427176459) + featureType + StringLookup.Get(-1427176576) + StringLookup.Get(-1427177192) + (latitude - 2).ToString(DataCulture) + StringLookup.Get(-1427177216) + (latitude + 2).ToString(DataCulture) + StringLookup.Get(-1427177176) + (longitude - 2).ToString(DataCulture) + StringLookup.Get(-1427176751) + (longitude + 2).ToString(DataCulture) + StringLookup.Get(-1427176710), DatabaseConnection);
        try
        {
            reader = command.ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    // A failure on one row shows its message and the loop goes on to the next row.
                    // Any run already under way keeps its shape.
                    try
                    {
                        // Rows whose id is not an integer are skipped without a message and leave
                        // lastId as it is, so the rows on either side of them still join into one
                        // run.
                        if (int.TryParse(reader[StringLookup.Get(-1427176734)].ToString(), out _))
                        {
                            // The ids are compared as text, so "07" and "7" start separate shapes
                            // even though both parse to 7.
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
                                // The shape is locked before its points are added. Only the later
                                // rows of the run unlock it, in the else branch.
                                shape.Lock(TGIS_Lock.Extent);
                                // double.Parse without a provider uses the current thread culture,
                                // while the query bounds above use DataCulture.
                                pointLongitude = double.Parse(reader[StringLookup.Get(-1427176374)].ToString());
                                pointLatitude = double.Parse(reader[StringLookup.Get(-1427176357)].ToString());
                                shape.AddPart();
                                // ToMapPoint takes longitude first and latitude second, the x, y
                                // order.
                                shape.AddPoint(ToMapPoint(pointLongitude, pointLatitude));
                            }
                            else
                            {
                                pointLongitude = double.Parse(reader[StringLookup.Get(-1427176374)].ToString());
                                pointLatitude = double.Parse(reader[StringLookup.Get(-1427176357)].ToString());
                                shape.AddPoint(ToMapPoint(pointLongitude, pointLatitude));
                                // The field is set again on each later row, so each row overwrites
                                // the value the previous row wrote.
                                shape.SetField(StringLookup.Get(-1427172883), string.Format(StringLookup.Get(-1427163873), reader[StringLookup.Get(-1427177414)].ToString()));
                                shape.Unlock();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }
                }
                // Returning inside the try still runs both finally blocks, which dispose the
                // reader and then the command.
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
    /// Adds one point shape per qualifying row, to ParkLayer when featureType equals the same
    /// lookup string LoadLineFeatures compares, and to ZoneLayer otherwise. The window is four
    /// degrees wide as in LoadLineFeatures, but its bound clauses come from different lookup
    /// entries.
    /// </summary>
    private void LoadPointFeatures(string featureType, double latitude, double longitude)
    {
        SQLiteDataReader reader;
        TGIS_Shape shape;
        // The bounds are written with DataCulture. For latitude 10 the latitude range is 8 to 12.
        SQLiteCommand command = new(StringLookup.Get(-1427176459) + featureType + StringLookup.Get(-1427176576) + StringLookup.Get(-1427176937) + (latitude - 2).ToString(DataCulture) + StringLookup.Get(-1427176898) + (latitude + 2).ToString(DataCulture) + StringLookup.Get(-1427176923) + (longitude - 2).ToString(DataCulture) + StringLookup.Get(-1427176499) + (longitude + 2).ToString(DataCulture) + StringLookup.Get(-1427176710), DatabaseConnection);
        try
        {
            reader = command.ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    double pointLatitude;
                    double pointLongitude;
                    // The id check is outside the per-row try, so an exception while reading the
                    // id column ends the loop and leaves the method. Errors inside the try below
                    // only show a message.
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
                            // Each row creates, fills and unlocks its own shape, so no state
                            // carries from one row to the next.
                            shape.Lock(TGIS_Lock.Extent);
                            pointLongitude = double.Parse(reader[StringLookup.Get(-1427176374)].ToString());
                            pointLatitude = double.Parse(reader[StringLookup.Get(-1427176357)].ToString());
                            shape.AddPart();
                            shape.AddPoint(ToMapPoint(pointLongitude, pointLatitude));
                            // The field value comes from a different column than the one
                            // LoadLineFeatures uses.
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
    /// Adds one RailLayer point per qualifying row and sets two fields on it. The query starts with
    /// the same prefix as LoadCityPoints and LoadCountyPoints. A trailing clause is added only when
    /// PlaceholderText equals the compared lookup string; otherwise nothing follows the longitude
    /// bound.
    /// </summary>
    private void LoadRailPoints(double latitude, double longitude)
    {
        SQLiteCommand command = new(StringLookup.Get(-1427176530) + StringLookup.Get(-1427176623) + (latitude - 2).ToString(DataCulture) + StringLookup.Get(-1427176898) + (latitude + 2).ToString(DataCulture) + StringLookup.Get(-1427176923) + (longitude - 2).ToString(DataCulture) + StringLookup.Get(-1427176499) + (longitude + 2).ToString(DataCulture) + (PlaceholderText == StringLookup.Get(-1427162056) ? StringLookup.Get(-1427176582) : string.Empty), DatabaseConnection);
        try
        {
            SQLiteDataReader reader = command.ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    double pointLatitude;
                    double pointLongitude;
                    // Only the id check is outside the try, so a bad id column stops the whole
                    // load, while a failed parse of a coordinate only skips the row.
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
                            // The first field takes its value from a different column than the
                            // field's own name.
                            shape.SetField(StringLookup.Get(-1427172883), string.Format(StringLookup.Get(-1427163873), reader[StringLookup.Get(-1427176675)]));
                            // This field and the column it is read from use the same lookup key.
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
    /// <summary>
    /// Works like LoadRailPoints on CityLayer, except that the trailing clause is always added.
    /// </summary>
    private void LoadCityPoints(double latitude, double longitude)
    {
        // The latitude and longitude bounds are each the given value minus 2 and plus 2, written
        // with DataCulture.
        SQLiteCommand command = new(StringLookup.Get(-1427176530) + StringLookup.Get(-1427176623) + (latitude - 2).ToString(DataCulture) + StringLookup.Get(-1427176898) + (latitude + 2).ToString(DataCulture) + StringLookup.Get(-1427176923) + (longitude - 2).ToString(DataCulture) + StringLookup.Get(-1427176499) + (longitude + 2).ToString(DataCulture) + StringLookup.Get(-1427176687), DatabaseConnection);
        try
        {
            SQLiteDataReader reader = command.ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    double pointLatitude;
                    double pointLongitude;
                    // Rows whose id does not parse as an integer are skipped without a message.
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
                            // Both fields are filled from the same columns that LoadRailPoints
                            // uses.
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
    /// <summary>
    /// Works like LoadCityPoints on CountyLayer, with its own trailing clause. The query prefix,
    /// the bound clauses and both fields are the same.
    /// </summary>
    private void LoadCountyPoints(double latitude, double longitude)
    {
        SQLiteCommand command = new(StringLookup.Get(-1427176530) + StringLookup.Get(-1427176623) + (latitude - 2).ToString(DataCulture) + StringLookup.Get(-1427176898) + (latitude + 2).ToString(DataCulture) + StringLookup.Get(-1427176923) + (longitude - 2).ToString(DataCulture) + StringLookup.Get(-1427176499) + (longitude + 2).ToString(DataCulture) + StringLookup.Get(-1427176656), DatabaseConnection);
        try
        {
            SQLiteDataReader reader = command.ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    double pointLatitude;
                    double pointLongitude;
                    // Only the id check is outside the try, so a bad id column ends the loop with
                    // an exception, while a failure in the body skips only that row.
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
                            // The fields come from the same two columns as in the rail and city
                            // loaders.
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
    /// <summary>
    /// Adds RiverLayer points from a query prefix that it shares with LoadRoadPoints. An extra
    /// clause is added only when EmptyText equals the same lookup string LoadRailPoints compares
    /// PlaceholderText against.
    /// </summary>
    private void LoadRiverPoints(double latitude, double longitude)
    {
        SQLiteCommand command = new(StringLookup.Get(-1427174147) + StringLookup.Get(-1427176623) + (latitude - 2).ToString(DataCulture) + StringLookup.Get(-1427176898) + (latitude + 2).ToString(DataCulture) + StringLookup.Get(-1427176923) + (longitude - 2).ToString(DataCulture) + StringLookup.Get(-1427176499) + (longitude + 2).ToString(DataCulture) + (EmptyText == StringLookup.Get(-1427162056) ? StringLookup.Get(-1427174176) : string.Empty), DatabaseConnection);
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
                            // The first field comes from a column that the rail, city and county
                            // loaders do not read.
                            shape.SetField(StringLookup.Get(-1427172883), string.Format(StringLookup.Get(-1427163873), reader[StringLookup.Get(-1427174261)]));
                            // The second field uses the same key for its name and its source
                            // column.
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
    /// <summary>
    /// Works like LoadRiverPoints on RoadLayer, with the same prefix and fields and an extra clause
    /// that is always added.
    /// </summary>
    private void LoadRoadPoints(double latitude, double longitude)
    {
        SQLiteCommand command = new(StringLookup.Get(-1427174147) + StringLookup.Get(-1427176623) + (latitude - 2).ToString(DataCulture) + StringLookup.Get(-1427176898) + (latitude + 2).ToString(DataCulture) + StringLookup.Get(-1427176923) + (longitude - 2).ToString(DataCulture) + StringLookup.Get(-1427176499) + (longitude + 2).ToString(DataCulture) + StringLookup.Get(-1427174209), DatabaseConnection);
        try
        {
            SQLiteDataReader reader = command.ExecuteReader();
            try
            {
                while (reader.Read())
                {
                    double pointLatitude;
                    double pointLongitude;
                    // Rows whose id does not parse as an integer are skipped without a message.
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
                            // The same two columns feed the same two fields as in LoadRiverPoints.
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
    /// <summary>
    /// Adds one ContourLayer point per qualifying row from its own query prefix, with no clause
    /// after the longitude bound and a single field.
    /// </summary>
    private void LoadContourPoints(double latitude, double longitude)
    {
        // Only the four window bounds follow the prefix. Nothing is added depending on the form's
        // state.
        SQLiteCommand command = new(StringLookup.Get(-1427174306) + StringLookup.Get(-1427176623) + (latitude - 2).ToString(DataCulture) + StringLookup.Get(-1427176898) + (latitude + 2).ToString(DataCulture) + StringLookup.Get(-1427176923) + (longitude - 2).ToString(DataCulture) + StringLookup.Get(-1427176499) + (longitude + 2).ToString(DataCulture), DatabaseConnection);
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
                            // The single field is read from a column that only this loader uses.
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
    /// Each of the four Enable flags is true while its overlay is empty. Adding a marker sets the
    /// flag for that marker's level to false, and the next call clears that overlay and sets the
    /// flag back to true before it draws. Markers therefore last only until the next call. Until
    /// AircraftState.ElapsedTime reaches DefaultSettings.InitialDelay, the method only clears
    /// overlays and hides AlertLabel.
    /// </summary>
    private void UpdateTrafficMarkers(double latitude, double longitude)
    {
        // Records whether any overlay was cleared or any marker added, so that the viewer is
        // redrawn only when something changed.
        bool changed = false;
        if (AircraftState.ElapsedTime >= DefaultSettings.InitialDelay)
        {
            double altitude;
            // The text is built again for each channel that passes the filters, before it is
            // passed to AddTrafficMarker.
            string altitudeText = string.Empty;
            // All four overlays are cleared before the channel loop, so every marker on the map
            // after this call was added by this call.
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
            // Channel slots are indexed 0 to 99, so the ChannelData arrays must hold at least 100
            // entries.
            for (int i = 0; i < 100; i++)
            {
                // A latitude or longitude of exactly 0 marks the slot as empty, so a channel lying
                // on the equator or the prime meridian is also skipped.
                if (ChannelData.Latitude[i] != 0 && ChannelData.Longitude[i] != 0)
                {
                    // The three alternatives reduce to "enabled or ShowTooltips is false". A
                    // disabled channel is skipped only while ShowTooltips is set.
                    if (ChannelData.Enabled[i] && ShowTooltips || ChannelData.Enabled[i] && !ShowTooltips || !ChannelData.Enabled[i] && !ShowTooltips)
                    {
                        // A channel is drawn only when its altitude difference is within
                        // ±MediumLimit and no more than BufferSize, and its distance is no more
                        // than both MaxTimeout and LargeLimit.
                        if (ChannelData.AltitudeDifference[i] <= DefaultSettings.BufferSize && ChannelData.Distance[i] <= DefaultSettings.MaxTimeout && ChannelData.AltitudeDifference[i] <= DefaultSettings.MediumLimit && ChannelData.AltitudeDifference[i] >= DefaultSettings.MediumLimit * -1 && ChannelData.Distance[i] <= DefaultSettings.LargeLimit)
                        {
                            if (ColorScheme == StringLookup.Get(-1427165085))
                            {
                                // Multiplying by 3.28084 turns metres into feet. The tiers below
                                // still compare the unconverted AltitudeDifference.
                                altitude = ChannelData.AltitudeDifference[i] * 3.28084;
                            }
                            else
                            {
                                altitude = ChannelData.AltitudeDifference[i];
                            }
                            // The value is shown in hundreds. Math.Round rounds halves to the even
                            // number, so 1250 gives 12 and 1350 gives 14. In the converted case,
                            // 400 × 3.28084 = 1312.3 gives 13.
                            altitude = Math.Round(altitude / 100);
                            // Only positive values get the looked-up prefix. Zero and negative
                            // values are formatted without it.
                            if (altitude > 0)
                            {
                                altitudeText = StringLookup.Get(-1427175520) + ((int)altitude).ToString(StringLookup.Get(-1427175928));
                            }
                            else
                            {
                                altitudeText = ((int)altitude).ToString(StringLookup.Get(-1427175928));
                            }
                            // The levels are tested in this order and the first match wins:
                            // StepSize with ShortLimit, then MinimumRange with SmallLimit, then
                            // LeapYearDays with ExtendedLimit. Any other channel gets the fourth
                            // level. Each branch sets the Enable flag for its own overlay to
                            // false.
                            if (ChannelData.AltitudeDifference[i] <= DefaultSettings.StepSize && ChannelData.AltitudeDifference[i] >= DefaultSettings.StepSize * -1 && ChannelData.Distance[i] <= DefaultSettings.ShortLimit)
                            {
                                this.AddTrafficMarker(ChannelData.Latitude[i], ChannelData.Longitude[i], altitudeText, StringLookup.Get(-1427174281));
                                // Because this flag was set back to true before the loop, its
                                // being false afterwards means that this level was drawn during
                                // this call.
                                DefaultSettings.EnableFourth = false;
                            }
                            else if (ChannelData.AltitudeDifference[i] <= DefaultSettings.MinimumRange && ChannelData.AltitudeDifference[i] >= DefaultSettings.MinimumRange * -1 && ChannelData.Distance[i] <= DefaultSettings.SmallLimit)
                            {
                                this.AddTrafficMarker(ChannelData.Latitude[i], ChannelData.Longitude[i], altitudeText, StringLookup.Get(-1427174304));
                                DefaultSettings.EnableThird = false;
                            }
                            else if (ChannelData.AltitudeDifference[i] <= DefaultSettings.LeapYearDays && ChannelData.AltitudeDifference[i] >= DefaultSettings.LeapYearDays * -1 && ChannelData.Distance[i] <= DefaultSettings.ExtendedLimit)
                            {
                                this.AddTrafficMarker(ChannelData.Latitude[i], ChannelData.Longitude[i], altitudeText, StringLookup.Get(-1427174383));
                                DefaultSettings.EnableSecond = false;
                            }
                            else
                            {
                                this.AddTrafficMarker(ChannelData.Latitude[i], ChannelData.Longitude[i], altitudeText, StringLookup.Get(-1427174399));
                                DefaultSettings.EnableFirst = false;
                            }
                            // Any channel that passes the outer filter always adds a marker, so it
                            // always counts as a change.
                            changed = true;
                        }
                    }
                }
            }
            // Redrawing once after the loop, rather than after each marker, keeps the 100 slots to
            // at most one viewer update per call.
            if (changed)
            {
                ((TGIS_Viewer)MapViewer).Update();
            }
            // AlertLabel is shown only when at least one channel matched the first level during
            // this call.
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
            // Before the delay has passed, overlays left over from earlier calls are still
            // cleared, but no channels are read.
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
            // The alert is always hidden during the delay, whatever the flags held.
            AlertLabel.Visible = false;
        }
    }
    /// <summary>
    /// The level string picks the layer. The three lookup values that UpdateTrafficMarkers passes
    /// for its first three levels map to LineLayer, PolygonLayer and PointLayer, and any other
    /// string goes to TrackLayer. The label is written to the same field key the feature loaders
    /// use.
    /// </summary>
    private void AddTrafficMarker(double latitude, double longitude, string label, string level)
    {
        TGIS_Shape shape = null;
        // The angle is saved before any change so that the finally block can restore it.
        double rotation = MapViewer.RotationAngle;
        try
        {
            // Rotation is set to 0 while the shape is added, then set back to the saved angle
            // afterwards, also when adding fails.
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
                // Any level other than the three compared above lands here, including unknown
                // strings.
                shape = TrackLayer.CreateShape(TGIS_ShapeType.Point);
            }
            shape.Lock(TGIS_Lock.Extent);
            shape.AddPart();
            // Longitude goes first, the same x, y order the feature loaders use.
            shape.AddPoint(ToMapPoint(longitude, latitude));
            shape.SetField(StringLookup.Get(-1427172883), string.Format(StringLookup.Get(-1427163873), label));
        }
        catch (Exception ex)
        {
            System.Windows.Forms.MessageBox.Show(ex.Message);
        }
        finally
        {
            // shape stays null when CreateShape throws, and then there is nothing to unlock.
            // Otherwise the shape is unlocked even when SetField fails.
            if (shape != null)
            {
                shape.Unlock();
            }
            MapViewer.RotationAngle = rotation;
        }
    }
    /// <summary>
    /// Applies one extent to whichever of the three layers exist and always stores it in
    /// DefaultExtent, so a missing layer still gets no extent but the default is updated.
    /// </summary>
    private void SetLayerExtent(double xMin, double yMin, double xMax, double yMax)
    {
        TGIS_Extent extent = new(xMin, yMin, xMax, yMax);
        if (BoundaryLayer != null)
        {
            // A layer that is null is skipped rather than created.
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
    /// <summary>
    /// The database file's path is built from AppDataFolder and TitleText between two lookup parts,
    /// so a change to either of these changes which file is opened. The connection must be open
    /// before any loader or grid method on DatabaseConnection runs. Open throws if the file cannot
    /// be opened.
    /// </summary>
    private void OpenDatabase()
    {
        DatabaseConnection = new SQLiteConnection
        {
            ConnectionString = StringLookup.Get(-1427169969) + AppDataFolder + TitleText + StringLookup.Get(-1427169947)
        };
        DatabaseConnection.Open();
    }
    private void CloseDatabase()
    {
        // Closing releases the file. A later query on DatabaseConnection needs OpenDatabase to run
        // again.
        DatabaseConnection.Close();
    }
    /// <summary>
    /// Builds the result query from a base part, plus a busy part when IsBusy and a loaded part
    /// when IsLoaded. LayerGrid is filled only while it has no rows, so later calls keep the rows
    /// already there. It then selects the entry nearest home and resets the side boxes.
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
        // Once rows are present the grid is not filled again, so a change to IsBusy or IsLoaded
        // does not change the rows here.
        if (this.LayerGrid.RowCount < 1)
        {
            this.AddResultRow(baseFilter, busyFilter, loadedFilter, StringLookup.Get(-1427172883), 0, 0, 0);
            // The two columns split the grid width a quarter to three quarters. For a 400-pixel
            // grid they are 100 and 300 pixels wide.
            this.LayerGrid.Columns[0].Width = Convert.ToInt32(this.LayerGrid.Size.Width * 0.25);
            this.LayerGrid.Columns[1].Width = Convert.ToInt32(this.LayerGrid.Size.Width * 0.75);
        }
        // The search runs on GridTable even when the grid already had rows, so it always uses the
        // current home position.
        string nearestId = FindNearestEntry(HomeLatitude, HomeLongitude);
        // An empty result means GridTable has no rows, and then the selection is left as it is.
        if (nearestId != string.Empty)
        {
            this.SelectById(nearestId);
        }
        // The text boxes are cleared, AltitudeBox is shown and LongitudeBox is hidden each time,
        // whether or not the grid was filled.
        LatitudeBox.Text = string.Empty;
        ConfigSectionBox.Text = string.Empty;
        AltitudeBox.Visible = true;
        LongitudeBox.Visible = false;
    }
    /// <summary>
    /// Fills GridTable with the rows the query parts select and binds it to LayerGrid through
    /// GridBindingSource, sorted on the sortColumn column. startRecord and maxRecords go to the
    /// adapter (0 and 0 read every row), and position is the row made current. LayerGrid is bound
    /// again, as ApplyZoomScale does, so that it takes up the table's columns.
    /// </summary>
    private void AddResultRow(string baseFilter, string busyFilter, string loadedFilter, string sortColumn, int startRecord, int maxRecords, int position)
    {
        using (SQLiteDataAdapter adapter = new(baseFilter + busyFilter + loadedFilter, DatabaseConnection))
        {
            // Fill adds rows to GridTable rather than replacing them, which is why ResetResultView
            // calls this only while the grid is empty.
            adapter.Fill(startRecord, maxRecords, GridTable);
        }
        GridBindingSource.DataSource = GridTable;
        this.LayerGrid.DataSource = null;
        this.LayerGrid.DataSource = GridBindingSource;
        // The sort column is looked up by name among LayerGrid's columns after the binding has
        // created them.
        this.LayerGrid.Sort(this.LayerGrid.Columns[sortColumn], System.ComponentModel.ListSortDirection.Ascending);
        // The position is applied after the sort, so it counts rows in the sorted order.
        GridBindingSource.Position = position;
    }
    /// <summary>
    /// Returns the first column of the GridTable row nearest the position, or an empty string when
    /// the table has no rows. Columns 2 and 3 hold latitude and longitude, as DispatchCommand reads
    /// them from LayerGrid.
    /// </summary>
    private string FindNearestEntry(double latitude, double longitude)
    {
        string nearestKey = string.Empty;
        // Starting at MaxValue means the first row is always taken. Because the test is strictly
        // less, the earlier of two equally near rows is kept.
        double nearestDistance = double.MaxValue;
        foreach (System.Data.DataRow row in GridTable.Rows)
        {
            double distance = GeoMath.HaversineDistance(latitude, longitude, Convert.ToDouble(row[2].ToString()), Convert.ToDouble(row[3].ToString()));
            if (distance < nearestDistance)
            {
                nearestDistance = distance;
                nearestKey = row[0].ToString();
            }
        }
        return nearestKey;
    }
    /// <summary>
    /// Makes the row whose first column equals id the current row of LayerGrid. An id that is not
    /// listed leaves the selection as it is.
    /// </summary>
    private void SelectById(string id)
    {
        for (int i = 0; i < GridBindingSource.Count; i++)
        {
            // The id is compared with the text of column 0 of each row in the binding's current
            // order, and the first match wins.
            if (((System.Data.DataRowView)GridBindingSource[i])[0].ToString() == id)
            {
                GridBindingSource.Position = i;
                return;
            }
        }
    }
    /// <summary>
    /// Moves LayerGrid to the first row, in the current sort order, whose first column starts with
    /// text. The list keeps all its rows, and text that starts no row leaves the selection as it
    /// is. FilterBySecondColumn does the same on the second column.
    /// </summary>
    private void FilterByFirstColumn(string text)
    {
        for (int i = 0; i < GridBindingSource.Count; i++)
        {
            // StartsWith with a string argument compares using the current culture. Empty text
            // matches the first row, which moves the selection to position 0.
            if (((System.Data.DataRowView)GridBindingSource[i])[0].ToString().StartsWith(text))
            {
                GridBindingSource.Position = i;
                return;
            }
        }
    }
    /// <summary>
    /// Behaves like FilterByFirstColumn but tests the second column, column 1.
    /// </summary>
    private void FilterBySecondColumn(string text)
    {
        for (int i = 0; i < GridBindingSource.Count; i++)
        {
            // The first row in the current order whose second column starts with the text becomes
            // current.
            if (((System.Data.DataRowView)GridBindingSource[i])[1].ToString().StartsWith(text))
            {
                GridBindingSource.Position = i;
                return;
            }
        }
    }
    /// <summary>
    /// Each of the four known categories sets the three caption labels and lists up to 100 records.
    /// The row count is stored in SelectedIndex. Only the first category uses the base, busy and
    /// loaded query parts. A category that matches none of the four changes nothing.
    /// </summary>
    private void ShowCategory(string category)
    {
        if (category == StringLookup.Get(-1427164313))
        {
            SpeedLabel.Text = string.Empty;
            AltitudeLabel.Text = string.Empty;
            LatitudeLabel.Text = string.Empty;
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
            // The busy and loaded parts are added in the same way as in ResetResultView.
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
    /// Runs the search form of LoadRecords for the same four categories, with ConfigValueBox's text
    /// as the prefix and filter as the column to search. The count is stored in PreviousIndex. An
    /// unknown category changes nothing.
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
            // The busy and loaded parts are included here too, so the search covers the same rows
            // as the listing.
            PreviousIndex = this.LoadRecords(StringLookup.Get(-1427164313), baseFilter, busyFilter, loadedFilter, StringLookup.Get(-1427173934), this.ConfigValueBox.Text, filter);
        }
        else if (category == StringLookup.Get(-1427164397))
        {
            // The three other categories search the table named by the category.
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
    /// <summary>
    /// Lists up to limit records of the category on the side page and returns the row count. The
    /// first category brings its own query parts; the others read the table the category names.
    /// The two categories whose keys send a record's value (ShowCategory captions them) go to
    /// EventGrid, which has the bearing column, and the others to SecondGrid. Distance and bearing
    /// are taken from home, as RecalculateSplits takes them between two points.
    /// </summary>
    private int LoadRecords(string category, string baseFilter, string busyFilter, string loadedFilter, string orderColumn, int limit)
    {
        int count = 0;
        double latitude;
        double longitude;
        decimal distance;
        // SecondGrid is the default, and EventGrid is used for the two categories tested next.
        DataGridView grid = this.SecondGrid;
        if (category == StringLookup.Get(-1427164397) || category == StringLookup.Get(-1427164391))
        {
            grid = this.EventGrid;
        }
        // Only the grid in use is visible, and the other one is hidden.
        this.SecondGrid.Visible = grid == this.SecondGrid;
        this.EventGrid.Visible = grid == this.EventGrid;
        grid.Rows.Clear();
        // With a base part, that part with its optional parts forms the query. Otherwise every
        // column of the table named by the category is read. The limit is passed as a parameter,
        // and the order column is placed directly in the query text.
        SQLiteCommand command = new((baseFilter != string.Empty ? baseFilter + busyFilter + loadedFilter : "select * from " + category) + " order by " + orderColumn + " limit @limit", DatabaseConnection);
        try
        {
            command.Parameters.AddWithValue("@limit", limit);
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    latitude = Convert.ToDouble(reader[StringLookup.Get(-1427176357)].ToString());
                    longitude = Convert.ToDouble(reader[StringLookup.Get(-1427176374)].ToString());
                    // ColorScheme is passed as ConvertUnits' last argument, and the distance is
                    // rounded to one decimal, so 12.34 is shown as 12.3.
                    distance = Convert.ToDecimal(Math.Round(ConvertUnits(HomeLatitude, HomeLongitude, latitude, longitude, ColorScheme), 1));
                    if (grid == this.EventGrid)
                    {
                        // EventGrid rows hold two text columns, the bearing from home rounded to
                        // whole degrees, the distance, then latitude and longitude.
                        this.EventGrid.Rows.Add(new object[] { reader[StringLookup.Get(-1427172883)].ToString(), reader[StringLookup.Get(-1427170137)].ToString(), Math.Round(Convert.ToDecimal(GeoMath.InitialBearing(HomeLatitude, HomeLongitude, latitude, longitude))), distance, latitude, longitude });
                    }
                    else
                    {
                        // SecondGrid rows have the same layout without the bearing.
                        this.SecondGrid.Rows.Add(new object[] { reader[StringLookup.Get(-1427172883)].ToString(), reader[StringLookup.Get(-1427170137)].ToString(), distance, latitude, longitude });
                    }
                    count++;
                }
                if (count > 0)
                {
                    // The first row is made current only when at least one row was read, because
                    // Rows[0] does not exist in an empty grid.
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                }
            }
        }
        finally
        {
            command.Dispose();
        }
        return count;
    }
    /// <summary>
    /// Lists on HeaderGrid the category's records whose searchColumn (one of the two the small
    /// header boxes stand for) starts with searchText, and returns the row count. The query is
    /// chosen as in the six-argument form.
    /// </summary>
    private int LoadRecords(string category, string baseFilter, string busyFilter, string loadedFilter, string orderColumn, string searchText, string searchColumn)
    {
        int count = 0;
        this.HeaderGrid.Rows.Clear();
        // With a base part, the search is joined with "and", so the base part must already end in
        // a where clause. Otherwise a where clause on the category's table is started. The search
        // column is placed directly in the query text.
        SQLiteCommand command = new((baseFilter != string.Empty ? baseFilter + busyFilter + loadedFilter + " and " : "select * from " + category + " where ") + searchColumn + " like @search order by " + orderColumn, DatabaseConnection);
        try
        {
            // The trailing % makes LIKE a prefix match. In SQLite, LIKE ignores case for ASCII
            // letters, and a % or _ in the typed text also acts as a wildcard.
            command.Parameters.AddWithValue("@search", searchText + "%");
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // The cells are kept as text, including latitude and longitude.
                    this.HeaderGrid.Rows.Add(new object[] { reader[StringLookup.Get(-1427172883)].ToString(), reader[StringLookup.Get(-1427170137)].ToString(), reader[StringLookup.Get(-1427176357)].ToString(), reader[StringLookup.Get(-1427176374)].ToString() });
                    count++;
                }
                if (count > 0)
                {
                    this.HeaderGrid.CurrentCell = this.HeaderGrid.Rows[0].Cells[0];
                }
            }
        }
        finally
        {
            command.Dispose();
        }
        return count;
    }
    private void ReloadList()
    {
        // FirstVisibleIndex receives the number of rows FillList read.
        FirstVisibleIndex = FillList();
    }
    private void UpdateLastIndex()
    {
        // When SortKey is empty, the name is taken from the first cell of FourthGrid's current
        // row, so that grid must have a current row.
        if (SortKey != string.Empty)
        {
            // LastVisibleIndex receives the number of rows FindItemIndex listed.
            LastVisibleIndex = FindItemIndex(SortKey);
        }
        else
        {
            LastVisibleIndex = FindItemIndex(FourthGrid.CurrentRow.Cells[0].Value.ToString());
        }
    }
    /// <summary>
    /// Lists the named plan's rows on FilterGrid, cell by cell in the query's column order, and
    /// returns the row count. It reads the plan database with the query SumDecimalValues uses, on
    /// its own connection as FillList does, with the name as a parameter.
    /// </summary>
    private int FindItemIndex(string name)
    {
        int count = 0;
        // The path uses AppDataFolder with a fixed lookup name, not TitleText, so this file stays
        // the same when OpenDatabase's file changes.
        SQLiteConnection connection = new(StringLookup.Get(-1427169969) + AppDataFolder + StringLookup.Get(-1427169926) + StringLookup.Get(-1427169947));
        try
        {
            connection.Open();
            this.FilterGrid.Rows.Clear();
            // The grid is hidden while it fills and shown only after reading ends, so if reading
            // fails it stays hidden.
            this.FilterGrid.Visible = false;
            SQLiteCommand command = new(StringLookup.Get(-1427170908) + StringLookup.Get(-1427171052) + "' || @name || '" + StringLookup.Get(-1427171014) + StringLookup.Get(-1427171022), connection);
            // The given query quotes the name inside its text; here the quotes join it to a parameter.
            command.Parameters.AddWithValue("@name", name ?? string.Empty);
            try
            {
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The array is sized to the grid, and GetValues fills only as many entries
                        // as fit. Grid columns beyond the reader's fields stay null.
                        object[] values = new object[this.FilterGrid.ColumnCount];
                        reader.GetValues(values);
                        this.FilterGrid.Rows.Add(values);
                        count++;
                    }
                    // The first row is selected only when at least one row was added.
                    if (count > 0)
                    {
                        this.FilterGrid.CurrentCell = this.FilterGrid.Rows[0].Cells[0];
                    }
                }
                this.FilterGrid.Visible = true;
            }
            finally
            {
                command.Dispose();
            }
        }
        finally
        {
            // The connection is disposed on every path, including when Open or the query throws.
            connection.Dispose();
        }
        return count;
    }
    /// <summary>
    /// Opens the same database file as FindItemIndex on a new connection for each call, lists three
    /// columns per row on FourthGrid, selects the first row and returns the row count. If reading
    /// fails, the grid stays hidden.
    /// </summary>
    private int FillList()
    {
        int count = 0;
        SQLiteConnection connection = new(StringLookup.Get(-1427169969) + AppDataFolder + StringLookup.Get(-1427169926) + StringLookup.Get(-1427169947));
        try
        {
            connection.Open();
            this.FourthGrid.Rows.Clear();
            this.FourthGrid.Visible = false;
            SQLiteCommand command = new(StringLookup.Get(-1427173913), connection);
            try
            {
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Each row adds three text cells, read by column name rather than by
                        // position.
                        this.FourthGrid.Rows.Add(new object[] { reader[StringLookup.Get(-1427172883)].ToString(), reader[StringLookup.Get(-1427173978)].ToString(), reader[StringLookup.Get(-1427174053)].ToString() });
                        count++;
                    }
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
            // The connection is disposed on every path, including when Open or the query throws.
            connection.Dispose();
        }
        return count;
    }
}
