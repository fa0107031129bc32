/*
 * Exposes form fields and instrument widgets through get/set pairs, and adds or removes the layers
 * held by the TatukGIS viewer `MapViewer`. `ToggleMapLayers(true)` loads a per-user layer file and
 * every entry in `EntryList` as a shapefile, TIFF or SQLite pixel-store layer. Shapefile styling
 * comes from numbered INI sections, and the view is then redrawn and re-zoomed.
 * `ToggleMapLayers(false)` deletes each named vector layer whose field is set, then the names
 * recorded in `CompletedItems` and two list items, and then updates the viewer. `ToggleOverlay`
 * and `ApplyPanelState` set `SecondaryGroup` visibility to the opposite of their flag before doing
 * their work, and record the flag in `EnableZoom` or `EnablePan`. The `Add*Layer` builders share
 * `MapViewer.CS`, and most of them negate widths and sizes before handing them to the library.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using TatukGIS.NDK;
using PerpetuumSoft.Instrumentation.Model;

public sealed partial class MapForm : Form {
    public bool IsRendering() {
        return ShowLegend;
    }

    /// <summary>
    /// Stores the flag and then always calls `RebuildLayers(true)`, so even setting the same value
    /// again triggers a rebuild.
    /// </summary>
    public void SetRendering(bool value) {
        ShowLegend = value;
        RebuildLayers(true);
    }

    /// <summary>
    /// `CenterX` reads `HomeLatitude` and `CenterY` reads `HomeLongitude`; neither accessor redraws
    /// anything.
    /// </summary>
    public double CenterX() {
        return HomeLatitude;
    }

    /// <summary>
    /// The new value is not drawn here; it takes effect when `ToggleMapLayers(true)` passes
    /// `HomeLatitude` to `RotateAndRedraw` and `ApplyRotation`.
    /// </summary>
    public void SetCenterX(double value) {
        HomeLatitude = value;
    }

    public double CenterY() {
        return HomeLongitude;
    }

    public void SetCenterY(double value) {
        HomeLongitude = value;
    }

    /// <summary>
    /// Backed by `AircraftState.Zoom`; `ToggleMapLayers(true)` overwrites it through
    /// `SetZoomLevel(DecimalPlaces)` after loading layers.
    /// </summary>
    public double ZoomLevel() {
        return AircraftState.Zoom;
    }

    public void SetZoomLevel(double value) {
        AircraftState.Zoom = value;
    }

    public double Margin() {
        return HomeAltitude;
    }

    public void SetMargin(double value) {
        HomeAltitude = value;
    }

    /// <summary>
    /// Backed by `HeadingDegrees`, the third argument `ToggleMapLayers` passes to both
    /// `RotateAndRedraw` and `ApplyRotation`.
    /// </summary>
    public double Tolerance() {
        return HeadingDegrees;
    }

    public void SetTolerance(double value) {
        HeadingDegrees = value;
    }

    /// <summary>
    /// Reads the value straight from the Perpetuum instrumentation slider model; no scaling or
    /// clamping is applied.
    /// </summary>
    public double SliderValue() {
        return ((SliderBase) HeadingSlider).Value;
    }

    public void SetSliderValue(double value) {
        ((SliderBase) HeadingSlider).Value = value;
    }

    public double StartValue() {
        return DeltaY;
    }

    /// <summary>
    /// `DeltaY` keeps the exact value, while the label shows `Math.Round`, which rounds halves to
    /// even: 2.5 displays as 2 and 3.5 as 4. `ToString` uses the current culture.
    /// </summary>
    public void SetStartValue(double value) {
        DeltaY = value;
        CountLabel.Text = Math.Round(value).ToString();
    }

    public double EndValue() {
        return DeltaX;
    }

    /// <summary>
    /// Same pattern as `SetStartValue`: `DeltaX` keeps the unrounded value and `NameLabel` shows
    /// the banker's-rounded integer, so 7.5 shows as 8 and 6.5 as 6.
    /// </summary>
    public void SetEndValue(double value) {
        DeltaX = value;
        NameLabel.Text = Math.Round(value).ToString();
    }

    public bool IsOverlayVisible() {
        return ((Element) AttitudeGroup).Visible;
    }

    /// <summary>
    /// Visibility is the AND of the argument and `AutoStart`, so while `AutoStart` is false a call
    /// with true leaves the group hidden and `IsOverlayVisible` then returns false.
    /// </summary>
    public void SetOverlayVisible(bool value) {
        ((Element) AttitudeGroup).Visible = value && AutoStart;
    }

    /// <summary>
    /// Reports `EnablePan`, which `ApplyPanelState` assigns only after its open or close steps
    /// complete without an exception.
    /// </summary>
    public bool IsPanelOpen() {
        return EnablePan;
    }

    public void SetPanelOpen(bool value) {
        ApplyPanelState(value);
    }

    /// <summary>
    /// Both branches set `SecondaryGroup` visibility to the opposite of `value` and call
    /// `ToggleMapLayers(value)`. Any exception is swallowed, so if loading or deleting fails
    /// part-way, `EnableZoom` keeps its earlier value and the layer set may be partly changed.
    /// </summary>
    private void ToggleOverlay(bool value) {
        try {
            if (value) {
                ((Element) SecondaryGroup).Visible = false;
                ToggleMapLayers(value);
            } else {
                ((Element) SecondaryGroup).Visible = true;
                ToggleMapLayers(value);
            }

            EnableZoom = value;
        } catch {
        }
    }

    /// <summary>
    /// Opening hides `SecondaryGroup` and calls `OpenPanel`. Closing shows the group, sets the same
    /// view state that `OpenPanel` uses, hides `SecondaryWidget` and only then calls `ClosePanel`
    /// to hide the map page.
    /// </summary>
    private void ApplyPanelState(bool value) {
        try {
            if (value) {
                ((Element) SecondaryGroup).Visible = false;
                OpenPanel();
            } else {
                ((Element) SecondaryGroup).Visible = true;
                SetViewState(StringLookup.Get(-1427165176));
                ((Control) SecondaryWidget).Visible = false;
                ClosePanel();
            }

            // This is assigned last inside the try, so a failure in either branch leaves
            // `EnablePan`, and therefore `IsPanelOpen`, at its previous value.
            EnablePan = value;
        } catch {
        }
    }

    /// <summary>
    /// Brings the map page back, with the secondary widget shown or hidden as the current flags
    /// say.
    /// </summary>
    private void OpenPanel() {
        SetViewState(StringLookup.Get(-1427165176));
    }

    private void ClosePanel() {
        HideMapPage();
    }

    /// <summary>
    /// `Threshold`, `ColorIndex` and `IsAutoScale` below are plain accessors onto `HeadingBase`,
    /// `RetryCount` and `IsFullScreen`; setting them neither redraws nor persists anything.
    /// </summary>
    public double Threshold() {
        return HeadingBase;
    }

    public void SetThreshold(double value) {
        HeadingBase = value;
    }

    public int ColorIndex() {
        return RetryCount;
    }

    public void SetColorIndex(int value) {
        RetryCount = value;
    }

    public bool IsAutoScale() {
        return IsFullScreen;
    }

    public void SetAutoScale(bool value) {
        IsFullScreen = value;
    }

    /// <summary>
    /// Each `PersistOptionNN` method makes one `DispatchCommand` call with `TooltipText` and an
    /// empty string; the methods differ only in the lookup key passed as the third argument.
    /// </summary>
    public void PersistOption01(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427167222));
    }

    public void PersistOption02(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427167176));
    }

    public void PersistOption03(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427167186));
    }

    public void PersistOption04(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427166756));
    }

    public void PersistOption05(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427166766));
    }

    public void PersistOption06(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427166784));
    }

    public void PersistOption07(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427166730));
    }

    public void PersistOption08(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427166748));
    }

    public void PersistOption09(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427166822));
    }

    public void PersistOption10(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427166840));
    }

    public void PersistOption11(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427166785));
    }

    public void PersistOption12(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427166802));
    }

    public void PersistOption13(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427166883));
    }

    public void PersistOption14(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427166900));
    }

    public void PersistOption15(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427166909));
    }

    public void PersistOption16(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427166862));
    }

    public void PersistOption17(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427166879));
    }

    public void PersistOption18(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427166960));
    }

    public void PersistOption19(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427166969));
    }

    public void PersistOption20(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427166922));
    }

    public void PersistOption21(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427172563));
    }

    public void PersistOption22(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427170100));
    }

    public void PersistOption23(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427170073));
    }

    public void PersistOption24(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427170055));
    }

    public void PersistOption25(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427170118));
    }

    public void PersistOption26(int value) {
        DispatchCommand(TooltipText, string.Empty, StringLookup.Get(-1427170164));
    }

    /// <summary>
    /// Uses the current culture's default formatting, so the decimal separator and digit count
    /// follow the thread culture.
    /// </summary>
    private string FormatDouble(double value) {
        return value.ToString();
    }

    /// <summary>
    /// Pads by text length only: a two-character text gets the first looked-up prefix and a
    /// one-character text gets the second. For example, 7 gives "7" and takes the second prefix,
    /// and 42 takes the first. Negatives such as -5 ("-5", length 2) are treated like two digits,
    /// and decimals such as 1.5 pass through unchanged.
    /// </summary>
    private string FormatWithLeadingZeros(double value) {
        string text = value.ToString();

        if (text.Length == 2) {
            text = StringLookup.Get(-1427163929) + text;
        }

        if (text.Length == 1) {
            text = StringLookup.Get(-1427161473) + text;
        }

        return text;
    }

    private string FormatTrimmed(double value) {
        string text = value.ToString();

        // Every occurrence of both looked-up substrings is removed before the length tests, so the
        // suffix choice below depends on the stripped length rather than the raw formatted length.
        text = text.Replace(StringLookup.Get(-1427161454), string.Empty);
        text = text.Replace(StringLookup.Get(-1427166354), string.Empty);

        // The length-4 test runs before the length-3 test. Appending makes the text longer, so a
        // text that was four characters long cannot also match the second test.
        if (text.Length == 4) {
            text += StringLookup.Get(-1427163929);
        }

        if (text.Length == 3) {
            text += StringLookup.Get(-1427161473);
        }

        return text;
    }

    /// <summary>
    /// `bool.ToString` writes "True" or "False" to the INI file, a form that `Convert.ToBoolean`
    /// reads back. `IsConnected` is then set to mirror the menu check state.
    /// </summary>
    private void OnOptionCheckedChanged(object sender, EventArgs e) {
        WriteProfileString(StringLookup.Get(-1427166456), StringLookup.Get(-1427172131), PinMenuItem.Checked.ToString(), IniFilePath);
        IsConnected = PinMenuItem.Checked;
    }

    private void ToggleMapLayers(bool value) {
        if (value) {
            // `EnableLogging` stays true for the whole load and is reset below; if a step in
            // between throws, it remains true.
            EnableLogging = true;
            // Adds the per-user layer file named by `ServerUrl`, then copies that name to
            // `ServiceUrl`. The removal branch passes both names to `ClearListItem`.
            LoadUserFile(ServerUrl);
            ServiceUrl = ServerUrl;
            // Clears `CompletedItems` and refills it with one name per `EntryList` entry; the
            // removal branch later deletes each of those names.
            LoadFileList(EntryList);
            RotateAndRedraw(HomeLatitude, HomeLongitude, HeadingDegrees, false, true);

            // The extra rotation and label text apply only when `AutoRefreshEnabled` is false;
            // otherwise only `RotateAndRedraw` has run.
            if (!AutoRefreshEnabled) {
                ApplyRotation(HomeLatitude, HomeLongitude, HeadingDegrees, true);
                AltitudeLabel2.Text = StringLookup.Get(-1427171393);
            }

            EnableLogging = false;
            // Resets zoom to `DecimalPlaces` through the public setter, that is, into
            // `AircraftState.Zoom`, before the view state is set.
            SetZoomLevel(DecimalPlaces);
            SetViewState(StringLookup.Get(-1427165176));
        } else {
            // Each layer is deleted by the same looked-up name its builder gave it (for example,
            // `LabelLayer` in `AddMarkerLayer`), and its field is nulled, so a second removal pass
            // skips it. A `Delete` that throws stops the pass and leaves the later layers in
            // place.
            if (LabelLayer != null) {
                MapViewer.Delete(StringLookup.Get(-1427175600));
                LabelLayer = null;
            }

            if (OverlayLayer != null) {
                MapViewer.Delete(StringLookup.Get(-1427175611));

                OverlayLayer = null;
            }

            if (CountryLayer != null) {
                MapViewer.Delete(StringLookup.Get(-1427175558));
                CountryLayer = null;
            }

            if (LakeLayer != null) {
                MapViewer.Delete(StringLookup.Get(-1427175576));
                LakeLayer = null;
            }

            if (ParkLayer != null) {
                MapViewer.Delete(StringLookup.Get(-1427175651));
                ParkLayer = null;
            }

            if (ZoneLayer != null) {
                MapViewer.Delete(StringLookup.Get(-1427175666));
                ZoneLayer = null;
            }

            if (StateLayer != null) {
                MapViewer.Delete(StringLookup.Get(-1427164313));
                StateLayer = null;
            }

            if (AirportLayer != null) {
                MapViewer.Delete(StringLookup.Get(-1427175618));
                AirportLayer = null;
            }

            if (WaterwayLayer != null) {
                MapViewer.Delete(StringLookup.Get(-1427175636));
                WaterwayLayer = null;
            }

            if (RiverLayer != null) {
                MapViewer.Delete(StringLookup.Get(-1427164391));
                RiverLayer = null;
            }

            if (RoadLayer != null) {
                MapViewer.Delete(StringLookup.Get(-1427175645));
                RoadLayer = null;
            }

            if (RailLayer != null) {
                MapViewer.Delete(StringLookup.Get(-1427164397));
                RailLayer = null;
            }

            if (CityLayer != null) {
                MapViewer.Delete(StringLookup.Get(-1427177264));
                CityLayer = null;
            }

            if (CountyLayer != null) {
                MapViewer.Delete(StringLookup.Get(-1427177275));
                CountyLayer = null;
            }

            if (ContourLayer != null) {
                MapViewer.Delete(StringLookup.Get(-1427171418));
                ContourLayer = null;
            }

            if (TrackLayer != null) {
                MapViewer.Delete(StringLookup.Get(-1427177222));
                TrackLayer = null;
            }

            if (PointLayer != null) {
                MapViewer.Delete(StringLookup.Get(-1427177242));
                PointLayer = null;
            }

            if (PolygonLayer != null) {
                MapViewer.Delete(StringLookup.Get(-1427177326));
                PolygonLayer = null;
            }

            if (LineLayer != null) {
                MapViewer.Delete(StringLookup.Get(-1427177281));
                LineLayer = null;
            }

            // Unlike the deletions above, `DeleteLayers` ignores a failure on each name, so names
            // for entries that never produced a layer do no harm.
            DeleteLayers(CompletedItems);
            // After an earlier load has set `ServiceUrl` equal to `ServerUrl`, both calls either
            // skip or both run, and each removes whatever item sits at index 1 at that moment, so
            // two items go.
            ClearListItem(ServerUrl);
            ClearListItem(ServiceUrl);
            RestoreBaseLayers();
        }

        EnableZoom = value;
    }

    /// <summary>
    /// Redraws the viewer with the layers left once the map layers have been removed.
    /// </summary>
    private void RestoreBaseLayers() {
        MapViewer.Update();
    }

    private void LoadUserFile(string name) {
        // Builds the path by concatenating the application-data folder, a looked-up separator, the
        // name and a looked-up ending. A name equal to the looked-up sentinel is skipped, as in
        // `ClearListItem`, and a missing file is silently ignored.
        string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.Get(-1427161179) + name +
                    StringLookup.Get(-1427177308);

        if (name != StringLookup.Get(-1427161526)) {
            if (File.Exists(path)) {
                AddLayerFromPath(name, path);
            }
        }
    }

    /// <summary>
    /// `index` counts every entry, including ones whose extension matches no branch, so INI section
    /// numbers follow list position. For example, if the first entry is a raster and the second is
    /// a styled vector, the vector's settings come from section suffix "1".
    /// </summary>
    private void LoadFileList(ArrayList files) {
        CompletedItems.Clear();

        string extension, layerName;

        string fullPath = string.Empty;

        extension = string.Empty;
        layerName = string.Empty;

        int index = 0;

        foreach (object file in files) {
            // `GetFullPath` resolves relative entries against the current directory.
            // `GetExtension` includes the leading dot, and `string.Compare` here is case-sensitive
            // and culture-aware.
            fullPath = Path.GetFullPath(file.ToString());

            extension = Path.GetExtension(file.ToString());
            layerName = Path.GetFileNameWithoutExtension(file.ToString());

            if (string.Compare(extension, StringLookup.Get(-1427162906)) == 0)
            {
                // Defaults used when a key is absent: white line and area, width 1, the first
                // style name, transparency 100, and neither fill nor outline cleared.
                Color lineColor = Color.White;
                Color areaColor = Color.White;
                int width = 1;
                string lineStyle = StringLookup.Get(-1427163797);
                int transparency = 100;
                bool clearArea = false;
                bool clearOutline = false;

                // Each key is read twice, once to test for null and once to parse. The ARGB
                // integer goes through `Color.FromArgb`, so -1 (0xFFFFFFFF) yields opaque white. A
                // non-numeric value makes `int.Parse` throw out of `LoadFileList`.
                if (ReadProfileString(StringLookup.Get(-1427164056) + index.ToString(), StringLookup.Get(-1427164097), IniFilePath) != null) {
                    lineColor = Color.FromArgb(int.Parse(ReadProfileString(StringLookup.Get(-1427164056) + index.ToString(), StringLookup.Get(-1427164097), IniFilePath)));
                }

                if (ReadProfileString(StringLookup.Get(-1427164056) + index.ToString(), StringLookup.Get(-1427163682), IniFilePath) != null) {
                    areaColor = Color.FromArgb(int.Parse(ReadProfileString(StringLookup.Get(-1427164056) + index.ToString(), StringLookup.Get(-1427163682), IniFilePath)));
                }

                if (ReadProfileString(StringLookup.Get(-1427164056) + index.ToString(), StringLookup.Get(-1427164132), IniFilePath) != null) {
                    width = int.Parse(ReadProfileString(StringLookup.Get(-1427164056) + index.ToString(), StringLookup.Get(-1427164132), IniFilePath));
                }

                if (ReadProfileString(StringLookup.Get(-1427164056) + index.ToString(), StringLookup.Get(-1427164113), IniFilePath) != null) {
                    lineStyle = ReadProfileString(StringLookup.Get(-1427164056) + index.ToString(), StringLookup.Get(-1427164113), IniFilePath);
                }

                if (ReadProfileString(StringLookup.Get(-1427164056) + index.ToString(), StringLookup.Get(-1427164148), IniFilePath) != null) {
                    transparency = int.Parse(ReadProfileString(StringLookup.Get(-1427164056) + index.ToString(), StringLookup.Get(-1427164148), IniFilePath));
                }

                if (ReadProfileString(StringLookup.Get(-1427164056) + index.ToString(), StringLookup.Get(-1427163831), IniFilePath) != null) {
                    // `Convert.ToBoolean` accepts "True" or "False" in any case and throws
                    // `FormatException` on other text, aborting the rest of the list.
                    clearArea = Convert.ToBoolean(ReadProfileString(StringLookup.Get(-1427164056) + index.ToString(), StringLookup.Get(-1427163831), IniFilePath));
                }

                if (ReadProfileString(StringLookup.Get(-1427164056) + index.ToString(), StringLookup.Get(-1427163782), IniFilePath) != null) {
                    clearOutline = Convert.ToBoolean(ReadProfileString(StringLookup.Get(-1427164056) + index.ToString(), StringLookup.Get(-1427163782), IniFilePath));
                }

                AddShapeLayer(layerName, fullPath, lineColor, areaColor, width, lineStyle, transparency, clearArea, clearOutline);
            } else if (string.Compare(extension, StringLookup.Get(-1427177383)) == 0 || string.Compare(extension, StringLookup.Get(-1427177396)) == 0 ||
                       string.Compare(extension, StringLookup.Get(-1427177401)) == 0 || string.Compare(extension, StringLookup.Get(-1427177349)) == 0) {
                AddTiffLayer(layerName, fullPath);
            } else if (string.Compare(extension, StringLookup.Get(-1427177361)) == 0 || string.Compare(extension, StringLookup.Get(-1427177444)) == 0
                )
            {
                AddSqliteLayer(layerName, fullPath);
            }

            // The name is recorded even when no branch matched, so `CompletedItems` mirrors
            // `EntryList` one-to-one.
            CompletedItems.Add(layerName);

            index++;
        }
    }

    /// <summary>
    /// Each name is deleted independently; a missing layer or other failure on one name does not
    /// stop the rest.
    /// </summary>
    private void DeleteLayers(ArrayList names) {
        foreach (object name in names) {
            try {
                MapViewer.Delete(name.ToString());
            } catch {
            }
        }
    }

    /// <summary>
    /// Removes the item at index 1 of `MapViewer.Items` unless `name` equals the sentinel; errors
    /// such as too few items are ignored.
    /// </summary>
    private void ClearListItem(string name) {
        if (name != StringLookup.Get(-1427161526)) {
            try {
                ((TGIS_List) MapViewer.Items).Delete(1);
            } catch {
            }
        }
    }

    /// <summary>
    /// The layer copies `MapViewer.CS` and `MapViewer.Extent` as they are when it is added, and
    /// paints from cache.
    /// </summary>
    private void AddTiffLayer(string name, string path) {
        TGIS_LayerTIFF layer = new TGIS_LayerTIFF();

        layer.Path = path;
        layer.Name = name;
        layer.CachedPaint = true;
        layer.CS = MapViewer.CS;
        layer.Extent = MapViewer.Extent;

        MapViewer.Add(layer);
    }

    /// <summary>
    /// Same setup as `AddTiffLayer`, with incremental painting also turned off.
    /// </summary>
    private void AddSqliteLayer(string name, string path) {
        TGIS_LayerPixelStoreSqlite2 layer = new TGIS_LayerPixelStoreSqlite2();

        layer.Path = path;
        layer.Name = name;
        layer.CachedPaint = true;
        layer.IncrementalPaint = false;
        layer.CS = MapViewer.CS;
        layer.Extent = MapViewer.Extent;

        MapViewer.Add(layer);
    }

    /// <summary>
    /// `GisCreateLayer` chooses the layer type from the path. The name, cache flag, CS and extent
    /// are assigned after `ReadConfig`, so they win over any values the config sets for them. A
    /// null result is skipped, and exceptions are swallowed.
    /// </summary>
    private void AddLayerFromPath(string name, string path) {
        try {
            TGIS_LayerAbstract layer = TGIS_Utils.GisCreateLayer(name, path);

            if (layer != null) {
                layer.ReadConfig();
                layer.Name = StringLookup.Get(-1427177455);
                layer.CachedPaint = false;
                layer.CS = MapViewer.CS;
                layer.Extent = MapViewer.Extent;

                MapViewer.Add(layer);
            }
        } catch {
        }
    }

    private void AddShapeLayer(string name, string path, Color lineColor, Color areaColor, int width, string lineStyle, int transparency, bool clearArea, bool clearOutline) {
        TGIS_LayerSHP layer = new TGIS_LayerSHP();

        layer.Path = path;
        layer.Name = name;

        // Width is negated for both the line width and the area outline width: an INI width of 2
        // becomes -2.
        layer.Params.Line.Width = width * -1;
        layer.Params.Line.Color = lineColor;

        layer.Params.Area.Color = areaColor;
        layer.Params.Area.OutlineColor = lineColor;
        layer.Params.Area.OutlineWidth = width * -1;

        // Because the default `lineStyle` equals the first key, a missing INI entry gives Solid.
        // Any unrecognised string also falls through to Solid.
        if (string.Compare(lineStyle, StringLookup.Get(-1427163797)) == 0) {
            layer.Params.Area.OutlineStyle = TGIS_PenStyle.Solid;
            layer.Params.Line.Style = TGIS_PenStyle.Solid;
        } else if (string.Compare(lineStyle, StringLookup.Get(-1427163454)) == 0) {
            layer.Params.Area.OutlineStyle = TGIS_PenStyle.Dash;
            layer.Params.Line.Style = TGIS_PenStyle.Dash;
        } else if (string.Compare(lineStyle, StringLookup.Get(-1427163403)) == 0) {
            layer.Params.Area.OutlineStyle = TGIS_PenStyle.Dot;
            layer.Params.Line.Style = TGIS_PenStyle.Dot;
        } else if (string.Compare(lineStyle, StringLookup.Get(-1427163409)) == 0) {
            layer.Params.Area.OutlineStyle = TGIS_PenStyle.DashDot;
            layer.Params.Line.Style = TGIS_PenStyle.DashDot;
        } else {
            layer.Params.Area.OutlineStyle = TGIS_PenStyle.Solid;
            layer.Params.Line.Style = TGIS_PenStyle.Solid;
        }

        // `clearOutline` clears both the line pattern and the area outline pattern; `clearArea`
        // clears only the area fill.
        if (clearOutline) {
            layer.Params.Line.Pattern = TGIS_BrushStyle.Clear;
            layer.Params.Area.OutlinePattern = TGIS_BrushStyle.Clear;
        }

        if (clearArea) {
            layer.Params.Area.Pattern = TGIS_BrushStyle.Clear;
        }

        layer.CachedPaint = false;
        layer.CS = MapViewer.CS;
        layer.Extent = MapViewer.Extent;
        layer.Transparency = transparency;

        MapViewer.Add(layer);

        // R-tree use is switched on after the layer has been added to the viewer.
        layer.UseRTree = true;
    }

    /// <summary>
    /// Uses `DefaultExtent` rather than the viewer's current extent, as do the other vector layer
    /// builders below.
    /// </summary>
    private void AddEmptyVectorLayer() {
        BoundaryLayer = new TGIS_LayerVector();

        BoundaryLayer.Name = StringLookup.Get(-1427177466);
        BoundaryLayer.CachedPaint = false;
        BoundaryLayer.Extent = DefaultExtent;
        BoundaryLayer.CS = MapViewer.CS;
        MapViewer.Add(BoundaryLayer);
    }

    /// <summary>
    /// The symbol path is `AppDataFolder` and `ActiveUnit` concatenated. The layer-level symbol
    /// rotation is π/2, but the created point overrides it to 0, and the marker size is
    /// `MarkerWidth` negated.
    /// </summary>
    private void AddMarkerLayer() {
        LabelLayer = new TGIS_LayerVector();

        LabelLayer.Name = StringLookup.Get(-1427175600);
        LabelLayer.Params.Marker.Symbol = TGIS_Utils.SymbolList.Prepare(AppDataFolder + ActiveUnit);
        LabelLayer.Params.Marker.SymbolRotate = Math.PI / 2;
        LabelLayer.Params.Marker.Size = MarkerWidth * -1;
        LabelLayer.CachedPaint = false;
        LabelLayer.CS = MapViewer.CS;
        LabelLayer.Extent = DefaultExtent;
        MapViewer.Add(LabelLayer);
        // The layer is fetched back from the viewer by the same looked-up name it was added under,
        // and the point is created on that result. The removal branch of `ToggleMapLayers` deletes
        // it by this name too.
        TGIS_LayerVector layer = (TGIS_LayerVector) MapViewer.Get(StringLookup.Get(-1427175600));
        SelectedShape = layer.CreateShape(TGIS_ShapeType.Point);
        SelectedShape.Params.Marker.SymbolRotate = 0;
        SelectedShape.Params.Marker.Color = Color.Red;
        SelectedShape.Params.Marker.OutlineColor = SelectedShape.Params.Marker.Color;
        SelectedShape.Lock(TGIS_Lock.Extent);
        SelectedShape.AddPart();
        // `ToMapPoint` receives longitude first and latitude second. The part and point are added
        // between `Lock` and `Unlock`.
        SelectedShape.AddPoint(ToMapPoint(HomeLongitude, HomeLatitude));
        SelectedShape.Unlock();
    }

    private void AddOverlayLayer() {
        OverlayLayer = new TGIS_LayerVector();

        OverlayLayer.Name = StringLookup.Get(-1427175611);
        OverlayLayer.CachedPaint = false;
        OverlayLayer.CS = MapViewer.CS;
        OverlayLayer.Extent = DefaultExtent;
        MapViewer.Add(OverlayLayer);
    }

    /// <summary>
    /// Adds two 100-character string fields. Lines use `BezelColor` and `GridWidth` negated; box
    /// markers and the label fill and outline use `ErrorColor`; marker size is `AlertWidth`
    /// negated.
    /// </summary>
    private void AddLabeledLineLayer() {
        CountryLayer = new TGIS_LayerVector();

        CountryLayer.Name = StringLookup.Get(-1427175558);
        CountryLayer.AddField(StringLookup.Get(-1427172883), TGIS_FieldType.String, 100, 0);
        CountryLayer.AddField(StringLookup.Get(-1427177414), TGIS_FieldType.String, 100, 0);
        CountryLayer.Params.Line.Color = BezelColor;
        CountryLayer.Params.Line.Width = GridWidth * -1;
        CountryLayer.Params.Marker.Style = TGIS_MarkerStyle.Box;
        CountryLayer.Params.Marker.Color = ErrorColor;
        CountryLayer.Params.Marker.Size = AlertWidth * -1;
        CountryLayer.Params.Labels.Duplicates = true;
        CountryLayer.Params.Labels.FontColor = Color.White;
        CountryLayer.Params.Labels.Color = ErrorColor;
        CountryLayer.Params.Labels.Pattern = TGIS_BrushStyle.Solid;
        CountryLayer.Params.Labels.OutlineBackcolor = ErrorColor;
        CountryLayer.Params.Labels.OutlineStyle = TGIS_PenStyle.Solid;
        CountryLayer.Params.Labels.OutlineColor = ErrorColor;
        // Labels are centred and follow the shape, duplicates are allowed, the allocator is off
        // and `SmartSize` is 0. `ApplyShapeLabel` is attached to `PaintShapeLabel` before the
        // layer is added.
        CountryLayer.Params.Labels.Position = TGIS_LabelPositions.MiddleCenter | TGIS_LabelPositions.Follow;
        // `Font(string, float)` takes `DefaultLayerName` as the family and `AlertScaleX` as the
        // size in points; each builder creates its own `Font`.
        CountryLayer.Params.Labels.Font = new Font(DefaultLayerName, AlertScaleX);
        CountryLayer.Params.Labels.Allocator = false;
        CountryLayer.Params.Labels.SmartSize = 0;
        CountryLayer.CachedPaint = false;
        CountryLayer.CS = MapViewer.CS;
        CountryLayer.PaintShapeLabel += ApplyShapeLabel;
        CountryLayer.Extent = DefaultExtent;
        MapViewer.Add(CountryLayer);
    }

    /// <summary>
    /// Same structure and fields as `AddLabeledLineLayer`, but the lines use `CautionColor2` while
    /// markers and labels use `CautionColor`.
    /// </summary>
    private void AddLabeledMarkerLayer() {
        LakeLayer = new TGIS_LayerVector();

        LakeLayer.Name = StringLookup.Get(-1427175576);
        LakeLayer.AddField(StringLookup.Get(-1427172883), TGIS_FieldType.String, 100, 0);
        LakeLayer.AddField(StringLookup.Get(-1427177414), TGIS_FieldType.String, 100, 0);
        LakeLayer.Params.Line.Color = CautionColor2;
        LakeLayer.Params.Line.Width = GridWidth * -1;
        LakeLayer.Params.Marker.Style = TGIS_MarkerStyle.Box;
        LakeLayer.Params.Marker.Color = CautionColor;
        LakeLayer.Params.Marker.Size = AlertWidth * -1;
        LakeLayer.Params.Labels.Duplicates = true;
        LakeLayer.Params.Labels.FontColor = Color.White;
        LakeLayer.Params.Labels.Color = CautionColor;
        LakeLayer.Params.Labels.Pattern = TGIS_BrushStyle.Solid;
        LakeLayer.Params.Labels.OutlineBackcolor = CautionColor;
        LakeLayer.Params.Labels.OutlineStyle = TGIS_PenStyle.Solid;
        LakeLayer.Params.Labels.OutlineColor = CautionColor;
        LakeLayer.Params.Labels.Position = TGIS_LabelPositions.MiddleCenter | TGIS_LabelPositions.Follow;
        LakeLayer.Params.Labels.Font = new Font(DefaultLayerName, AlertScaleX);
        LakeLayer.Params.Labels.Allocator = false;
        LakeLayer.Params.Labels.SmartSize = 0;
        LakeLayer.CachedPaint = false;
        LakeLayer.CS = MapViewer.CS;
        LakeLayer.PaintShapeLabel += ApplyShapeLabel;
        LakeLayer.Extent = DefaultExtent;
        MapViewer.Add(LakeLayer);
    }

    /// <summary>
    /// Adds a single string field and has no marker settings. Labels sit below centre with
    /// `FillColor`, duplicates are suppressed, and the font size is `MarkerScaleX`.
    /// </summary>
    private void AddLabelLayer() {
        StateLayer = new TGIS_LayerVector();

        StateLayer.Name = StringLookup.Get(-1427164313);
        StateLayer.AddField(StringLookup.Get(-1427172883), TGIS_FieldType.String, 100, 0);
        StateLayer.Params.Line.Color = BorderColor;
        // `BorderWidth` is negated like the other widths; a `BorderWidth` of 3 is passed as -3.
        StateLayer.Params.Line.Width = BorderWidth * -1;
        StateLayer.Params.Labels.Duplicates = false;
        StateLayer.Params.Labels.FontColor = FillColor;
        StateLayer.Params.Labels.Color = FillColor;
        StateLayer.Params.Labels.Position = TGIS_LabelPositions.DownCenter;
        StateLayer.Params.Labels.Font = new Font(DefaultLayerName, MarkerScaleX);
        StateLayer.Params.Labels.Allocator = false;
        StateLayer.Params.Labels.SmartSize = 0;
        StateLayer.CachedPaint = false;
        StateLayer.CS = MapViewer.CS;
        StateLayer.PaintShapeLabel += ApplyShapeLabel;
        StateLayer.Extent = DefaultExtent;
        MapViewer.Add(StateLayer);
    }
}
