/*
 * Routes one UI command, given as a screen name plus a button name and a key name, to the action
 * for that screen, so that an on-screen button and its matching key share one code path. A call
 * from a non-UI thread is first marshalled onto the form's thread, and nothing runs unless both
 * EnableZoom and EnablePan are set. The screen without a grid toggles map layers and display flags
 * and repaints MapViewer afterwards. The other screens each drive one grid (LayerGrid, FourthGrid,
 * FilterGrid, HeaderGrid, or SecondGrid/EventGrid), moving its current row, filtering it, or
 * taking a row as a map target or as the record being edited. Screens hand state to each other
 * through shared members such as SortKey, ExportFormat, SelectionKey, IsReady, IsDirty and
 * IsLegendVisible, and SetViewState moves between them.
 */
using System;
using System.Windows.Forms;
using TatukGIS.NDK;

public sealed partial class MapForm: Form
{
    /// <summary>
    /// A branch fires when either the button or the key equals its pair of StringLookup.bb values.
    /// Button is compared first, but either match alone is enough. Inside a screen the pairs are
    /// tested in order and the first match wins, so each press runs at most one action. Most
    /// actions return as soon as they are done. A matched branch whose guard fails falls to the end
    /// of its screen block and does nothing more.
    /// </summary>
    private void DispatchCommand(string screen, string button, string key)
    {
        // All locals are declared here and assigned inside the screen block that reads them. Each
        // grid screen first works out its current row and its last valid row index, and its up and
        // down moves then clamp against that pair.
        int gridRow, fileRow;
        string boxMode, catalogMode;
        int segmentRow, layerRow, increasedPlaces, decreasedPlaces, headerRow, catalogRow;
        TatukGIS.NDK.TGIS_LayerAbstract trackLayer;
        string searchText, headerText, catalogText, pointName;
        double pointLatitude, pointLongitude, layerLatitude, layerLongitude;
        string layerName, firstKey, secondKey, nearestKey, fallbackKey;
        int lastFileRow, lastSegmentRow, lastHeaderRow, lastCatalogRow;
        double catalogLatitude, catalogLongitude;
        string catalogName;
        int lastGridRow;
        double speedValue, altitudeValue, latitudeValue;
        string speedHex, altitudeHex, latitudeHex8, latitudeHex4;

        // WinForms controls may only be touched from the thread that created them. A call from any
        // other thread is re-sent through Invoke with the same three arguments, and this call then
        // ends. Invoke blocks until the re-entered call has run on the UI thread, where
        // InvokeRequired is false, so the body below always executes on the form's thread.
        if (this.InvokeRequired)
        {
            MapForm.CommandHandler handler = new MapForm.CommandHandler(DispatchCommand);
            this.Invoke(handler, new object[] { screen, button, key});
            return;
            
        }
        // With either flag cleared, every command is ignored without any feedback, screen changes
        // included.
        if (EnableZoom && EnablePan)
        {
            // Screen without a grid, made of toggles. Unlike the grid screens, none of its
            // branches returns early. Every press, matched or not, reaches the MapViewer.Update
            // call at the end of this block.
            if (screen == StringLookup.bb(-1427165176))
            {
                if (button == StringLookup.bb(-1427172444) || key == StringLookup.bb(-1427172563))
                {
                    // Raises the precision by one and caps it at 9: from 4 it becomes 5, from 9 it
                    // stays 9. The value goes to the INI file first, then to DecimalPlaces, then
                    // to SetZoomLevel, so the saved setting and the applied one always match.
                    increasedPlaces = DecimalPlaces;
                    increasedPlaces++;
                    if(increasedPlaces>9)
                    {
                        increasedPlaces = 9;
                    }
                    WriteProfileString(StringLookup.bb(-1427164304),StringLookup.bb(-1427171806),increasedPlaces.ToString(),IniFilePath);
                    DecimalPlaces = increasedPlaces;
                    SetZoomLevel(increasedPlaces);
                    // TypeLabel shows the new count between two fixed text pieces. The label is
                    // made visible and AnimationTimer is enabled on each press.
                    TypeLabel.Text = StringLookup.bb(-1427170087) +increasedPlaces.ToString() + StringLookup.bb(-1427166419);
                    TypeLabel.Visible = true;
                    AnimationTimer.Enabled = true;                        
                }
                else if (button == StringLookup.bb(-1427172521) || key == StringLookup.bb(-1427170100))
                {
                    // Mirror of the branch above with a floor of 0: from 3 it becomes 2, from 0 it
                    // stays 0. It writes to the same INI section and key, so both buttons persist
                    // one shared setting.
                    decreasedPlaces = DecimalPlaces;
                    decreasedPlaces--;
                    if (decreasedPlaces < 0)
                    {
                        decreasedPlaces = 0;
                    }
                    WriteProfileString(StringLookup.bb(-1427164304), StringLookup.bb(-1427171806), decreasedPlaces.ToString(), IniFilePath);
                    DecimalPlaces = decreasedPlaces;
                    SetZoomLevel(decreasedPlaces);

                    TypeLabel.Text = StringLookup.bb(-1427170087) + decreasedPlaces.ToString() + StringLookup.bb(-1427166419);
                    TypeLabel.Visible = true;
                    AnimationTimer.Enabled = true;                  
                }
                else if (button == StringLookup.bb(-1427173039) || key == StringLookup.bb(-1427167222))
                {
                    // How this button behaves depends on ServerUrl. When ServerUrl differs from
                    // the compared value, the button toggles the second map item and with it
                    // IsTracking. Otherwise it toggles EnableSnap over CompletedItems.
                    if(ServerUrl != StringLookup.bb(-1427161526))
                    {
                        // MapViewer.Items[1] is cast with as, so an item that is not a
                        // TGIS_LayerAbstract gives null. In that case IsTracking keeps its old
                        // value, and the label updates below are driven by that old value. Items
                        // must hold at least two entries for the index to succeed.
                        trackLayer = MapViewer.Items[1] as TatukGIS.NDK.TGIS_LayerAbstract;
                        if (trackLayer != null)
                        {
                            trackLayer.Active = !trackLayer.Active;
                            IsTracking = trackLayer.Active;
                        }
                        // With tracking off, SecondaryWidget and AltitudeLabel2 follow
                        // AutoRefreshEnabled the same way the auto-refresh toggle sets them. When
                        // auto-refresh is on, the widget is hidden and one text is shown. When it
                        // is off, the other text is shown, and the widget is shown only if
                        // EnableLayers is set.
                        if (!IsTracking)
                        {
                            if (AutoRefreshEnabled)
                            {
                                SecondaryWidget.Visible = false;
                                AltitudeLabel2.Text = StringLookup.bb(-1427171446);
                            }
                            else
                            {
                                if (EnableLayers)
                                {
                                    SecondaryWidget.Visible = true;
                                }
                                AltitudeLabel2.Text = StringLookup.bb(-1427171393);
                            }
                        }
                        else
                        {
                            // Turning tracking on hides the widget and blanks the label. If
                            // auto-refresh was off, it is forced on with the same two calls the
                            // auto-refresh toggle makes: ApplyRotation at heading 0, then
                            // RotateAndRedraw with HeadingDegrees. Unlike that toggle, this forced
                            // switch is not written to the INI file.
                            SecondaryWidget.Visible = false;
                            AltitudeLabel2.Text = string.Empty;
                            if (!AutoRefreshEnabled)
                            {
                                AutoRefreshEnabled = true;
                                ApplyRotation(HomeLatitude, HomeLongitude, 0, true);
                                RotateAndRedraw(HomeLatitude, HomeLongitude, HeadingDegrees, true, false);
                            }
                        }
                    }
                    else
                    {
                        // Snap can only change while CompletedItems has entries. Turning it on
                        // reloads EntryList through LoadFileList, and turning it off passes
                        // CompletedItems to DeleteLayers. SpeedLabel's underline mirrors the new
                        // EnableSnap value.
                        if(CompletedItems.Count>0)
                        {
                            EnableSnap = !EnableSnap;
                            if( EnableSnap )
                            {
                                SpeedLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.Underline;
                                LoadFileList(EntryList);
                            }
                            else
                            {
                                SpeedLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.None;
                                DeleteLayers(CompletedItems);
                            }
                        }
                    }                        
                }
                else if (button == StringLookup.bb(-1427173023) || key == StringLookup.bb(-1427167186))
                {
                    // IsDirty flips only while the legend is visible or a result is ready.
                    // CautionLabel's visibility and LatitudeLabel's underline both follow it, and
                    // the reset branch on this screen clears the same three together.
                    if (IsLegendVisible || IsReady)
                    {
                        IsDirty = !IsDirty;
                        CautionLabel.Visible = IsDirty;
                        if (IsDirty)
                        {
                            LatitudeLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.Underline;
                        }
                        else
                        {
                            LatitudeLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.None;
                        }
                    }
                }
                else if (button == StringLookup.bb(-1427173071) || key == StringLookup.bb(-1427166766))
                {
                    // Tracking above forces auto-refresh on. This condition keeps auto-refresh
                    // from being changed while IsTracking is true, except when ServerUrl equals
                    // the compared value. DebounceTimer is stopped before the state changes and
                    // started again only after the INI write.
                    if(ServerUrl == StringLookup.bb(-1427161526) || !IsTracking)
                    {
                        DebounceTimer.Stop();
                        if (AutoRefreshEnabled)
                        {
                            AutoRefreshEnabled = false;
                            // Switching off applies the current HeadingDegrees, and switching on
                            // resets the rotation to 0 and then calls RotateAndRedraw. The label
                            // texts and the widget visibility set here are the two states the
                            // tracking branch above reads back.
                            ApplyRotation(HomeLatitude, HomeLongitude, HeadingDegrees, true);
                            AltitudeLabel2.Text = StringLookup.bb(-1427171393);
                            if (EnableLayers)
                            {
                                SecondaryWidget.Visible = true;
                            }
                        }
                        else
                        {
                            AutoRefreshEnabled = true;
                            ApplyRotation(HomeLatitude, HomeLongitude, 0, true);
                            RotateAndRedraw(HomeLatitude, HomeLongitude, HeadingDegrees, true, false);
                            AltitudeLabel2.Text = StringLookup.bb(-1427171446);
                            SecondaryWidget.Visible = false;
                        }
                        // The new state is stored as bool text ("True" or "False"). The section
                        // argument is the same StringLookup.bb value that this screen's name is
                        // compared against.
                        WriteProfileString(StringLookup.bb(-1427165176), StringLookup.bb(-1427161819), AutoRefreshEnabled.ToString(), IniFilePath);
                        DebounceTimer.Start();
                    }                        
                }
                else if (button == StringLookup.bb(-1427172825) || key == StringLookup.bb(-1427166862))
                {
                    // Three-state cycle driven by IsRecording and IsPaused: idle goes to recording
                    // (false,false to true,false), recording goes to paused (true,false to
                    // false,true), and paused goes back to idle (false,true to false,false). If
                    // CountryLayer is null while idle, or LakeLayer is null while recording, the
                    // flags do not move and the next press repeats the same step. ParkLayer and
                    // ZoneLayer follow the same cycle whenever ParkLayer exists.
                    if (!IsRecording && !IsPaused)
                    {
                        if (CountryLayer != null)
                        {
                            CountryLayer.Active = true;
                            IsRecording = true;
                            LakeLayer.Active = false;
                            IsPaused = false;
                        }
                        if (ParkLayer != null)
                        {
                            ParkLayer.Active = true;
                            ZoneLayer.Active = false;                                
                        }
                    }
                    else if (IsRecording)
                    {
                        if (LakeLayer != null)
                        {
                            CountryLayer.Active = false;
                            IsRecording = false;
                            LakeLayer.Active = true;
                            IsPaused = true;
                        }
                        if (ParkLayer != null)
                        {
                            ParkLayer.Active = false;
                            ZoneLayer.Active = true;
                        }
                    }
                    else if (IsPaused)
                    {
                        CountryLayer.Active = false;
                        IsRecording = false;
                        LakeLayer.Active = false;
                        IsPaused = false;
                        if (ParkLayer != null)
                        {
                            ParkLayer.Active = false;
                            ZoneLayer.Active = false;
                        }
                    }

                    // SetZoomLevel is applied again with the unchanged DecimalPlaces once the
                    // layer states have changed.
                    SetZoomLevel(DecimalPlaces);                        

                    // The underline marks both the recording state and the paused state, and is
                    // cleared only in the idle state.
                    if (IsPaused || IsRecording)
                    {
                        BearingLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.Underline;
                    }
                    else
                    {
                        BearingLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.None;
                    }
                }
                else if (button == StringLookup.bb(-1427172408) || key == StringLookup.bb(-1427166879))
                {
                    // Each of the three layers that exists is flipped on its own. ShowCompassRose
                    // takes the state of the last one flipped, so AirportLayer decides it when
                    // present. If none of the three exists, ShowCompassRose keeps its old value
                    // and only the underline is set again.
                    if (StateLayer != null)
                    {
                        StateLayer.Active = !StateLayer.Active;
                        ShowCompassRose = StateLayer.Active;
                    }
                    if (WaterwayLayer != null)
                    {
                        WaterwayLayer.Active = !WaterwayLayer.Active;
                        ShowCompassRose = WaterwayLayer.Active;
                    }
                    if (AirportLayer != null)
                    {
                        AirportLayer.Active = !AirportLayer.Active;
                        ShowCompassRose = AirportLayer.Active;
                    }

                    if (ShowCompassRose)
                    {
                        ElevationLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.Underline;
                    }
                    else
                    {
                        ElevationLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.None;
                    }                        
                }
                else if (button == StringLookup.bb(-1427172367) || key == StringLookup.bb(-1427166960))
                {
                    // RailLayer gates the whole group. CityLayer and CountyLayer are flipped only
                    // when RailLayer exists, and ShowAxes copies RailLayer alone. The two optional
                    // layers therefore stay in step with it only if they started in the same
                    // state.
                    if (RailLayer != null)
                    {
                        RailLayer.Active = !RailLayer.Active;
                        if(CityLayer!=null)
                        {
                            CityLayer.Active = !CityLayer.Active;
                        }
                        if( CountyLayer != null )
                        {
                            CountyLayer.Active = !CountyLayer.Active;
                        }
                        ShowAxes = RailLayer.Active;
                    }

                    if (ShowAxes)
                    {
                        MinLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.Underline;
                    }
                    else
                    {
                        MinLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.None;
                    }
                }
                else if (button == StringLookup.bb(-1427172454) || key == StringLookup.bb(-1427166969))
                {
                    // Same pattern as the group above: RoadLayer flips with RiverLayer, and
                    // ShowGrid2 copies RiverLayer's new state. With no RiverLayer, nothing changes
                    // except that the underline is set again from the old flag.
                    if (RiverLayer != null)
                    {
                        RiverLayer.Active = !RiverLayer.Active;
                        if(RoadLayer != null)
                        {
                            RoadLayer.Active = !RoadLayer.Active;
                        }                            
                        ShowGrid2 = RiverLayer.Active;
                    }

                    if (ShowGrid2)
                    {
                        GroundSpeedLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.Underline;
                    }
                    else
                    {
                        GroundSpeedLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.None;
                    }
                }
                else if (button == StringLookup.bb(-1427172477) || key == StringLookup.bb(-1427166922))
                {
                    // IsZoomed copies ContourLayer's new state, and MachLabel's underline follows
                    // it. With no ContourLayer, IsZoomed keeps its previous value.
                    if (ContourLayer != null)
                    {
                        ContourLayer.Active = !ContourLayer.Active;
                        IsZoomed = ContourLayer.Active;
                    }

                    if (IsZoomed)
                    {
                        MachLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.Underline;
                    }
                    else
                    {
                        MachLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.None;
                    }
                }
                else if (button == StringLookup.bb(-1427172999) || key == StringLookup.bb(-1427167176))
                {
                    // PointLayer, LineLayer and PolygonLayer are flipped together with TrackLayer,
                    // and IsAnimating copies TrackLayer alone. The four stay in step only as long
                    // as they started in the same state.
                    if (TrackLayer != null)
                    {
                        TrackLayer.Active = !TrackLayer.Active;
                        PointLayer.Active = !PointLayer.Active;
                        LineLayer.Active = !LineLayer.Active;
                        PolygonLayer.Active = !PolygonLayer.Active;
                        IsAnimating = TrackLayer.Active;
                    }

                    if (IsAnimating)
                    {
                        AltitudeLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.Underline;
                    }
                    else
                    {
                        AltitudeLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.None;
                    }
                }
                else if (button == StringLookup.bb(-1427172671) || key == StringLookup.bb(-1427166730))
                {
                    // These four buttons pass SetViewState the same values that the other screen
                    // blocks in this method compare screen against. Because this block does not
                    // return early, MapViewer.Update still runs after the switch.
                    SetViewState(StringLookup.bb(-1427171502));
                }
                else if (button == StringLookup.bb(-1427172631) || key == StringLookup.bb(-1427166748))
                {
                    SetViewState(StringLookup.bb(-1427173228));
                }
                else if (button == StringLookup.bb(-1427172719) || key == StringLookup.bb(-1427166822))
                {
                    SetViewState(StringLookup.bb(-1427172890));
                }
                else if (button == StringLookup.bb(-1427172679) || key == StringLookup.bb(-1427166840))
                {
                    SetViewState(StringLookup.bb(-1427172958));
                }
                else if (button == StringLookup.bb(-1427172702) || key == StringLookup.bb(-1427166785))
                {
                    // Reset applies only when a result is ready. It calls ClearAll, blanks
                    // TemperatureLabel2 and LatitudeLabel, and clears IsDirty together with its
                    // caution label and underline. IsReady itself is left as it is.
                    if (IsReady)
                    {
                        ClearAll();
                        TemperatureLabel2.Text = string.Empty;
                        if (IsDirty)
                        {
                            IsDirty = false;
                            CautionLabel.Visible = IsDirty;
                            LatitudeLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.None;
                        }
                        LatitudeLabel.Text = string.Empty;
                    }
                }

                // MapViewer.Update runs for every command on this screen, including presses that
                // matched no pair.
                MapViewer.Update();
                return;
            }
            else if (screen == StringLookup.bb(-1427171502))
            {
                // An empty layer list leaves CurrentRow null; the row index then stays 0.
                layerRow = 0;
                if (LayerGrid.CurrentRow != null)
                {
                    layerRow = LayerGrid.CurrentRow.Index;
                }
                // The binding manager's Count gives the number of rows, so 5 rows make the last
                // index 4. An empty list gives -1, so the down-move test 0 < -1 fails and the
                // cursor cannot move.
                int lastLayerRow = LayerGrid.BindingContext[LayerGrid.DataSource].Count-1;
                if (button == StringLookup.bb(-1427172647) || key == StringLookup.bb(-1427166784))
                {
                    // The three screen-switch buttons return at once, and none of the row work
                    // below runs.
                    SetViewState(StringLookup.bb(-1427165176));
                    return;
                }
                else if (button == StringLookup.bb(-1427172631) || key == StringLookup.bb(-1427166748))
                {
                    SetViewState(StringLookup.bb(-1427173228));
                    return;
                }
                else if (button == StringLookup.bb(-1427172719) || key == StringLookup.bb(-1427166822))
                {
                    SetViewState(StringLookup.bb(-1427172890));
                    return;
                }
                else if (button == StringLookup.bb(-1427172679) || key == StringLookup.bb(-1427166840))
                {
                    // On an empty list there is no row to take, and the key does nothing.
                    if (LayerGrid.CurrentRow != null)
                    {
                        // Turns the current row into a map target. Cells 2 and 3 are read as
                        // FormattedValue text and parsed with double.Parse under the current
                        // culture, which throws FormatException on non-numeric text. Cell 0 gives
                        // the name. The row's values and the home position are stored in the
                        // Min/Max fields, then UpdateResult and AddLineShape receive those fields
                        // in that argument order. IsReady is set and control returns to the toggle
                        // screen. The catalog and grid screens repeat this sequence.
                        ClearAll();
                        layerLatitude = 0;
                        layerLongitude = 0;
                        layerName = string.Empty;
                        layerLatitude = double.Parse(LayerGrid.Rows[layerRow].Cells[2].FormattedValue.ToString());
                        layerLongitude = double.Parse(LayerGrid.Rows[layerRow].Cells[3].FormattedValue.ToString());
                        layerName = LayerGrid.Rows[layerRow].Cells[0].FormattedValue.ToString();
                        MinLatitude = layerLatitude;
                        MaxLatitude = layerLongitude;
                        SelectedLayerName = layerName;
                        MinLongitude = HomeLatitude;
                        MaxLongitude = HomeLongitude;
                        SelectedFieldName = string.Empty;
                        UpdateResult(SelectedFieldName,SelectedLayerName,MinLongitude,MaxLongitude,MinLatitude,MaxLatitude,DeltaX);
                        AddLineShape(MinLongitude,MaxLongitude,MinLatitude,MaxLatitude);
                        IsReady = true;
                        SetViewState(StringLookup.bb(-1427165176));
                        return;
                    }
                }
                else if (button == StringLookup.bb(-1427172702) || key == StringLookup.bb(-1427166785))
                {
                    if (LayerGrid.CurrentRow != null)
                    {
                        // The grid selects full rows, so its current row is SelectedRows[0].
                        firstKey = LayerGrid.SelectedRows[0].Cells[0].Value.ToString();
                        secondKey = LayerGrid.SelectedRows[0].Cells[1].Value.ToString();
                        // The key press alternates the sort column. When the grid is sorted on
                        // column 1, it switches to column 0 ascending, shows AltitudeBox and
                        // filters on the row's column-0 value. Otherwise it switches to column 1,
                        // shows LongitudeBox and filters on column 1. Both keys are read before
                        // the Sort call, so they come from the row that was current when the key
                        // was pressed.
                        if(LayerGrid.SortedColumn == LayerGrid.Columns[1])
                        {
                            AltitudeBox.Visible = true;
                            LongitudeBox.Visible = false;
                            LayerGrid.Sort(LayerGrid.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
                            // When the chosen key is empty, the grid is still re-sorted but no
                            // filter is applied.
                            if(firstKey!= string.Empty)
                            {
                                FilterByFirstColumn(firstKey);
                                return;
                            }
                        }
                        else
                        {
                            AltitudeBox.Visible = false;
                            LongitudeBox.Visible = true;
                            LayerGrid.Sort(LayerGrid.Columns[1], System.ComponentModel.ListSortDirection.Ascending);
                            if(secondKey!= string.Empty)
                            {
                                FilterBySecondColumn(secondKey);
                                return;
                            }
                        }
                    }
                }
                else if (button == StringLookup.bb(-1427172789) || key == StringLookup.bb(-1427166802))
                {
                    // Starting the search over clears both text boxes and ImportPath, then filters
                    // on the entry FindNearestEntry returns for the home position. An empty result
                    // leaves the grid as it was, with the boxes already cleared.
                    LatitudeBox.Text = string.Empty;
                    ConfigSectionBox.Text = string.Empty;
                    ImportPath = string.Empty;

                    nearestKey = FindNearestEntry(HomeLatitude, HomeLongitude);
                    if (nearestKey != string.Empty)
                    {
                        FilterByFirstColumn(nearestKey);
                        return;
                    }
                }
                else if (button == StringLookup.bb(-1427172497) || key == StringLookup.bb(-1427170055))
                {
                    // Backspace removes the last character of LatitudeBox, so "abc" becomes "ab",
                    // and then refilters on the column the grid is sorted by. Column 0 uses
                    // FilterByFirstColumn, and any other sort state uses FilterBySecondColumn.
                    // When the box ends up empty, the nearest-entry filter is applied instead. An
                    // already empty box does nothing.
                    if(LatitudeBox.Text.Length>0)
                    {
                        searchText = LatitudeBox.Text;
                        searchText = searchText.Substring(0,searchText.Length-1);
                        LatitudeBox.Text = searchText;
                        ConfigSectionBox.Text = string.Empty;
                        ImportPath = string.Empty;

                        if (LatitudeBox.Text != string.Empty)
                        {
                            if (LayerGrid.SortedColumn == LayerGrid.Columns[0])
                            {
                                FilterByFirstColumn(LatitudeBox.Text);
                                return;
                            }
                            else
                            {
                                FilterBySecondColumn(LatitudeBox.Text);
                                return;
                            }
                        }
                        else
                        {
                            fallbackKey = FindNearestEntry(HomeLatitude, HomeLongitude);
                            if (fallbackKey != string.Empty)
                            {
                                FilterByFirstColumn(fallbackKey);
                                return;
                            }
                        }
                    }                        
                }
                else if (button == StringLookup.bb(-1427172541) || key == StringLookup.bb(-1427170073))
                {
                    // Appends the pending ConfigSectionBox text to the search text, so "ab" plus
                    // "c" gives "abc". It then clears the pending box and ImportPath and refilters
                    // on the current sort column. Nothing happens when there is no pending text.
                    if(ConfigSectionBox.Text != string.Empty)
                    {
                        LatitudeBox.Text = LatitudeBox.Text + ConfigSectionBox.Text;
                        ConfigSectionBox.Text = string.Empty;
                        ImportPath = string.Empty;
                        if (LayerGrid.SortedColumn == LayerGrid.Columns[0])
                        {
                            FilterByFirstColumn(LatitudeBox.Text);
                            return;
                        }
                        else
                        {
                            FilterBySecondColumn(LatitudeBox.Text);
                            return;
                        }
                    }                        
                }
                else if (button == StringLookup.bb(-1427172608) || key == StringLookup.bb(-1427170164))
                {
                    // Moving down stops at the last row: with 5 rows, row 4 stays put. Setting
                    // CurrentCell changes CurrentRow, so the next call reads the new index.
                    if(layerRow < lastLayerRow)
                    {
                        LayerGrid.CurrentCell = LayerGrid.Rows[layerRow + 1].Cells[0];
                        return;
                    }
                }
                else if (button == StringLookup.bb(-1427172588) || key == StringLookup.bb(-1427170118))
                {
                    // Moving up stops at row 0.
                    if(layerRow>0)
                    {
                        LayerGrid.CurrentCell = LayerGrid.Rows[layerRow - 1].Cells[0];
                        return;
                    }
                }
                else
                {
                    // Any other button or key on this screen goes to UpdateSelectionState. The
                    // HeaderGrid screens do the same, while the FourthGrid, FilterGrid and
                    // SecondGrid/EventGrid screens drop unmatched presses.
                    UpdateSelectionState(button, key);
                    return;
                }
            }
            else if (screen == StringLookup.bb(-1427173228))
            {
                // FourthGrid screen. FirstVisibleIndex is treated as FourthGrid's row count. With
                // 0 rows, both indexes stay 0, CurrentRow is never read, and the actions that need
                // a row are skipped by their own FirstVisibleIndex > 0 guards.
                fileRow = 0;
                lastFileRow = 0;
                if(FirstVisibleIndex>0)
                {
                    fileRow = FourthGrid.CurrentRow.Index;
                    lastFileRow = FirstVisibleIndex - 1;
                }

                if (button == StringLookup.bb(-1427172647) || key == StringLookup.bb(-1427166784))
                {
                    SetViewState(StringLookup.bb(-1427165176));
                    return;
                }
                else if (button == StringLookup.bb(-1427172671) || key == StringLookup.bb(-1427166730))
                {
                    SetViewState(StringLookup.bb(-1427171502));
                    return;
                }
                else if (button == StringLookup.bb(-1427172719) || key == StringLookup.bb(-1427166822))
                {
                    SetViewState(StringLookup.bb(-1427172890));
                    return;
                }
                else if (button == StringLookup.bb(-1427172679) || key == StringLookup.bb(-1427166840))
                {
                    SetViewState(StringLookup.bb(-1427172958));
                    return;
                }
                else if (button == StringLookup.bb(-1427172702) || key == StringLookup.bb(-1427166785))
                {
                    if (FirstVisibleIndex > 0)
                    {
                        // DeleteEntries gets the current row's column-0 value.
                        DeleteEntries(FourthGrid.Rows[fileRow].Cells[0].Value.ToString());
                        return;
                    }
                }
                else if (button == StringLookup.bb(-1427172789) || key == StringLookup.bb(-1427166802))
                {
                    // AddSequenceRow runs first. The row at index FirstVisibleIndex-1, the last
                    // one, is then made current, and its column-0 value becomes SortKey before the
                    // switch to the FilterGrid screen, which reads SortKey.
                    AddSequenceRow();
                    FourthGrid.CurrentCell = FourthGrid.Rows[FirstVisibleIndex-1].Cells[0];
                    SortKey = FourthGrid.Rows[FourthGrid.CurrentRow.Index].Cells[0].Value.ToString();
                    SetViewState(StringLookup.bb(-1427173295));
                    return;
                }
                else if (button == StringLookup.bb(-1427172756) || key == StringLookup.bb(-1427166883))
                {
                    if (FirstVisibleIndex > 0)
                    {
                        // Opens the current row for editing by putting its column-0 value into
                        // SortKey and switching to the FilterGrid screen.
                        SortKey = FourthGrid.Rows[fileRow].Cells[0].Value.ToString();
                        SetViewState(StringLookup.bb(-1427173295));
                        return;
                    }                        
                }
                else if (button == StringLookup.bb(-1427172608) || key == StringLookup.bb(-1427170164))
                {
                    // After moving down, FuelLabel and TemperatureLabel2 each get one marker text
                    // if the legend is visible and the new row's key equals SelectionKey, the row
                    // that was loaded. Otherwise they get their default texts. The two tests are
                    // the same and are evaluated separately.
                    if(fileRow<lastFileRow)
                    {
                        FourthGrid.CurrentCell = FourthGrid.Rows[fileRow + 1].Cells[0];
                        if( IsLegendVisible && SelectionKey == FourthGrid.Rows[fileRow+1].Cells[0].Value.ToString() )
                        {
                            FuelLabel.Text = StringLookup.bb(-1427163992);
                        }
                        else
                        {
                            FuelLabel.Text = StringLookup.bb(-1427173211);
                        }
                        if( IsLegendVisible && SelectionKey == FourthGrid.Rows[fileRow + 1].Cells[0].Value.ToString())
                        {
                            TemperatureLabel2.Text = StringLookup.bb(-1427163992);
                        }
                        else
                        {
                            TemperatureLabel2.Text = StringLookup.bb(-1427173281);
                        }
                        return;
                    }
                }
                else if (button == StringLookup.bb(-1427172588) || key == StringLookup.bb(-1427170118))
                {
                    // Moving up does the same as moving down, with the same label checks against
                    // the row above.
                    if (fileRow > 0)
                    {
                        FourthGrid.CurrentCell = FourthGrid.Rows[fileRow - 1].Cells[0];
                        if (IsLegendVisible && SelectionKey == FourthGrid.Rows[fileRow-1].Cells[0].Value.ToString())
                        {
                            FuelLabel.Text = StringLookup.bb(-1427163992);
                        }
                        else
                        {
                            FuelLabel.Text = StringLookup.bb(-1427173211);
                        }
                        if (IsLegendVisible && SelectionKey == FourthGrid.Rows[fileRow-1].Cells[0].Value.ToString())
                        {
                            TemperatureLabel2.Text = StringLookup.bb(-1427163992);
                        }
                        else
                        {
                            TemperatureLabel2.Text = StringLookup.bb(-1427173281);
                        }
                        return;
                    }
                }
                else if (button == StringLookup.bb(-1427172825) || key == StringLookup.bb(-1427166862))
                {
                    // Loading needs at least one row and no legend already shown, so a second load
                    // is refused until the unload button has cleared IsLegendVisible. The row's
                    // column-0 value is passed to LoadSegmentsFromDatabase and stored in
                    // SelectionKey. FilterKey is set, and control returns to the toggle screen.
                    if ( FirstVisibleIndex > 0 && !IsLegendVisible )
                    {
                        ClearAll();
                        LoadSegmentsFromDatabase(FourthGrid.Rows[fileRow].Cells[0].Value.ToString(), true);
                        SelectionKey = FourthGrid.Rows[fileRow].Cells[0].Value.ToString();
                        FilterKey = StringLookup.bb(-1427165040);
                        IsLegendVisible = true;
                        SetViewState(StringLookup.bb(-1427165176));
                        return;
                    }
                }
                else if (button == StringLookup.bb(-1427172408) || key == StringLookup.bb(-1427166879))
                {                        
                    // Unload clears IsDirty the same way the toggle screen's reset does, blanks
                    // the labels, calls ClearAll, and clears IsLegendVisible, SelectionKey and
                    // FilterKey.
                    if (IsLegendVisible)
                    {
                        if (IsDirty)
                        {
                            IsDirty = false;
                            CautionLabel.Visible = IsDirty;
                            LatitudeLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.None;
                        }
                        LatitudeLabel.Text = string.Empty;
                        ClearAll();
                        BearingLabel.Text = StringLookup.bb(-1427173192);
                        ElevationLabel.Text = string.Empty;
                        IsLegendVisible = false;
                        SelectionKey = string.Empty;
                        FilterKey = string.Empty;
                        // IsLegendVisible has just been set to false, so both tests fail and both
                        // labels always get their default texts. Because && stops at the false
                        // flag, FourthGrid.Rows[fileRow] is never read here.
                        if (IsLegendVisible && SelectionKey == FourthGrid.Rows[fileRow].Cells[0].Value.ToString())
                        {
                            FuelLabel.Text = StringLookup.bb(-1427163992);
                        }
                        else
                        {
                            FuelLabel.Text = StringLookup.bb(-1427173211);
                        }
                        if (IsLegendVisible && SelectionKey == FourthGrid.Rows[fileRow].Cells[0].Value.ToString())
                        {
                            TemperatureLabel2.Text = StringLookup.bb(-1427163992);
                        }
                        else
                        {
                            TemperatureLabel2.Text = StringLookup.bb(-1427173281);
                        }
                        return;
                    }
                }
            }
            else if (screen == StringLookup.bb(-1427173295))
            {
                // FilterGrid screen. LastVisibleIndex is used as its row count in the same way
                // FirstVisibleIndex is used for FourthGrid.
                segmentRow = 0;
                lastSegmentRow = 0;
                if (LastVisibleIndex>0)
                {
                    segmentRow = FilterGrid.CurrentRow.Index;
                    lastSegmentRow = LastVisibleIndex - 1;
                }

                if (button == StringLookup.bb(-1427172631) || key == StringLookup.bb(-1427166748))
                {
                    // Going back passes SortKey to LoadPairValues before clearing it, then returns
                    // to the FourthGrid screen.
                    LoadPairValues(SortKey);
                    SortKey = string.Empty;
                    SetViewState(StringLookup.bb(-1427173228));
                    return;
                }
                else if (button == StringLookup.bb(-1427172702) || key == StringLookup.bb(-1427166785))
                {
                    if (LastVisibleIndex>0)
                    {   
                        // SaveEntry gets the current row's column 7 first and its column 0 second.
                        SaveEntry(FilterGrid.Rows[segmentRow].Cells[7].Value.ToString(), FilterGrid.Rows[segmentRow].Cells[0].Value.ToString());
                        return;
                    }
                }
                else if (button == StringLookup.bb(-1427172789) || key == StringLookup.bb(-1427166802))
                {
                    // ExportFormat carries the one-based position of the current row as text, so
                    // row 0 gives "1" and row 4 gives "5". An empty grid gives a fixed
                    // StringLookup.bb value instead. The HeaderGrid screen later passes
                    // ExportFormat to UpdateAdjustedValue.
                    LastMessage = StringLookup.bb(-1427173342);
                    if( LastVisibleIndex>0 )
                    {
                        ExportFormat = (segmentRow+1).ToString();
                    }
                    else
                    {
                        ExportFormat = StringLookup.bb(-1427163929);
                    }
                    SetViewState(StringLookup.bb(-1427173270));
                    return;
                }
                else if (button == StringLookup.bb(-1427172756) || key == StringLookup.bb(-1427166883))
                {
                    // This path sets a different LastMessage and leaves ExportFormat holding
                    // whatever an earlier press stored.
                    LastMessage = StringLookup.bb(-1427165197);
                    SetViewState(StringLookup.bb(-1427173270));
                    return;
                }
                else if (button == StringLookup.bb(-1427172608) || key == StringLookup.bb(-1427170164))
                {
                    // Moves down one row in FilterGrid, stopping at the last row.
                    if (segmentRow < lastSegmentRow)
                    {
                        FilterGrid.CurrentCell = FilterGrid.Rows[segmentRow+1].Cells[0];
                        return;
                    }
                }
                else if (button == StringLookup.bb(-1427172588) || key == StringLookup.bb(-1427170118))
                {
                    // Moves up one row in FilterGrid, stopping at row 0.
                    if( segmentRow> 0)
                    {
                        FilterGrid.CurrentCell = FilterGrid.Rows[segmentRow - 1].Cells[0];
                        return;
                    }
                }

            }
            else if (screen == StringLookup.bb(-1427173270))
            {
                // HeaderGrid screen. PreviousIndex is used as HeaderGrid's row count.
                headerRow = 0;
                lastHeaderRow = 0;
                // boxMode mirrors which of the two small header boxes is visible. FilterCategory
                // receives it with every refresh.
                boxMode = StringLookup.bb(-1427172883);
                if(HeaderSmallBoxB.Visible)
                {
                    boxMode = StringLookup.bb(-1427170137);
                }
                if (PreviousIndex > 0)
                {
                    headerRow = HeaderGrid.CurrentRow.Index;
                    lastHeaderRow = PreviousIndex - 1;
                }

                if (button == StringLookup.bb(-1427172647) || key == StringLookup.bb(-1427166784))
                {
                    // Each of these four buttons puts a category value into ConfigKeyBox and
                    // refilters. They are the same four values that ShowCategory receives from the
                    // SecondGrid/EventGrid screen.
                    ConfigKeyBox.Text = StringLookup.bb(-1427171418);
                    FilterCategory(ConfigKeyBox.Text,boxMode);
                    return;
                }
                else if (button == StringLookup.bb(-1427172671) || key == StringLookup.bb(-1427166730))
                {
                    ConfigKeyBox.Text = StringLookup.bb(-1427164391);
                    FilterCategory(ConfigKeyBox.Text, boxMode);
                    return;
                }
                else if (button == StringLookup.bb(-1427172631) || key == StringLookup.bb(-1427166748))
                {
                    ConfigKeyBox.Text = StringLookup.bb(-1427164397);
                    FilterCategory(ConfigKeyBox.Text, boxMode);
                    return;
                }
                else if (button == StringLookup.bb(-1427172719) || key == StringLookup.bb(-1427166822))
                {
                    ConfigKeyBox.Text = StringLookup.bb(-1427164313);
                    FilterCategory(ConfigKeyBox.Text, boxMode);
                    return;
                }
                else if (button == StringLookup.bb(-1427172679) || key == StringLookup.bb(-1427166840))
                {
                    // With DateLabel filled in, the totals for SortKey are rebuilt in order
                    // (cumulative times, splits, decimal sums), and control goes back to the
                    // FilterGrid screen.
                    if (DateLabel.Text != string.Empty)
                    {
                        RebuildCumulativeTimes(SortKey);
                        RecalculateSplits(SortKey);
                        SumDecimalValues(SortKey);
                        SetViewState(StringLookup.bb(-1427173295));
                        return;
                    }
                }
                else if (button == StringLookup.bb(-1427172702) || key == StringLookup.bb(-1427166785))
                {
                    // Swaps which small box is visible and recomputes boxMode at the same time, so
                    // the refilter below already uses the new mode. Both text boxes are cleared
                    // first.
                    if(HeaderSmallBoxB.Visible)
                    {
                        HeaderSmallBoxA.Visible = true;
                        HeaderSmallBoxB.Visible = false;
                        boxMode = StringLookup.bb(-1427172883);
                    }
                    else
                    {
                        HeaderSmallBoxA.Visible = false;
                        HeaderSmallBoxB.Visible = true;
                        boxMode = StringLookup.bb(-1427170137);
                    }
                    ConfigValueBox.Text = string.Empty;
                    ConfigFileBox.Text = string.Empty;
                    FilterCategory(ConfigKeyBox.Text, boxMode);
                    return;
                }
                else if (button == StringLookup.bb(-1427172789) || key == StringLookup.bb(-1427166802))
                {
                    // Clears both text boxes and ImportPath, then refilters on the current
                    // category and mode.
                    ConfigValueBox.Text = string.Empty;
                    ConfigFileBox.Text = string.Empty;
                    ImportPath = string.Empty;
                    FilterCategory(ConfigKeyBox.Text, boxMode);
                    return;
                }
                else if (button == StringLookup.bb(-1427172497) || key == StringLookup.bb(-1427170055))
                {
                    // Backspace on ConfigValueBox, the same as on the layer list: "abc" becomes
                    // "ab" and the grid is refiltered. An empty box does nothing.
                    if (ConfigValueBox.Text.Length > 0)
                    {
                        headerText = ConfigValueBox.Text;
                        headerText = headerText.Substring(0, headerText.Length - 1);
                        ConfigValueBox.Text = headerText;
                        ConfigFileBox.Text = string.Empty;
                        ImportPath = string.Empty;
                        FilterCategory(ConfigKeyBox.Text, boxMode);
                        return;
                    }
                }
                else if (button == StringLookup.bb(-1427172541) || key == StringLookup.bb(-1427170073))
                {
                    // Unlike the layer-list append, this runs even when ConfigFileBox is empty,
                    // which only clears ImportPath and refilters.
                    ConfigValueBox.Text = ConfigValueBox.Text + ConfigFileBox.Text;
                    ConfigFileBox.Text = string.Empty;
                    ImportPath = string.Empty;
                    FilterCategory(ConfigKeyBox.Text, boxMode);
                    return;
                }
                else if (button == StringLookup.bb(-1427172756) || key == StringLookup.bb(-1427166883))
                {
                    // FuelLabel's text decides between inserting a record and updating one. Any
                    // other text makes the button do nothing. The name comes from column 0, or
                    // from column 1 when column 0 is empty, and columns 2 and 3 are always passed.
                    // An insert stays on this screen and refilters.
                    if(FuelLabel.Text == StringLookup.bb(-1427173250))
                    {
                        if (PreviousIndex > 0)
                        {
                            if (HeaderGrid.CurrentRow.Cells[0].Value.ToString() != string.Empty)
                            {
                                InsertRecord(SortKey, HeaderGrid.CurrentRow.Cells[0].Value.ToString(), HeaderGrid.CurrentRow.Cells[2].Value.ToString(), HeaderGrid.CurrentRow.Cells[3].Value.ToString());
                            }
                            else
                            {
                                InsertRecord(SortKey, HeaderGrid.CurrentRow.Cells[1].Value.ToString(), HeaderGrid.CurrentRow.Cells[2].Value.ToString(), HeaderGrid.CurrentRow.Cells[3].Value.ToString());
                            }                                
                            ConfigValueBox.Text = string.Empty;
                            ConfigFileBox.Text = string.Empty;
                            FilterCategory(ConfigKeyBox.Text,boxMode);
                            return;
                        }
                    }
                    else if(FuelLabel.Text == StringLookup.bb(-1427173264))
                    {
                        // An update refilters only when rows exist, but it always recomputes the
                        // totals for SortKey and returns to the FilterGrid screen, even with an
                        // empty grid.
                        if (PreviousIndex > 0)
                        {
                            if (HeaderGrid.CurrentRow.Cells[0].Value.ToString() != string.Empty)
                            {
                                UpdateAdjustedValue(SortKey, ExportFormat, HeaderGrid.CurrentRow.Cells[0].Value.ToString(), HeaderGrid.CurrentRow.Cells[2].Value.ToString(), HeaderGrid.CurrentRow.Cells[3].Value.ToString());
                            }
                            else
                            {
                                UpdateAdjustedValue(SortKey, ExportFormat, HeaderGrid.CurrentRow.Cells[1].Value.ToString(), HeaderGrid.CurrentRow.Cells[2].Value.ToString(), HeaderGrid.CurrentRow.Cells[3].Value.ToString());
                            }
                            ConfigValueBox.Text = string.Empty;
                            ConfigFileBox.Text = string.Empty;
                            FilterCategory(ConfigKeyBox.Text,boxMode);
                        }
                        RebuildCumulativeTimes(SortKey);
                        RecalculateSplits(SortKey);
                        SumDecimalValues(SortKey);
                        SetViewState(StringLookup.bb(-1427173295));
                        return;
                    }
                }
                else if (button == StringLookup.bb(-1427172608) || key == StringLookup.bb(-1427170164))
                {
                    // Moves down one row in HeaderGrid, stopping at the last row.
                    if(headerRow < lastHeaderRow)
                    {
                        HeaderGrid.CurrentCell = HeaderGrid.Rows[headerRow + 1].Cells[0];
                        return;
                    }
                }
                else if (button == StringLookup.bb(-1427172588) || key == StringLookup.bb(-1427170118))
                {
                    // Moves up one row in HeaderGrid, stopping at row 0.
                    if(headerRow>0)
                    {
                        HeaderGrid.CurrentCell = HeaderGrid.Rows[headerRow - 1].Cells[0];
                        return;
                    }
                }
                else
                {
                    UpdateSelectionState(button, key);
                    return;
                }
            }
            else if (screen == StringLookup.bb(-1427172958))
            {
                // Catalog screen. It works on the same HeaderGrid, small boxes and ConfigKeyBox as
                // the screen above, with catalogMode in place of boxMode and PreviousIndex as the
                // row count.
                catalogRow = 0;
                lastCatalogRow = 0;
                catalogMode = StringLookup.bb(-1427172883);
                if(HeaderSmallBoxB.Visible)
                {
                    catalogMode = StringLookup.bb(-1427170137);
                }

                if (PreviousIndex > 0)
                {
                    catalogRow = HeaderGrid.CurrentRow.Index;
                    lastCatalogRow = PreviousIndex - 1;
                }

                if (button == StringLookup.bb(-1427172647) || key == StringLookup.bb(-1427166784))
                {
                    ConfigKeyBox.Text = StringLookup.bb(-1427171418);
                    FilterCategory(ConfigKeyBox.Text, catalogMode);
                    return;
                }
                else if (button == StringLookup.bb(-1427172671) || key == StringLookup.bb(-1427166730))
                {
                    ConfigKeyBox.Text = StringLookup.bb(-1427164391);
                    FilterCategory(ConfigKeyBox.Text, catalogMode);
                    return;
                }
                else if (button == StringLookup.bb(-1427172631) || key == StringLookup.bb(-1427166748))
                {
                    ConfigKeyBox.Text = StringLookup.bb(-1427164397);
                    FilterCategory(ConfigKeyBox.Text, catalogMode);
                    return;
                }
                else if (button == StringLookup.bb(-1427172719) || key == StringLookup.bb(-1427166822))
                {
                    ConfigKeyBox.Text = StringLookup.bb(-1427164313);
                    FilterCategory(ConfigKeyBox.Text, catalogMode);
                    return;
                }
                else if (button == StringLookup.bb(-1427172679) || key == StringLookup.bb(-1427166840))
                {
                    // Taking a catalog row needs DateLabel filled in and at least one selected
                    // row. Unlike the layer list, it reads cell Value rather than FormattedValue
                    // before parsing. The rest follows the same target sequence and ends on the
                    // toggle screen.
                    if (DateLabel.Text != string.Empty)
                    {
                        ClearAll();
                        catalogLatitude = 0;
                        catalogLongitude = 0;
                        catalogName = string.Empty;
                        if (HeaderGrid.SelectedRows.Count > 0)
                        {
                            catalogLatitude = double.Parse(HeaderGrid.CurrentRow.Cells[2].Value.ToString());
                            catalogLongitude = double.Parse(HeaderGrid.CurrentRow.Cells[3].Value.ToString());
                            catalogName = HeaderGrid.CurrentRow.Cells[0].Value.ToString();
                            MinLatitude = catalogLatitude;
                            MaxLatitude = catalogLongitude;
                            SelectedLayerName = catalogName;
                            MinLongitude = HomeLatitude;
                            MaxLongitude = HomeLongitude;
                            SelectedFieldName = string.Empty;
                            UpdateResult(SelectedFieldName, SelectedLayerName, MinLongitude, MaxLongitude, MinLatitude, MaxLatitude, DeltaX);
                            AddLineShape(MinLongitude, MaxLongitude, MinLatitude, MaxLatitude);
                            IsReady = true;
                            SetViewState(StringLookup.bb(-1427165176));
                            return;
                        }
                    }
                }
                else if (button == StringLookup.bb(-1427172702) || key == StringLookup.bb(-1427166785))
                {
                    // Swaps the small boxes and recomputes catalogMode, as on the screen above.
                    if (HeaderSmallBoxB.Visible)
                    {
                        HeaderSmallBoxA.Visible = true;
                        HeaderSmallBoxB.Visible = false;
                        catalogMode = StringLookup.bb(-1427172883);
                    }
                    else
                    {
                        HeaderSmallBoxA.Visible = false;
                        HeaderSmallBoxB.Visible = true;
                        catalogMode = StringLookup.bb(-1427170137);
                    }
                    ConfigValueBox.Text = string.Empty;
                    ConfigFileBox.Text = string.Empty;
                    FilterCategory(ConfigKeyBox.Text, catalogMode);
                    return;
                }
                else if (button == StringLookup.bb(-1427172789) || key == StringLookup.bb(-1427166802))
                {
                    // Clears both text boxes and ImportPath, then refilters the catalog.
                    ConfigValueBox.Text = string.Empty;
                    ConfigFileBox.Text = string.Empty;
                    ImportPath = string.Empty;
                    FilterCategory(ConfigKeyBox.Text, catalogMode);
                    return;
                }
                else if (button == StringLookup.bb(-1427172497) || key == StringLookup.bb(-1427170055))
                {
                    // Backspace on ConfigValueBox, for example "abc" becomes "ab", followed by a
                    // refilter. An empty box does nothing.
                    if (ConfigValueBox.Text.Length > 0)
                    {
                        catalogText = ConfigValueBox.Text;
                        catalogText = catalogText.Substring(0, catalogText.Length - 1);
                        ConfigValueBox.Text = catalogText;
                        ConfigFileBox.Text = string.Empty;
                        ImportPath = string.Empty;
                        FilterCategory(ConfigKeyBox.Text, catalogMode);
                        return;
                    }
                }
                else if (button == StringLookup.bb(-1427172541) || key == StringLookup.bb(-1427170073))
                {
                    // Appends ConfigFileBox to ConfigValueBox even when it is empty, then
                    // refilters.
                    ConfigValueBox.Text = ConfigValueBox.Text + ConfigFileBox.Text;
                    ConfigFileBox.Text = string.Empty;
                    ImportPath = string.Empty;
                    FilterCategory(ConfigKeyBox.Text, catalogMode);
                    return;
                }
                else if (button == StringLookup.bb(-1427172756) || key == StringLookup.bb(-1427166883))
                {
                    // Returns to the toggle screen without taking a row.
                    SetViewState(StringLookup.bb(-1427165176));
                    return;
                }
                else if (button == StringLookup.bb(-1427172608) || key == StringLookup.bb(-1427170164))
                {
                    // Moves down one row in HeaderGrid, stopping at the last row.
                    if (catalogRow < lastCatalogRow)
                    {
                        HeaderGrid.CurrentCell = HeaderGrid.Rows[catalogRow + 1].Cells[0];
                        return;
                    }
                }
                else if (button == StringLookup.bb(-1427172588) || key == StringLookup.bb(-1427170118))
                {
                    // Moves up one row in HeaderGrid, stopping at row 0.
                    if (catalogRow > 0)
                    {
                        HeaderGrid.CurrentCell = HeaderGrid.Rows[catalogRow - 1].Cells[0];
                        return;
                    }
                }
                else
                {
                    UpdateSelectionState(button, key);
                    return;
                }
            }
            else if (screen == StringLookup.bb(-1427172890))
            {
                // SecondGrid/EventGrid screen. SelectedIndex is the row count shared by both
                // grids, so 0 rows give a last index of -1. The current row comes from whichever
                // grid is visible, with SecondGrid checked first. With neither visible, the row
                // index stays 0.
                gridRow = 0;
                lastGridRow = SelectedIndex - 1;
                if( SecondGrid.Visible )
                {
                    gridRow = SecondGrid.CurrentRow.Index;
                }
                else if(EventGrid.Visible)
                {
                    gridRow = EventGrid.CurrentRow.Index;
                }

                if (button == StringLookup.bb(-1427172647) || key == StringLookup.bb(-1427166784))
                {
                    SetViewState(StringLookup.bb(-1427165176));
                    return;
                }
                else if (button == StringLookup.bb(-1427172671) || key == StringLookup.bb(-1427166730))
                {
                    SetViewState(StringLookup.bb(-1427171502));
                    return;
                }
                else if (button == StringLookup.bb(-1427172631) || key == StringLookup.bb(-1427166748))
                {
                    SetViewState(StringLookup.bb(-1427173228));
                    return;
                }
                else if (button == StringLookup.bb(-1427172679) || key == StringLookup.bb(-1427166840))
                {
                    // No guard applies here. If neither grid is visible, the zeroed coordinates
                    // and empty name set just above are what UpdateResult and AddLineShape
                    // receive. The two grids keep their coordinates in different columns: 3 and 4
                    // in SecondGrid, 4 and 5 in EventGrid.
                    ClearAll();
                    pointLatitude = 0;
                    pointLongitude = 0;
                    pointName = string.Empty;
                    if (SecondGrid.Visible)
                    {
                        pointLatitude = double.Parse(SecondGrid.Rows[gridRow].Cells[3].FormattedValue.ToString());
                        pointLongitude = double.Parse(SecondGrid.Rows[gridRow].Cells[4].FormattedValue.ToString());
                        pointName = SecondGrid.Rows[gridRow].Cells[0].FormattedValue.ToString();
                    }
                    else if( EventGrid.Visible )
                    {
                        pointLatitude = double.Parse(EventGrid.Rows[gridRow].Cells[4].FormattedValue.ToString());
                        pointLongitude = double.Parse(EventGrid.Rows[gridRow].Cells[5].FormattedValue.ToString());
                        // An EventGrid row with an empty column 0 takes its name from column 1.
                        if (EventGrid.Rows[gridRow].Cells[0].FormattedValue.ToString() != string.Empty)
                        {
                            pointName = EventGrid.Rows[gridRow].Cells[0].FormattedValue.ToString();
                        }
                        else
                        {
                            pointName = EventGrid.Rows[gridRow].Cells[1].FormattedValue.ToString();
                        }
                    }

                    MinLatitude = pointLatitude;
                    MaxLatitude = pointLongitude;
                    SelectedLayerName = pointName;
                    MinLongitude = HomeLatitude;
                    MaxLongitude = HomeLongitude;
                    SelectedFieldName = string.Empty;
                    UpdateResult(SelectedFieldName, SelectedLayerName, MinLongitude, MaxLongitude, MinLatitude, MaxLatitude, DeltaX);
                    AddLineShape(MinLongitude, MaxLongitude, MinLatitude, MaxLatitude);
                    IsReady = true;
                    SetViewState(StringLookup.bb(-1427165176));
                    return;
                }
                else if (button == StringLookup.bb(-1427172608) || key == StringLookup.bb(-1427170164))
                {
                    // Both grids move within the shared limit taken from SelectedIndex, and only
                    // the visible grid's current cell changes.
                    if( gridRow < lastGridRow )
                    {
                        if (SecondGrid.Visible)
                        {
                            SecondGrid.CurrentCell = SecondGrid.Rows[gridRow + 1].Cells[0];
                            return;
                        }
                        else if (EventGrid.Visible)
                        {
                            EventGrid.CurrentCell = EventGrid.Rows[gridRow + 1].Cells[0];
                            return;
                        }
                    }
                }
                else if (button == StringLookup.bb(-1427172588) || key == StringLookup.bb(-1427170118))
                {
                    // Moves up one row in whichever grid is visible, stopping at row 0.
                    if( gridRow > 0 )
                    {
                        if (SecondGrid.Visible)
                        {
                            SecondGrid.CurrentCell = SecondGrid.Rows[gridRow - 1].Cells[0];
                            return;
                        }
                        else if (EventGrid.Visible)
                        {
                            EventGrid.CurrentCell = EventGrid.Rows[gridRow - 1].Cells[0];
                            return;
                        }
                    }
                }
                else if (button == StringLookup.bb(-1427172408) || key == StringLookup.bb(-1427166879))
                {
                    // These four category buttons use the same button and key pairs as four of the
                    // toggle screen's layer toggles. Each is guarded by the text of the label that
                    // toggle underlines. ColorScheme chooses between two caption texts for
                    // FirstCaptionBox before ShowCategory runs.
                    if(ElevationLabel.Text != string.Empty)
                    {
                        if( ColorScheme == StringLookup.bb(-1427165085) )
                        {
                            FirstCaptionBox.Text = StringLookup.bb(-1427172972);
                        }
                        else
                        {
                            FirstCaptionBox.Text = StringLookup.bb(-1427172929);
                        }
                        ShowCategory(StringLookup.bb(-1427164313));
                        return;
                    }
                }
                else if (button == StringLookup.bb(-1427172367) || key == StringLookup.bb(-1427166960))
                {
                    // Same pattern for the MinLabel category, with its own caption pair and
                    // category value.
                    if(MinLabel.Text != string.Empty)
                    {
                        if( ColorScheme == StringLookup.bb(-1427165085) )
                        {
                            FirstCaptionBox.Text = StringLookup.bb(-1427170214);
                        }
                        else
                        {
                            FirstCaptionBox.Text = StringLookup.bb(-1427170177);
                        }
                        ShowCategory(StringLookup.bb(-1427164397));
                        return;
                    }
                }
                else if (button == StringLookup.bb(-1427172454) || key == StringLookup.bb(-1427166969))
                {
                    // Same pattern for the GroundSpeedLabel category.
                    if(GroundSpeedLabel.Text != string.Empty)
                    {
                        if( ColorScheme == StringLookup.bb(-1427165085) )
                        {
                            FirstCaptionBox.Text = StringLookup.bb(-1427170276);
                        }
                        else
                        {
                            FirstCaptionBox.Text = StringLookup.bb(-1427170303);
                        }
                        ShowCategory(StringLookup.bb(-1427164391));
                        return;
                    }
                }
                else if (button == StringLookup.bb(-1427172477) || key == StringLookup.bb(-1427166922))
                {
                    // Same pattern for the MachLabel category.
                    if(MachLabel.Text != string.Empty)
                    {
                        if( ColorScheme == StringLookup.bb(-1427165085) )
                        {
                            FirstCaptionBox.Text = StringLookup.bb(-1427170266);
                        }
                        else
                        {
                            FirstCaptionBox.Text = StringLookup.bb(-1427169846);
                        }
                        ShowCategory(StringLookup.bb(-1427171418));
                        return;
                    }
                }
                else if (button == StringLookup.bb(-1427173039) || key == StringLookup.bb(-1427167222))
                {
                    // Reads column 2 of EventGrid at gridRow and sends two multicasts: first the
                    // FormatTrimmed text, then the DecodeShortHex result of the value's
                    // current-culture string.
                    if (SpeedLabel.Text != string.Empty)
                    {
                        speedValue = double.Parse(EventGrid.Rows[gridRow].Cells[2].FormattedValue.ToString());
                        MessageService.SendMulticast(StringLookup.bb(-1427169810) + FormatTrimmed(speedValue));
                        speedHex = DecodeShortHex(speedValue.ToString());
                        MessageService.SendMulticast(StringLookup.bb(-1427169891) + speedHex.ToString());
                        return;
                    }
                }
                else if (button == StringLookup.bb(-1427172999) || key == StringLookup.bb(-1427167176))
                {
                    // Same two-message pattern, with different prefixes, guarded by AltitudeLabel.
                    if (AltitudeLabel.Text != string.Empty)
                    {
                        altitudeValue = double.Parse(EventGrid.Rows[gridRow].Cells[2].FormattedValue.ToString());
                        MessageService.SendMulticast(StringLookup.bb(-1427169907) + FormatTrimmed(altitudeValue));
                        altitudeHex = DecodeShortHex(altitudeValue.ToString());
                        MessageService.SendMulticast(StringLookup.bb(-1427169860) + altitudeHex.ToString());
                        return;
                    }
                }
                else if (button == StringLookup.bb(-1427173023) || key == StringLookup.bb(-1427167186))
                {
                    // Sends three multicasts: the FormatWithLeadingZeros text, then the
                    // ExtractHex8 result, then the ExtractHex4 result, each built from the same
                    // column-2 value. Nothing follows this branch, so leaving out a return has the
                    // same effect as the branches above.
                    if (LatitudeLabel.Text != string.Empty)
                    {
                        latitudeValue = double.Parse(EventGrid.Rows[gridRow].Cells[2].FormattedValue.ToString());
                        MessageService.SendMulticast(StringLookup.bb(-1427169876) + FormatWithLeadingZeros(latitudeValue));
                        latitudeHex8 = ExtractHex8(latitudeValue.ToString());
                        MessageService.SendMulticast(StringLookup.bb(-1427169881) + latitudeHex8.ToString());
                        latitudeHex4 = ExtractHex4(latitudeValue.ToString());
                        MessageService.SendMulticast(StringLookup.bb(-1427169957) + latitudeHex4.ToString());
                    }
                }
            }                
        }
    }
}
