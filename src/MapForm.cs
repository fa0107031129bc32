/*
 * Holds the state of a map window that pairs a TatukGIS viewer with PerpetuumSoft instrument
 * widgets: coordinates, display toggles, layer and label references, colours, sizes and the
 * designer controls. The constructor runs InitializeComponent first, then derives a settings file
 * path, a scale and an auto-start flag from the process command line, attaches a mouse-wheel
 * handler to ChartWidget and clears the ChannelData arrays. Two static helpers wrap the Win32
 * private profile functions so INI-style settings files can be read and written by path. In the
 * code here, the constructor is the only place fields change after their initializers.
 */
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using TatukGIS.NDK;
using TatukGIS.NDK.WinForms;
using Label = PerpetuumSoft.Instrumentation.Model.Label;

public sealed partial class MapForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Captured once, when the field initializers run; index 0 holds the executable path, so user
	/// arguments start at index 1.
	/// </summary>
	public string[] CommandLineArgs = Environment.GetCommandLineArgs();
	/// <summary>
	/// The parameters follow the Win32 order: section, key, default, output buffer, buffer size in
	/// characters, file path. The return value is the count of characters copied, excluding the
	/// terminating null.
	/// </summary>
	[DllImport("kernel32.dll")]
	private static extern int GetPrivateProfileString(string p0, string p1, string p2, StringBuilder p3, int p4, string p5);
	[DllImport("kernel32.dll")]
	private static extern bool WritePrivateProfileString(string p0, string p1, string p2, string p3);
	[DllImport("user32.dll")]
	public static extern int SendMessage(IntPtr p0, int p1, int p2, int p3);
	[DllImport("user32.dll")]
	public static extern bool ReleaseCapture();
	/// <summary>
	/// Invariant culture for parsing and formatting stored numbers, so a value such as "1.5" means
	/// the same on every machine; UiCulture below follows the user's locale instead.
	/// </summary>
	CultureInfo DataCulture = CultureInfo.InvariantCulture;

	/// <summary>
	/// Always assigned in the constructor, by one branch or the other, so it is set by the time the
	/// constructor returns.
	/// </summary>
	public string IniFilePath;
	CultureInfo UiCulture = CultureInfo.CurrentCulture;

	double ZoomLevel2;
	double HomeLatitude = 28.5454722;
	double HomeLongitude = -81.3329167;
	double HomeAltitude = 112.8;
	double PanOffsetX;
	double PanOffsetY;
	/// <summary>
	/// The start and end points begin equal to the home point, so any span between them starts at
	/// zero.
	/// </summary>
	double StartLatitude = 28.5454722;
	double StartLongitude = -81.3329167;
	double EndLatitude = 28.5454722;
	double EndLongitude = -81.3329167;
	double MinLatitude;
	double MaxLatitude;
	string SelectedLayerName = string.Empty;
	string SelectedFieldName = string.Empty;
	double MinLongitude;
	double MaxLongitude;
	double GridStep = 0.0125;
	int DecimalPlaces = 6;
	double HeadingDegrees = 90;
	double DeltaX;
	double DeltaY;
	double UpperLatitude = 46;
	double LowerLatitude = 42;
	double LeftLongitude = -91;
	double RightLongitude = -95;
	string ServerUrl = StringLookup.bb(-1427161526);
	string ServiceUrl = StringLookup.bb(-1427161526);
	string ColorScheme = StringLookup.bb(-1427165085);
	/// <summary>
	/// Spans the full longitude range, with latitude limited to -85 to 85.
	/// </summary>
	TGIS_Extent DefaultExtent = new TGIS_Extent(-180, -85, 180, 85);
	double CursorLatitude;
	double CursorLongitude;
	double LastLatitude;
	double LastLongitude;
	bool ShowGrid = true;
	bool IsLoaded;
	bool IsBusy;
	bool ShowFooter = true;
	bool ShowNorthArrow = true;
	bool ShowLegend = true;
	bool ShowCompass = true;
	bool ShowTooltips = true;
	bool ShowCoordinates = true;
	bool IsDragging;
	bool ShowCompassRose = true;
	bool ShowGrid2 = true;
	bool ShowAxes = true;
	bool IsZoomed;
	bool IsAnimating;
	bool EnableSnap = true;
	bool IsRecording;
	bool IsPaused;
	bool IsTracking;
	bool EnableZoom = true;
	bool EnablePan = true;
	string ConfigFileName = StringLookup.bb(-1427163921);
	string LastMessage = string.Empty;
	bool EnableLayers = true;
	System.Windows.Forms.Timer DebounceTimer = new System.Windows.Forms.Timer();
	ArrayList EntryList = new ArrayList();
	ArrayList CompletedItems = new ArrayList();
	double ScaleDenominator;
	bool IsGroupVisible;
	bool AutoStart;
	bool IsConnected;
	bool IsFullScreen;
	int SelectedIndex;
	int PreviousIndex;
	int FirstVisibleIndex;
	int LastVisibleIndex;
	double ElapsedSeconds;
	double SecondaryScale;
	bool IsDirty;
	Group InstrumentGroup;
	TGIS_LayerVector BoundaryLayer;
	TGIS_LayerVector RiverLayer;
	TGIS_LayerVector RoadLayer;
	TGIS_LayerVector RailLayer;
	TGIS_LayerVector CityLayer;
	TGIS_LayerVector CountyLayer;
	TGIS_LayerVector StateLayer;
	TGIS_LayerVector CountryLayer;
	TGIS_LayerVector LakeLayer;
	TGIS_LayerVector ParkLayer;
	TGIS_LayerVector ZoneLayer;
	TGIS_LayerVector AirportLayer;
	TGIS_LayerVector WaterwayLayer;
	TGIS_LayerVector ContourLayer;
	TGIS_LayerVector TrackLayer;
	TGIS_LayerVector PointLayer;
	TGIS_LayerVector PolygonLayer;
	TGIS_LayerVector LineLayer;
	TGIS_LayerVector LabelLayer;
	TGIS_LayerVector OverlayLayer;
	TGIS_CSCoordinateSystem MapCoordinateSystem;
	TGIS_CSCoordinateSystem GeographicCoordinateSystem;
	TGIS_Shape SelectedShape;
	Label SpeedLabel;
	Label AltitudeLabel;
	Label LatitudeLabel;
	Label HeadingLabel;
	Label AltitudeLabel2;
	Label HeadingLabel2;
	Label LatitudeLabel2;
	Label DistanceLabel;
	Label TemperatureLabel;
	Label DateLabel;
	Label TemperatureLabel2;
	Label PressureLabel;
	Label FuelLabel;
	Label TimeLabel;
	Label DistanceLabel2;
	Label BearingLabel;
	Label ElevationLabel;
	Label MinLabel;
	Label GroundSpeedLabel;
	Label MachLabel;
	Label CountLabel;
	Label NameLabel;
	Label TypeLabel;
	Label CautionLabel;
	Label AlertLabel;
	Slider HeadingSlider;
	double TrackStartX;
	double TrackStartY;
	bool AutoRefreshEnabled;
	bool EnableLogging = true;
	int PollIntervalMs = 2000;
	/// <summary>
	/// Built with plain concatenation rather than a path join, so any separator between the folder
	/// and the suffix has to come from the looked-up string.
	/// </summary>
	string AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.bb(-1427166587);
	string TitleText = StringLookup.bb(-1427166634);
	string CaptionText = StringLookup.bb(-1427166656);
	string HintText = StringLookup.bb(-1427166616);
	string ActiveUnit = StringLookup.bb(-1427166656);
	string LabelText = StringLookup.bb(-1427166707);
	string PrefixText = StringLookup.bb(-1427166663);
	string SuffixText = StringLookup.bb(-1427166684);
	string ErrorMessage = StringLookup.bb(-1427166245);
	string SuccessMessage = StringLookup.bb(-1427166267);
	string CancelMessage = StringLookup.bb(-1427166220);
	string ConfirmMessage = StringLookup.bb(-1427166234);
	string SeparatorText = StringLookup.bb(-1427161438);
	string FormatText = StringLookup.bb(-1427161513);
	string EmptyText = StringLookup.bb(-1427161438);
	string PlaceholderText = StringLookup.bb(-1427161438);
	string TooltipText = StringLookup.bb(-1427165176);
	/// <summary>
	/// Color.FromArgb(int) unpacks a 32-bit ARGB value; the alpha byte sits in the top bits, so an
	/// opaque colour packs to a negative int.
	/// </summary>
	Color ForegroundColor = Color.FromArgb(-12490271);
	Color BackgroundColor = Color.FromArgb(-14513374);
	int MarkerWidth = 20;
	int BaseOffsetG = 20;
	int BorderWidth = 2;
	int BaseOffsetA = 2;
	float MarkerScaleX = 8;
	float BaseMarginTop = 8;
	Color BorderColor = Color.FromArgb(-4565549);
	Color FillColor = Color.FromArgb(-1);
	int LineWidth = 5;
	int BaseOffsetB = 5;
	float LineScaleX = 8;
	float BaseMarginLeft = 8;
	Color AccentColor = Color.FromArgb(-256);
	int PointWidth = 2;
	int BaseOffsetC = 2;
	float PointScaleX = 8;
	float BaseGapA = 8;
	Color NeedleColor = Color.FromArgb(-16711681);
	Color HandColor = Color.FromArgb(-16711681);
	int RouteWidth = 5;
	int BaseOffsetD = 5;
	float RouteScaleX = 8;
	float BaseGapB = 8;
	Color ArcColor = Color.FromArgb(-5383962);
	int AlertWidth = 5;
	int AlertHeight = 5;
	float AlertScaleX = 8;
	float AlertScaleY = 8;
	Color ErrorColor = Color.FromArgb(-65536);
	Color BezelColor = Color.FromArgb(-65536);
	Color CautionColor = Color.FromArgb(-29696);
	Color CautionColor2 = Color.FromArgb(-29696);
	int GridWidth = 2;
	int BaseOffsetE = 2;
	int LegendWidth = 5;
	int BaseOffsetF = 5;
	float LegendScaleX = 8;
	float BaseGapD = 8;
	Color ActiveColor = Color.FromArgb(-13447886);
	int HoverWidth = 5;
	int BaseOffsetH = 5;
	float HoverScaleX = 8;
	float BaseGapE = 8;
	Color InactiveColor = Color.FromArgb(-16744320);
	bool EnableAntialiasing = true;
	int MaxItems = 10;
	int BaseOffsetI = 10;
	float ItemSpacingX = 10;
	float BaseGapF = 10;
	Color HighlightFill = Color.LightBlue;
	Color HoverFill = Color.LightBlue;
	Color WarningFill = Color.Orange;
	Color ErrorFill = Color.Red;
	string DefaultLayerName = StringLookup.bb(-1427167800);
	Color BaseColor = Color.FromArgb(-16744320);
	Color GoodLine = Color.FromArgb(-16711936);
	bool IsReady;
	bool IsLegendVisible;
	Group AttitudeGroup;
	Group SecondaryGroup;
	double HeadingBase;
	int RetryCount;
	string SelectionKey = string.Empty;
	string FilterKey = string.Empty;
	string SortKey = string.Empty;
	string ExportFormat = string.Empty;
	string ImportPath = string.Empty;
	string ExportPath = string.Empty;
	SQLiteConnection DatabaseConnection;
	/// <summary>
	/// Created during field initialization, before the constructor body runs, so both are non-null
	/// by the time InitializeComponent is called.
	/// </summary>
	BindingSource GridBindingSource = new BindingSource();
	DataTable GridTable = new DataTable();

	IContainer Components;
	TGIS_ViewerWnd MapViewer;
	Widget ChartWidget;
	Panel HeaderPanel;
	Panel FooterPanel;
	Panel SidePanel;
	ContextMenuStrip MapContextMenu;
	ToolStripMenuItem ZoomInMenuItem;
	ToolStripMenuItem PinMenuItem;
	DataGridView LayerGrid;
	RichTextBox NotesBox;
	RichTextBox DetailsBox;
	TextBox LatitudeBox;
	TextBox LongitudeBox;
	TextBox AltitudeBox;
	DataGridView SecondGrid;
	DataGridView EventGrid;
	DataGridViewTextBoxColumn TrackTimeColumn;
	DataGridViewTextBoxColumn TrackLatColumn;
	DataGridViewTextBoxColumn TrackLonColumn;
	DataGridViewTextBoxColumn TrackAltColumn;
	DataGridViewTextBoxColumn TrackSpeedColumn;
	DataGridViewTextBoxColumn EventTimeColumn;
	DataGridViewTextBoxColumn EventTypeColumn;
	DataGridViewTextBoxColumn EventValueColumn;
	DataGridViewTextBoxColumn EventNoteColumn;
	DataGridViewTextBoxColumn ExtraColumnA;
	DataGridViewTextBoxColumn ExtraColumnB;
	Panel DetailPanel;
	TextBox DetailNameBox;
	TextBox DetailTypeBox;
	TextBox DetailValueBox;
	TextBox DetailUnitBox;
	TextBox DetailNoteBox;
	DataGridView FourthGrid;
	DataGridViewTextBoxColumn SummaryNameColumn;
	DataGridViewTextBoxColumn SummaryValueColumn;
	DataGridViewTextBoxColumn SummaryUnitColumn;
	Panel FilterPanel;
	DataGridView FilterGrid;
	DataGridViewTextBoxColumn FilterNameColumn;
	DataGridViewTextBoxColumn FilterOpColumn;
	DataGridViewTextBoxColumn FilterValueColumn;
	DataGridViewTextBoxColumn FilterEnabledColumn;
	DataGridViewTextBoxColumn FilterColorColumn;
	DataGridViewTextBoxColumn FilterOrderColumn;
	DataGridViewTextBoxColumn FilterGroupColumn;
	DataGridViewTextBoxColumn FilterIndexColumn;
	Panel HeaderPanel2;
	TextBox HeaderSmallBoxB;
	TextBox HeaderSmallBoxA;
	DataGridView HeaderGrid;
	DataGridViewTextBoxColumn HistoryTimeColumn;
	DataGridViewTextBoxColumn HistoryNameColumn;
	DataGridViewTextBoxColumn HistoryValueColumn;
	DataGridViewTextBoxColumn HistoryNoteColumn;
	TextBox ConfigKeyBox;
	TextBox ConfigValueBox;
	TextBox ConfigSectionBox;
	TextBox ConfigFileBox;
	Panel ConfigPanel;
	TextBox ServerBox;
	TextBox PortBox;
	TextBox FirstCaptionBox;
	TextBox FourthCaptionBox;
	TextBox DatabaseBox;
	TextBox HeaderCaptionBox;
	Widget SecondaryWidget;
	System.Windows.Forms.Timer RefreshTimer;
	System.Windows.Forms.Timer AnimationTimer;

	/// <summary>
	/// Field initializers run before this body, so CommandLineArgs and the default ConfigFileName
	/// are already set when the argument branch is chosen.
	/// </summary>
	public MapForm()
	{
		InitializeComponent();
		// With nine or more entries, slots 2, 5 and 8 are all read; fewer use the default
		// settings file. Slot 0 is the executable path, as Environment.GetCommandLineArgs always
		// puts it first.
		if (CommandLineArgs.Length > 8)
		{
			// Only a tenth entry, at index 9, overrides ConfigFileName; with exactly nine entries
			// the field keeps its initializer value.
			if (CommandLineArgs.Length > 9)
			{
				ConfigFileName = CommandLineArgs[9];
			}
			// The path joins the application-data folder, a looked-up string, argument 2, another
			// looked-up string, ConfigFileName and a final looked-up string. For example, with ten
			// entries the text at index 9 replaces ConfigFileName in this path.
			IniFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.bb(-1427164001) + CommandLineArgs[2] + StringLookup.bb(-1427163984) + ConfigFileName + StringLookup.bb(-1427163993);
			// The scale is read with the invariant DataCulture, so "1.5" means the same under every
			// locale. A non-numeric value throws during construction.
			ScaleDenominator = double.Parse(CommandLineArgs[5], DataCulture);
			// bool.Parse accepts "True" or "false" in any letter case, with surrounding whitespace
			// ignored; any other text throws a FormatException, which ends construction.
			AutoStart = bool.Parse(CommandLineArgs[8]);
		}
		else
		{
			// Without enough arguments, no argument values take part in the path; it is the
			// application-data folder plus one fixed looked-up suffix.
			IniFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.bb(-1427164070);
			// A scale of 1 and no auto-start are the fallbacks whenever fewer than nine entries
			// were passed.
			ScaleDenominator = 1;
			AutoStart = false;
		}
		// ChartWidget has no initializer among the fields, so it must be assigned before this
		// line; that is why the handler is attached after InitializeComponent and not before it.
		ChartWidget.MouseWheel += new MouseEventHandler(OnMouseWheelZoom);
		// Resets the first 100 slots of each of the seven ChannelData arrays. Each array must hold
		// at least 100 elements, or the loop throws IndexOutOfRangeException.
		for (int i = 0; i < 100; i++)
		{
			ChannelData.Latitude[i] = 0;
			ChannelData.Longitude[i] = 0;
			ChannelData.Altitude[i] = 0;
			ChannelData.AltitudeDifference[i] = 0;
			ChannelData.Bearing[i] = 0;
			ChannelData.Distance[i] = 0;
			ChannelData.Enabled[i] = false;
		}
	}

	/// <summary>
	/// Returns null both when the key is missing and when its value is empty, because the empty
	/// default makes the API copy zero characters either way; callers cannot tell those two cases
	/// apart.
	/// </summary>
	public static string ReadProfileString(string section, string key, string filePath)
	{
		// Values longer than 255 characters come back cut short, since the API keeps one slot of
		// the 256 for the terminating null.
		int capacity = 256;
		StringBuilder buffer = new StringBuilder(capacity);
		if (GetPrivateProfileString(section, key, string.Empty, buffer, capacity, filePath) != 0)
		{
			return buffer.ToString();
		}
		return null;
	}

	/// <summary>
	/// Passes the API result straight through, so a failed write returns false and does not throw.
	/// </summary>
	public static bool WriteProfileString(string section, string key, string value, string filePath)
	{
		return WritePrivateProfileString(section, key, value, filePath);
	}
}
