/*
 * Loads the map form's display settings from an INI file and sets up the instrument panels and map
 * viewer at startup. SetUpInstruments drives the sequence. It first binds named elements of the
 * two instrument widgets, then calls LoadSettings, which reads keys into form properties and ends
 * by calling ApplyLoadedSettings to colour the viewer and the secondary widget. It then sets the
 * viewer's coordinate system, opens the database through ConfigureMap, reads more keys in
 * LoadDisplayOptions and starts the timers with the interval LoadSettings read. All reads go
 * through ReadProfileString; a null result is treated as a missing key, which leaves the current
 * value in place or applies a fixed default.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;
using TatukGIS.NDK;

public sealed partial class MapForm : Form
{
	/// <summary>
	/// Each setting is read once to test for null and again to parse it. A missing key leaves the
	/// property untouched unless an else branch supplies a default. A key that is present but
	/// unparseable, such as "yes" for a bool or "1.5" for an int, makes bool.Parse or int.Parse
	/// throw. That ends the method, so later settings and ApplyLoadedSettings are skipped.
	/// </summary>
	private void LoadSettings()
	{
		// The value read here can be overridden near the end of this method, when AngAltWnd holds
		// anything other than "Altura_B".
		if (ReadProfileString("widget2", "REstEnable", IniFilePath) != null)
		{
			AutoRefreshEnabled = bool.Parse(ReadProfileString("widget2", "REstEnable", IniFilePath));
		}
		// There are three outcomes: a missing key or "True" gives "metric", and "False" gives
		// "english". bool.Parse ignores case and surrounding white space, so " true " also gives
		// "metric".
		if (ReadProfileString("widget2", "mSi", IniFilePath) != null)
		{
			if (bool.Parse(ReadProfileString("widget2", "mSi", IniFilePath)))
			{
				ColorScheme = "metric";
			}
			else
			{
				ColorScheme = "english";
			}
		}
		else
		{
			ColorScheme = "metric";
		}
		// The group visibility read here is applied to InstrumentGroup by SetUpInstruments, after
		// this method returns.
		if (ReadProfileString("AngInferiorPressure", "ANGlineasW", IniFilePath) != null)
		{
			IsGroupVisible = bool.Parse(ReadProfileString("AngInferiorPressure", "ANGlineasW", IniFilePath));
		}
		else
		{
			IsGroupVisible = true;
		}
		if (ReadProfileString("AngInferiorPressure", "ANGDomMode", IniFilePath) != null)
		{
			EnableLayers = bool.Parse(ReadProfileString("AngInferiorPressure", "ANGDomMode", IniFilePath));
		}
		else
		{
			EnableLayers = true;
		}
		// The widget background set here works as a marker for ApplyLoadedSettings. Transparent is
		// kept there, while the Black set when the key is false or missing is replaced there by
		// BaseColor.
		if (ReadProfileString("AngInferiorPressure", "ANGSpdPanel", IniFilePath) != null)
		{
			if (bool.Parse(ReadProfileString("AngInferiorPressure", "ANGSpdPanel", IniFilePath)))
			{
				((Control)SecondaryWidget).BackColor = Color.Transparent;
			}
			else
			{
				((Control)SecondaryWidget).BackColor = Color.Black;
			}
		}
		else
		{
			((Control)SecondaryWidget).BackColor = Color.Black;
		}
		// Colours are stored as signed 32-bit ARGB integers. For example, "-16777216" is
		// 0xFF000000, opaque black, and "255" is 0x000000FF, a blue whose alpha byte is zero and
		// so fully transparent.
		if (ReadProfileString("AngSpd", "ANGSpbg", IniFilePath) != null)
		{
			BaseColor = Color.FromArgb(int.Parse(ReadProfileString("AngSpd", "ANGSpbg", IniFilePath)));
		}
		if (ReadProfileString("AngSpd", "ANGSpdBc", IniFilePath) != null)
		{
			GoodLine = Color.FromArgb(int.Parse(ReadProfileString("AngSpd", "ANGSpdBc", IniFilePath)));
		}
		// Only the two exact, case-sensitive values change ActiveUnit; "noto" or any other text
		// leaves it as it was.
		if (ReadProfileString("AngInferiorPressure", "FontDef", IniFilePath) != null)
		{
			string text = ReadProfileString("AngInferiorPressure", "FontDef", IniFilePath);
			if (text == "Noto")
			{
				ActiveUnit = CaptionText;
			}
			else if (text == "Bandal")
			{
				ActiveUnit = HintText;
			}
		}
		// Integer keys from here on have no else branch, so an absent key keeps whatever value the
		// property already holds.
		if (ReadProfileString("AngInferiorPressure", "ANggrisosr", IniFilePath) != null)
		{
			BaseOffsetG = int.Parse(ReadProfileString("AngInferiorPressure", "ANggrisosr", IniFilePath));
		}
		if (ReadProfileString("widget2", "SpdColorTxt", IniFilePath) != null)
		{
			BackgroundColor = Color.FromArgb(int.Parse(ReadProfileString("widget2", "SpdColorTxt", IniFilePath)));
		}
		if (ReadProfileString("widget2", "SpdColor", IniFilePath) != null)
		{
			ForegroundColor = Color.FromArgb(int.Parse(ReadProfileString("widget2", "SpdColor", IniFilePath)));
		}
		if (ReadProfileString("AngAlt", "AngaNCHOtxt", IniFilePath) != null)
		{
			BaseOffsetA = int.Parse(ReadProfileString("AngAlt", "AngaNCHOtxt", IniFilePath));
		}
		if (ReadProfileString("AngAlt", "ANgarosr", IniFilePath) != null)
		{
			BaseMarginTop = int.Parse(ReadProfileString("AngAlt", "ANgarosr", IniFilePath));
		}
		if (ReadProfileString("AngAlt", "AngAltColorTxt", IniFilePath) != null)
		{
			FillColor = Color.FromArgb(int.Parse(ReadProfileString("AngAlt", "AngAltColorTxt", IniFilePath)));
		}
		if (ReadProfileString("AngAlt", "AngaltColor", IniFilePath) != null)
		{
			BorderColor = Color.FromArgb(int.Parse(ReadProfileString("AngAlt", "AngaltColor", IniFilePath)));
		}
		if (ReadProfileString("AngAlt", "gtextosrAlt", IniFilePath) != null)
		{
			BaseOffsetB = int.Parse(ReadProfileString("AngAlt", "gtextosrAlt", IniFilePath));
		}
		if (ReadProfileString("AngAlt", "ANgrosrAlt", IniFilePath) != null)
		{
			BaseMarginLeft = int.Parse(ReadProfileString("AngAlt", "ANgrosrAlt", IniFilePath));
		}
		if (ReadProfileString("AngAlt", "AngAltTxtBCAlt", IniFilePath) != null)
		{
			AccentColor = Color.FromArgb(int.Parse(ReadProfileString("AngAlt", "AngAltTxtBCAlt", IniFilePath)));
		}
		if (ReadProfileString("AngAlt", "AngMaxAlt", IniFilePath) != null)
		{
			BaseOffsetC = int.Parse(ReadProfileString("AngAlt", "AngMaxAlt", IniFilePath));
		}
		if (ReadProfileString("AngAlt", "AngMinAlt", IniFilePath) != null)
		{
			BaseGapA = int.Parse(ReadProfileString("AngAlt", "AngMinAlt", IniFilePath));
		}
		if (ReadProfileString("AngAlt", "AngaltColorNC", IniFilePath) != null)
		{
			HandColor = Color.FromArgb(int.Parse(ReadProfileString("AngAlt", "AngaltColorNC", IniFilePath)));
		}
		if (ReadProfileString("AngAlt", "AngAltColorTxtNC", IniFilePath) != null)
		{
			NeedleColor = Color.FromArgb(int.Parse(ReadProfileString("AngAlt", "AngAltColorTxtNC", IniFilePath)));
		}
		if (ReadProfileString("AngAlt", "gtextosrVel", IniFilePath) != null)
		{
			BaseOffsetE = int.Parse(ReadProfileString("AngAlt", "gtextosrVel", IniFilePath));
		}
		if (ReadProfileString("AngAlt", "AngVelColorTxt", IniFilePath) != null)
		{
			BezelColor = Color.FromArgb(int.Parse(ReadProfileString("AngAlt", "AngVelColorTxt", IniFilePath)));
		}
		if (ReadProfileString("AngAlt", "AngVelColor", IniFilePath) != null)
		{
			CautionColor2 = Color.FromArgb(int.Parse(ReadProfileString("AngAlt", "AngVelColor", IniFilePath)));
		}
		if (ReadProfileString("AngAlt", "AngMAxVel", IniFilePath) != null)
		{
			BaseOffsetD = int.Parse(ReadProfileString("AngAlt", "AngMAxVel", IniFilePath));
		}
		if (ReadProfileString("AngAlt", "ANgrosrVel", IniFilePath) != null)
		{
			BaseGapB = int.Parse(ReadProfileString("AngAlt", "ANgrosrVel", IniFilePath));
		}
		if (ReadProfileString("AngAlt", "AngVelColorADCP", IniFilePath) != null)
		{
			ArcColor = Color.FromArgb(int.Parse(ReadProfileString("AngAlt", "AngVelColorADCP", IniFilePath)));
		}
		if (ReadProfileString("AngAlt", "AngVelColorData", IniFilePath) != null)
		{
			// Although its key name mentions a colour, this value is parsed with int.Parse and
			// stored as a plain integer, not passed through Color.FromArgb.
			AlertHeight = int.Parse(ReadProfileString("AngAlt", "AngVelColorData", IniFilePath));
		}
		if (ReadProfileString("AngAlt", "ANgrosrV", IniFilePath) != null)
		{
			AlertScaleY = int.Parse(ReadProfileString("AngAlt", "ANgrosrV", IniFilePath));
		}
		if (ReadProfileString("AngAlt", "AngVelColorTxtADCP", IniFilePath) != null)
		{
			ErrorColor = Color.FromArgb(int.Parse(ReadProfileString("AngAlt", "AngVelColorTxtADCP", IniFilePath)));
		}
		if (ReadProfileString("AngAlt", "AngVelColorTxtData", IniFilePath) != null)
		{
			CautionColor = Color.FromArgb(int.Parse(ReadProfileString("AngAlt", "AngVelColorTxtData", IniFilePath)));
		}
		if (ReadProfileString("AngAlt", "AngMinVel", IniFilePath) != null)
		{
			BaseOffsetF = int.Parse(ReadProfileString("AngAlt", "AngMinVel", IniFilePath));
		}
		if (ReadProfileString("AngAlt", "ANgrosrNeg", IniFilePath) != null)
		{
			BaseGapD = int.Parse(ReadProfileString("AngAlt", "ANgrosrNeg", IniFilePath));
		}
		if (ReadProfileString("AngAlt", "AngVelColorTxtneg", IniFilePath) != null)
		{
			ActiveColor = Color.FromArgb(int.Parse(ReadProfileString("AngAlt", "AngVelColorTxtneg", IniFilePath)));
		}
		if (ReadProfileString("AngAlt", "ANgrosrneg", IniFilePath) != null)
		{
			BaseGapE = int.Parse(ReadProfileString("AngAlt", "ANgrosrneg", IniFilePath));
		}
		if (ReadProfileString("AngAlt", "AngVelColorneg", IniFilePath) != null)
		{
			BaseOffsetH = int.Parse(ReadProfileString("AngAlt", "AngVelColorneg", IniFilePath));
		}
		if (ReadProfileString("AngAlt", "AngVelColorBsck", IniFilePath) != null)
		{
			InactiveColor = Color.FromArgb(int.Parse(ReadProfileString("AngAlt", "AngVelColorBsck", IniFilePath)));
		}
		if (ReadProfileString("AngAlt", "DataImcApagado", IniFilePath) != null)
		{
			EnableAntialiasing = bool.Parse(ReadProfileString("AngAlt", "DataImcApagado", IniFilePath));
		}
		// These four keys are resolved through StringLookup.bb. Their values are stored as raw
		// strings with no parsing, so these reads cannot throw.
		if (ReadProfileString("AngAlt", StringLookup.bb(-1427164352), IniFilePath) != null)
		{
			PlaceholderText = ReadProfileString("AngAlt", StringLookup.bb(-1427164352), IniFilePath);
		}
		if (ReadProfileString("AngAlt", StringLookup.bb(-1427164336), IniFilePath) != null)
		{
			EmptyText = ReadProfileString("AngAlt", StringLookup.bb(-1427164336), IniFilePath);
		}
		if (ReadProfileString("AngAlt", StringLookup.bb(-1427164814), IniFilePath) != null)
		{
			SeparatorText = ReadProfileString("AngAlt", StringLookup.bb(-1427164814), IniFilePath);
		}
		if (ReadProfileString("AngAlt", StringLookup.bb(-1427164435), IniFilePath) != null)
		{
			FormatText = ReadProfileString("AngAlt", StringLookup.bb(-1427164435), IniFilePath);
		}
		// DefaultLayerName comes from the "walli2" section, the same prefix the COMs list keys use
		// further down.
		if (ReadProfileString("walli2", "REstFlir", IniFilePath) != null)
		{
			DefaultLayerName = ReadProfileString("walli2", "REstFlir", IniFilePath);
		}
		// From here on, most flags receive an explicit default when absent, so a reload resets
		// them instead of keeping an earlier value.
		if (ReadProfileString("AngSpd", "ANGETile", IniFilePath) != null)
		{
			IsLoaded = bool.Parse(ReadProfileString("AngSpd", "ANGETile", IniFilePath));
		}
		else
		{
			IsLoaded = false;
		}
		if (ReadProfileString("AngSpd", "ANGESat", IniFilePath) != null)
		{
			IsBusy = bool.Parse(ReadProfileString("AngSpd", "ANGESat", IniFilePath));
		}
		else
		{
			IsBusy = false;
		}
		if (ReadProfileString("AngSpd", "ANGSlip", IniFilePath) != null)
		{
			ShowCompass = bool.Parse(ReadProfileString("AngSpd", "ANGSlip", IniFilePath));
		}
		else
		{
			ShowCompass = true;
		}
		if (ReadProfileString("AngSpd", "ANGSRotate", IniFilePath) != null)
		{
			ShowTooltips = bool.Parse(ReadProfileString("AngSpd", "ANGSRotate", IniFilePath));
		}
		else
		{
			ShowTooltips = false;
		}
		// PollIntervalMs becomes the DebounceTimer interval in SetUpInstruments, which calls this
		// method before setting that interval; the default is 2000.
		if (ReadProfileString("widget2", "REstMRate", IniFilePath) != null)
		{
			PollIntervalMs = int.Parse(ReadProfileString("widget2", "REstMRate", IniFilePath));
		}
		else
		{
			PollIntervalMs = 2000;
		}
		// double.Parse follows the current culture's number format, so the stored text must use
		// that culture's decimal separator.
		if (ReadProfileString("AngSpd", "ANGESatZOom", IniFilePath) != null)
		{
			ElapsedSeconds = double.Parse(ReadProfileString("AngSpd", "ANGESatZOom", IniFilePath));
		}
		else
		{
			ElapsedSeconds = 1.5;
		}
		if (ReadProfileString("AngSpd", "ANGESatZOom14", IniFilePath) != null)
		{
			SecondaryScale = double.Parse(ReadProfileString("AngSpd", "ANGESatZOom14", IniFilePath));
		}
		else
		{
			SecondaryScale = 0.5;
		}
		// ServerUrl defaults to "Altura_B"; the comparison below treats that exact string as the
		// default case.
		if (ReadProfileString("AngAlt", "AngAltWnd", IniFilePath) != null)
		{
			ServerUrl = ReadProfileString("AngAlt", "AngAltWnd", IniFilePath);
		}
		else
		{
			ServerUrl = "Altura_B";
		}
		// This runs after REstEnable was read, so a non-default AngAltWnd wins over it.
		// AutoRefreshEnabled is forced to true and written back to the file, so the stored flag
		// matches on the next load. Equals is case-sensitive, so "altura_b" counts as non-default.
		if (!ServerUrl.Equals("Altura_B"))
		{
			AutoRefreshEnabled = true;
			WriteProfileString("widget2", "REstEnable", AutoRefreshEnabled.ToString(), IniFilePath);
		}
		int num = 0;
		string text2 = string.Empty;
		// The list is cleared first, so a repeated load does not append duplicates.
		EntryList.Clear();
		// Keys walli20, walli21 and so on are read from the COMs section in numeric order, and
		// reading stops at the first missing key. A gap therefore ends the list: with walli20 and
		// walli22 present but walli21 absent, only walli20 is loaded.
		while (true)
		{
			string commandText = ReadProfileString("COMs", "walli2" + num, IniFilePath);
			if (commandText == null)
			{
				break;
			}
			text2 = ReadProfileString("COMs", "walli2" + num, IniFilePath);
			if (text2 != string.Empty)
			{
				EntryList.Add(text2);
				num++;
			}
		}
		if (ReadProfileString("AngSpd", "AngFT", IniFilePath) != null)
		{
			IsRecording = bool.Parse(ReadProfileString("AngSpd", "AngFT", IniFilePath));
		}
		else
		{
			IsRecording = false;
		}
		if (ReadProfileString("AngSpd", "AngFL", IniFilePath) != null)
		{
			IsPaused = bool.Parse(ReadProfileString("AngSpd", "AngFL", IniFilePath));
		}
		else
		{
			IsPaused = false;
		}
		if (ReadProfileString("AngSpd", "AngMA", IniFilePath) != null)
		{
			ShowCompassRose = bool.Parse(ReadProfileString("AngSpd", "AngMA", IniFilePath));
		}
		else
		{
			ShowCompassRose = true;
		}
		if (ReadProfileString("AngSpd", "AngMI", IniFilePath) != null)
		{
			ShowAxes = bool.Parse(ReadProfileString("AngSpd", "AngMI", IniFilePath));
		}
		else
		{
			ShowAxes = true;
		}
		if (ReadProfileString("AngSpd", "AngMX", IniFilePath) != null)
		{
			ShowGrid2 = bool.Parse(ReadProfileString("AngSpd", "AngMX", IniFilePath));
		}
		else
		{
			ShowGrid2 = true;
		}
		if (ReadProfileString("AngSpd", "AngVSRc", IniFilePath) != null)
		{
			IsZoomed = bool.Parse(ReadProfileString("AngSpd", "AngVSRc", IniFilePath));
		}
		else
		{
			IsZoomed = false;
		}
		// Only this key is scaled: the parsed value is multiplied by 3.28084, the number of feet
		// in a metre, so "100" gives 328.084. The 10.0 default is stored unscaled.
		if (ReadProfileString("EFISGPs", "Pft", IniFilePath) != null)
		{
			DefaultSettings.InitialDelay = double.Parse(ReadProfileString("EFISGPs", "Pft", IniFilePath)) * 3.28084;
		}
		else
		{
			DefaultSettings.InitialDelay = 10.0;
		}
		// The remaining EFISGPs values are stored exactly as parsed, with no scaling; each falls
		// back to its own fixed default when absent.
		if (ReadProfileString("EFISGPs", "Pm", IniFilePath) != null)
		{
			DefaultSettings.BufferSize = double.Parse(ReadProfileString("EFISGPs", "Pm", IniFilePath));
		}
		else
		{
			DefaultSettings.BufferSize = 4267.2;
		}
		// This key and the ones after it are resolved through StringLookup.bb instead of literal
		// names.
		if (ReadProfileString("EFISGPs", StringLookup.bb(-1427161710), IniFilePath) != null)
		{
			DefaultSettings.MaxTimeout = double.Parse(ReadProfileString("EFISGPs", StringLookup.bb(-1427161710), IniFilePath));
		}
		else
		{
			DefaultSettings.MaxTimeout = 64373.8;
		}
		if (ReadProfileString("EFISGPs", StringLookup.bb(-1427161727), IniFilePath) != null)
		{
			DefaultSettings.MediumLimit = double.Parse(ReadProfileString("EFISGPs", StringLookup.bb(-1427161727), IniFilePath));
		}
		else
		{
			DefaultSettings.MediumLimit = 3048.0;
		}
		if (ReadProfileString("EFISGPs", StringLookup.bb(-1427161684), IniFilePath) != null)
		{
			DefaultSettings.LargeLimit = double.Parse(ReadProfileString("EFISGPs", StringLookup.bb(-1427161684), IniFilePath));
		}
		else
		{
			DefaultSettings.LargeLimit = 22530.76;
		}
		if (ReadProfileString("EFISGPs", StringLookup.bb(-1427161761), IniFilePath) != null)
		{
			DefaultSettings.LeapYearDays = double.Parse(ReadProfileString("EFISGPs", StringLookup.bb(-1427161761), IniFilePath));
		}
		else
		{
			DefaultSettings.LeapYearDays = 365.76;
		}
		if (ReadProfileString("EFISGPs", StringLookup.bb(-1427161782), IniFilePath) != null)
		{
			DefaultSettings.ExtendedLimit = double.Parse(ReadProfileString("EFISGPs", StringLookup.bb(-1427161782), IniFilePath));
		}
		else
		{
			DefaultSettings.ExtendedLimit = 11265.38;
		}
		if (ReadProfileString("EFISGPs", StringLookup.bb(-1427161739), IniFilePath) != null)
		{
			DefaultSettings.MinimumRange = double.Parse(ReadProfileString("EFISGPs", StringLookup.bb(-1427161739), IniFilePath));
		}
		else
		{
			DefaultSettings.MinimumRange = 243.84;
		}
		if (ReadProfileString("EFISGPs", StringLookup.bb(-1427161759), IniFilePath) != null)
		{
			DefaultSettings.SmallLimit = double.Parse(ReadProfileString("EFISGPs", StringLookup.bb(-1427161759), IniFilePath));
		}
		else
		{
			DefaultSettings.SmallLimit = 4828.02;
		}
		if (ReadProfileString("EFISGPs", StringLookup.bb(-1427161843), IniFilePath) != null)
		{
			DefaultSettings.StepSize = double.Parse(ReadProfileString("EFISGPs", StringLookup.bb(-1427161843), IniFilePath));
		}
		else
		{
			DefaultSettings.StepSize = 45.72;
		}
		if (ReadProfileString("EFISGPs", StringLookup.bb(-1427161799), IniFilePath) != null)
		{
			DefaultSettings.ShortLimit = double.Parse(ReadProfileString("EFISGPs", StringLookup.bb(-1427161799), IniFilePath));
		}
		else
		{
			DefaultSettings.ShortLimit = 1609.34;
		}
		// This call must come last. It reads the colours loaded above and the SecondaryWidget
		// background chosen from ANGSpdPanel.
		ApplyLoadedSettings();
	}

	/// <summary>
	/// The steps run in a fixed order because later steps use values that earlier ones set: the
	/// element lookups, then the settings, then the viewer, the database and the timers.
	/// </summary>
	private void SetUpInstruments(object sender, EventArgs e)
	{
		// Each element is looked up by name inside the chart widget's instrument model. Because of
		// the as cast, a missing name or an element of another type gives null here instead of
		// throwing.
		AttitudeGroup = ((Element)ChartWidget.Instrument).GetObject("CantidadDatos") as PerpetuumSoft.Instrumentation.Model.Group;
		SecondaryGroup = ((Element)ChartWidget.Instrument).GetObject("Speed") as PerpetuumSoft.Instrumentation.Model.Group;
		InstrumentGroup = ((Element)ChartWidget.Instrument).GetObject("Velocity") as PerpetuumSoft.Instrumentation.Model.Group;
		SpeedLabel = ((Element)ChartWidget.Instrument).GetObject("TASValue") as PerpetuumSoft.Instrumentation.Model.Label;
		AltitudeLabel = ((Element)ChartWidget.Instrument).GetObject("AirPress") as PerpetuumSoft.Instrumentation.Model.Label;
		LatitudeLabel = ((Element)ChartWidget.Instrument).GetObject("Airwidth") as PerpetuumSoft.Instrumentation.Model.Label;
		HeadingLabel = ((Element)ChartWidget.Instrument).GetObject("FaceNote") as PerpetuumSoft.Instrumentation.Model.Label;
		AltitudeLabel2 = ((Element)ChartWidget.Instrument).GetObject("QueryMiniMum") as PerpetuumSoft.Instrumentation.Model.Label;
		HeadingLabel2 = ((Element)ChartWidget.Instrument).GetObject("PTencen") as PerpetuumSoft.Instrumentation.Model.Label;
		LatitudeLabel2 = ((Element)ChartWidget.Instrument).GetObject("Altwid") as PerpetuumSoft.Instrumentation.Model.Label;
		DistanceLabel = ((Element)ChartWidget.Instrument).GetObject("AltCenValue") as PerpetuumSoft.Instrumentation.Model.Label;
		TemperatureLabel = ((Element)ChartWidget.Instrument).GetObject("Hpai") as PerpetuumSoft.Instrumentation.Model.Label;
		DateLabel = ((Element)ChartWidget.Instrument).GetObject("Hppai") as PerpetuumSoft.Instrumentation.Model.Label;
		TemperatureLabel2 = ((Element)ChartWidget.Instrument).GetObject("AirPress2") as PerpetuumSoft.Instrumentation.Model.Label;
		PressureLabel = ((Element)ChartWidget.Instrument).GetObject("Velwid") as PerpetuumSoft.Instrumentation.Model.Label;
		FuelLabel = ((Element)ChartWidget.Instrument).GetObject("VeltCenValue") as PerpetuumSoft.Instrumentation.Model.Label;
		TimeLabel = ((Element)ChartWidget.Instrument).GetObject("HVel") as PerpetuumSoft.Instrumentation.Model.Label;
		DistanceLabel2 = ((Element)ChartWidget.Instrument).GetObject("HvPai") as PerpetuumSoft.Instrumentation.Model.Label;
		BearingLabel = ((Element)ChartWidget.Instrument).GetObject("AirPress3") as PerpetuumSoft.Instrumentation.Model.Label;
		ElevationLabel = ((Element)ChartWidget.Instrument).GetObject("VelMaxFw") as PerpetuumSoft.Instrumentation.Model.Label;
		MinLabel = ((Element)ChartWidget.Instrument).GetObject("VelStatus") as PerpetuumSoft.Instrumentation.Model.Label;
		GroundSpeedLabel = ((Element)ChartWidget.Instrument).GetObject("ImcSpStatus") as PerpetuumSoft.Instrumentation.Model.Label;
		MachLabel = ((Element)ChartWidget.Instrument).GetObject("ImcVelStatus") as PerpetuumSoft.Instrumentation.Model.Label;
		// These labels and the slider come from the secondary widget, not the chart widget. Three
		// of them are hidden right after lookup.
		CountLabel = ((Element)SecondaryWidget.Instrument).GetObject("FLIRFPM") as PerpetuumSoft.Instrumentation.Model.Label;
		NameLabel = ((Element)SecondaryWidget.Instrument).GetObject("MEDFPM") as PerpetuumSoft.Instrumentation.Model.Label;
		TypeLabel = ((Element)SecondaryWidget.Instrument).GetObject("CRFPM") as PerpetuumSoft.Instrumentation.Model.Label;
		CautionLabel = ((Element)SecondaryWidget.Instrument).GetObject("CF3FPM") as PerpetuumSoft.Instrumentation.Model.Label;
		AlertLabel = ((Element)SecondaryWidget.Instrument).GetObject("LHFPM") as PerpetuumSoft.Instrumentation.Model.Label;
		HeadingSlider = ((Element)SecondaryWidget.Instrument).GetObject("Slider6") as PerpetuumSoft.Instrumentation.Model.Slider;
		((Element)TypeLabel).Visible = false;
		((Element)CautionLabel).Visible = false;
		((Element)AlertLabel).Visible = false;
		// LoadSettings runs after the lookups because it sets the SecondaryWidget background and
		// then applies colours. It runs before the next line because IsGroupVisible is only set
		// inside it.
		LoadSettings();
		((Element)InstrumentGroup).Visible = IsGroupVisible;
		LoadWindowState();
		// The viewer draws in EPSG 3785, a Web Mercator projection. EPSG 4326, WGS 84 latitude and
		// longitude, is stored alongside it in GeographicCoordinateSystem.
		MapCoordinateSystem = TGIS_CSFactory.ByEPSG(3785);
		GeographicCoordinateSystem = TGIS_CSFactory.ByEPSG(4326);
		((TGIS_Viewer)MapViewer).CS = MapCoordinateSystem;
		((System.Windows.Forms.Panel)MapViewer).BorderStyle = System.Windows.Forms.BorderStyle.None;
		((TGIS_Viewer)MapViewer).CachedPaint = true;
		((TGIS_Viewer)MapViewer).IncrementalPaint = false;
		// A database failure inside ConfigureMap is swallowed, so the display options, the empty
		// vector layer and the overlay are still set up after it.
		ConfigureMap();
		LoadDisplayOptions();
		AddEmptyVectorLayer();
		ToggleOverlay(true);
		// The interval comes from PollIntervalMs, which LoadSettings set above, either from
		// REstMRate or the 2000 default.
		DebounceTimer.Tick += OnRefreshTick;
		DebounceTimer.Interval = PollIntervalMs;
		DebounceTimer.Enabled = true;
		DebounceTimer.Start();
		RefreshTimer.Enabled = true;
	}

	/// <summary>
	/// Builds a projected coordinate system from a WKT projection string returned by
	/// StringLookup.bb. That string is both the key for the projection lookup and the name passed
	/// to the new system. The geographic base is EPSG 4030, the units are metres found by WKT, and
	/// the parameters are the list's defaults for the projection's EPSG code.
	/// </summary>
	private TGIS_CSCoordinateSystem CreateProjectedCoordinateSystem()
	{
		string text = StringLookup.bb(-1427171814);
		TGIS_CSGeographicCoordinateSystem cSGeographicCoordinateSystem = TGIS_Utils.CSGeographicCoordinateSystemList.ByEPSG(4030);
		TGIS_CSUnits cSUnits = TGIS_Utils.CSUnitsList.ByWKT("UNIT[\"METER\", 1]");
		TGIS_CSProjAbstract cSProjAbstract = TGIS_Utils.CSProjList.ByWKT(text);
		return new TGIS_CSProjectedCoordinateSystem(-1, text, cSGeographicCoordinateSystem.EPSG, cSUnits.EPSG, cSProjAbstract.EPSG, TGIS_Utils.CSProjectedCoordinateSystemList.DefaultParams(cSProjAbstract.EPSG));
	}

	/// <summary>
	/// Uses the same read-then-parse pattern as LoadSettings, but each of the seven keys here has a
	/// default. Unless a parse throws, every option therefore has a defined value afterwards.
	/// </summary>
	private void LoadDisplayOptions()
	{
		if (ReadProfileString("AngSpd", "MAXNROFINTERFACES", IniFilePath) != null)
		{
			DecimalPlaces = int.Parse(ReadProfileString("AngSpd", "MAXNROFINTERFACES", IniFilePath));
		}
		else
		{
			DecimalPlaces = 6;
		}
		if (ReadProfileString("AngSpd", "HideWindow", IniFilePath) != null)
		{
			ShowCoordinates = bool.Parse(ReadProfileString("AngSpd", "HideWindow", IniFilePath));
		}
		else
		{
			ShowCoordinates = true;
		}
		if (ReadProfileString("AngSpd", "DontBlockTcp", IniFilePath) != null)
		{
			IsDragging = bool.Parse(ReadProfileString("AngSpd", "DontBlockTcp", IniFilePath));
		}
		else
		{
			IsDragging = false;
		}
		if (ReadProfileString("AngSpd", "extSatVar", IniFilePath) != null)
		{
			ShowGrid = bool.Parse(ReadProfileString("AngSpd", "extSatVar", IniFilePath));
		}
		else
		{
			ShowGrid = true;
		}
		if (ReadProfileString("AngSpd", "EXTComValue", IniFilePath) != null)
		{
			ShowNorthArrow = bool.Parse(ReadProfileString("AngSpd", "EXTComValue", IniFilePath));
		}
		else
		{
			ShowNorthArrow = true;
		}
		if (ReadProfileString("AngSpd", "EXTBFValue", IniFilePath) != null)
		{
			ShowFooter = bool.Parse(ReadProfileString("AngSpd", "EXTBFValue", IniFilePath));
		}
		else
		{
			ShowFooter = true;
		}
		if (ReadProfileString("AngSpd", "EXTQualityVar", IniFilePath) != null)
		{
			// The early return skips the default on the next line, giving the same result as the
			// if/else form used for the other keys.
			ShowLegend = bool.Parse(ReadProfileString("AngSpd", "EXTQualityVar", IniFilePath));
			return;
		}
		ShowLegend = true;
	}

	/// <summary>
	/// Opens the shared database connection the layer loaders read. If it cannot be opened, the
	/// display runs on without the database layers, as AddLayerFromPath does for a map file.
	/// </summary>
	private void ConfigureMap()
	{
		// The empty catch takes any exception from OpenDatabase, not only connection errors, so
		// SetUpInstruments always carries on past this call.
		try
		{
			OpenDatabase();
		}
		catch
		{
		}
	}

	/// <summary>
	/// Applies the loaded colours: the map page ("widget2" keys) takes ForegroundColor and
	/// BackgroundColor, and the strip shown on it, SecondaryWidget, takes the two overlay colours:
	/// BaseColor as its background unless ANGSpdPanel made that transparent, and GoodLine.
	/// </summary>
	private void ApplyLoadedSettings()
	{
		((Control)MapViewer).ForeColor = ForegroundColor;
		((Control)MapViewer).BackColor = BackgroundColor;
		// Transparent here can only come from ANGSpdPanel being true in LoadSettings. The Black
		// set otherwise is replaced by BaseColor, and if ANGSpbg was absent, BaseColor keeps its
		// earlier value.
		if (((Control)SecondaryWidget).BackColor != Color.Transparent)
		{
			((Control)SecondaryWidget).BackColor = BaseColor;
		}
		((Control)SecondaryWidget).ForeColor = GoodLine;
	}
}
