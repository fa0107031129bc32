using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

public sealed partial class MapForm : Form
{
	private void ApplyZoomScale(double scale)
	{
		Size = new Size((int)Math.Round(600.0 * scale), (int)Math.Round(800.0 * scale));
		((Control)ChartWidget).Size = Size;
		ChartWidget.ZoomScale = scale;
		float baseWidth = 494f;
		double ratioX;
		double ratioY;
		Size size = ((Control)ChartWidget).Size;
		ratioX = baseWidth / size.Width;
		float baseHeight = 494f;
		size = ((Control)ChartWidget).Size;
		ratioY = baseHeight / size.Height;
		double widthFactor = 0.6600000262260437;
		double heightFactor = 0.75;
		double panelHeightFactor = 0.07000000029802322;
		((Control)MapViewer).Location = new Point((int)Math.Round(85.0 / ratioX), (int)Math.Round(62.0 / ratioY));
		TatukGIS.NDK.WinForms.TGIS_ViewerWnd viewer = MapViewer;
		size = ((Control)ChartWidget).Size;
		int viewerWidth = (int)Math.Round(size.Width * widthFactor);
		size = ((Control)ChartWidget).Size;
		((Control)viewer).Size = new Size(viewerWidth, (int)Math.Round(size.Height * heightFactor));
		PerpetuumSoft.Instrumentation.Windows.Forms.Widget secondaryWidget = SecondaryWidget;
		size = ((Control)ChartWidget).Size;
		int secondaryWidth = (int)Math.Round(size.Width * widthFactor);
		size = ((Control)ChartWidget).Size;
		((Control)secondaryWidget).Size = new Size(secondaryWidth, (int)Math.Round(size.Height * 0.12999999523162842));
		SecondaryWidget.ZoomScale = scale;
		MarkerScaleX = BaseMarginTop * (float)scale;
		LineScaleX = BaseMarginLeft * (float)scale;
		PointScaleX = BaseGapA * (float)scale;
		ItemSpacingX = BaseGapF * (float)scale;
		LegendScaleX = BaseGapD * (float)scale;
		RouteScaleX = BaseGapB * (float)scale;
		HoverScaleX = BaseGapE * (float)scale;
		AlertScaleX = AlertScaleY * (float)scale;
		BorderWidth = (int)(BaseOffsetA * scale);
		LineWidth = (int)(BaseOffsetB * scale);
		PointWidth = (int)(BaseOffsetC * scale);
		GridWidth = (int)(BaseOffsetE * scale);
		LegendWidth = (int)(BaseOffsetF * scale);
		RouteWidth = (int)(BaseOffsetD * scale);
		HoverWidth = (int)(BaseOffsetH * scale);
		MaxItems = (int)(BaseOffsetI * scale);
		MarkerWidth = (int)(BaseOffsetG * scale);
		AlertWidth = (int)(AlertHeight * scale);
		HeaderPanel.Location = new Point((int)Math.Round(85.0 / ratioX), (int)Math.Round(62.0 / ratioY));
		Panel headerPanel = HeaderPanel;
		size = ((Control)ChartWidget).Size;
		int headerWidth = (int)Math.Round(size.Width * widthFactor);
		size = ((Control)ChartWidget).Size;
		headerPanel.Size = new Size(headerWidth, (int)Math.Round(size.Height * heightFactor));
		SidePanel.Location = new Point((int)Math.Round(85.0 / ratioX), (int)Math.Round(62.0 / ratioY));
		Panel sidePanel = SidePanel;
		size = ((Control)ChartWidget).Size;
		int sideWidth = (int)Math.Round(size.Width * widthFactor);
		size = ((Control)ChartWidget).Size;
		sidePanel.Size = new Size(sideWidth, (int)Math.Round(size.Height * heightFactor));
		FooterPanel.Location = new Point((int)Math.Round(85.0 / ratioX), (int)Math.Round(62.0 / ratioY));
		Panel footerPanel = FooterPanel;
		size = ((Control)ChartWidget).Size;
		int footerWidth = (int)Math.Round(size.Width * widthFactor);
		size = ((Control)ChartWidget).Size;
		footerPanel.Size = new Size(footerWidth, (int)Math.Round(size.Height * heightFactor));
		FilterPanel.Location = new Point((int)Math.Round(85.0 / ratioX), (int)Math.Round(62.0 / ratioY));
		Panel filterPanel = FilterPanel;
		size = ((Control)ChartWidget).Size;
		int filterWidth = (int)Math.Round(size.Width * widthFactor);
		size = ((Control)ChartWidget).Size;
		filterPanel.Size = new Size(filterWidth, (int)Math.Round(size.Height * heightFactor));
		DetailPanel.Location = new Point((int)Math.Round(85.0 / ratioX), (int)Math.Round(400.0 / ratioY));
		Panel detailPanel = DetailPanel;
		size = ((Control)ChartWidget).Size;
		int detailWidth = (int)Math.Round(size.Width * widthFactor);
		size = ((Control)ChartWidget).Size;
		detailPanel.Size = new Size(detailWidth, (int)Math.Round(size.Height * panelHeightFactor));
		ConfigPanel.Location = new Point((int)Math.Round(85.0 / ratioX), (int)Math.Round(372.0 / ratioY));
		Panel configPanel = ConfigPanel;
		size = ((Control)ChartWidget).Size;
		int configWidth = (int)Math.Round(size.Width * widthFactor);
		size = ((Control)ChartWidget).Size;
		configPanel.Size = new Size(configWidth, (int)Math.Round(size.Height * panelHeightFactor));
		HeaderPanel2.Location = new Point((int)Math.Round(85.0 / ratioX), (int)Math.Round(62.0 / ratioY));
		Panel headerPanel2 = HeaderPanel2;
		size = ((Control)ChartWidget).Size;
		int header2Width = (int)Math.Round(size.Width * widthFactor);
		size = ((Control)ChartWidget).Size;
		headerPanel2.Size = new Size(header2Width, (int)Math.Round(size.Height * heightFactor));
		ratioX = 322f / HeaderPanel.Width;
		ratioY = 322f / HeaderPanel.Height;
		LatitudeBox.Location = new Point((int)Math.Round(15.0 / ratioX), (int)Math.Round(4.0 / ratioY));
		LatitudeBox.Size = new Size(Convert.ToInt16(160.0 / ratioX), Convert.ToInt16(13.0 / ratioY));
		AltitudeBox.Location = new Point((int)Math.Round(16.0 / ratioX), (int)Math.Round(10.0 / ratioY));
		AltitudeBox.Size = new Size(Convert.ToInt16(47.0 / ratioX), Convert.ToInt16(13.0 / ratioY));
		LongitudeBox.Location = new Point((int)Math.Round(90.0 / ratioX), (int)Math.Round(10.0 / ratioY));
		LongitudeBox.Size = new Size(Convert.ToInt16(47.0 / ratioX), Convert.ToInt16(13.0 / ratioY));
		ConfigSectionBox.Location = new Point((int)Math.Round(286.0 / ratioX), (int)Math.Round(4.0 / ratioY));
		ConfigSectionBox.Size = new Size(Convert.ToInt16(26.0 / ratioX), Convert.ToInt16(19.0 / ratioY));
		PortBox.Location = new Point((int)Math.Round(15.0 / ratioX), (int)Math.Round(29.0 / ratioY));
		LayerGrid.Location = new Point((int)Math.Round(12.0 / ratioX), (int)Math.Round(40.0 / ratioY));
		LayerGrid.Size = new Size(Convert.ToInt16(290.0 / ratioX), Convert.ToInt16(178.0 / ratioY));
		LayerGrid.RowTemplate.Height = (int)Math.Round(24.0 * scale);
		LayerGrid.DataSource = null;
		LayerGrid.DataSource = GridBindingSource;
		NotesBox.Location = new Point((int)Math.Round(12.0 / ratioX), (int)Math.Round(226.0 / ratioY));
		DetailsBox.Location = new Point((int)Math.Round(163.0 / ratioX), (int)Math.Round(226.0 / ratioY));
		NotesBox.Size = new Size(Convert.ToInt16(149.0 / ratioX), Convert.ToInt16(170.0 / ratioY));
		DetailsBox.Size = new Size(Convert.ToInt16(149.0 / ratioX), Convert.ToInt16(170.0 / ratioY));
		LayerGrid.DefaultCellStyle.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(12.0 * scale), FontStyle.Bold);
		LayerGrid.AlternatingRowsDefaultCellStyle.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(12.0 * scale), FontStyle.Bold);
		NotesBox.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(10.0 * scale), FontStyle.Bold);
		DetailsBox.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(10.0 * scale), FontStyle.Bold);
		LatitudeBox.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(8.0 * scale), FontStyle.Bold);
		AltitudeBox.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(8.0 * scale), FontStyle.Bold);
		LongitudeBox.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(8.0 * scale), FontStyle.Bold);
		ConfigSectionBox.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(12.0 * scale), FontStyle.Bold);
		PortBox.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(10.0 * scale), FontStyle.Bold);
		try
		{
			DataGridViewColumn column0;
			DataGridViewColumn column1;
			column0 = LayerGrid.Columns[0];
			size = LayerGrid.Size;
			column0.Width = Convert.ToInt32(size.Width * 0.25);
			column1 = LayerGrid.Columns[1];
			size = LayerGrid.Size;
			column1.Width = Convert.ToInt32(size.Width * 0.75);
		}
		catch
		{
		}
		ratioX = 322f / SidePanel.Width;
		ratioY = 322f / SidePanel.Height;
		SecondGrid.Location = new Point((int)Math.Round(12.0 / ratioX), (int)Math.Round(29.0 / ratioY));
		SecondGrid.Size = new Size(Convert.ToInt16(298.0 / ratioX), Convert.ToInt16(283.0 / ratioY));
		SecondGrid.RowTemplate.Height = (int)Math.Round(22.0 * scale);
		try
		{
			DataGridViewColumn column0;
			DataGridViewColumn column1;
			DataGridViewColumn column2;
			column0 = SecondGrid.Columns[0];
			size = SecondGrid.Size;
			column0.Width = Convert.ToInt32(size.Width * 0.25);
			column1 = SecondGrid.Columns[1];
			size = SecondGrid.Size;
			column1.Width = Convert.ToInt32(size.Width * 0.55);
			column2 = SecondGrid.Columns[2];
			size = SecondGrid.Size;
			column2.Width = Convert.ToInt32(size.Width * 0.2);
		}
		catch
		{
		}
		FirstCaptionBox.Location = new Point((int)Math.Round(12.0 / ratioX), (int)Math.Round(7.0 / ratioY));
		FirstCaptionBox.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(10.0 * scale), FontStyle.Bold);
		SecondGrid.DefaultCellStyle.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(12.0 * scale), FontStyle.Bold);
		SecondGrid.AlternatingRowsDefaultCellStyle.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(12.0 * scale), FontStyle.Bold);
		ratioX = 322f / SidePanel.Width;
		ratioY = 322f / SidePanel.Height;
		EventGrid.Location = new Point((int)Math.Round(12.0 / ratioX), (int)Math.Round(29.0 / ratioY));
		EventGrid.Size = new Size(Convert.ToInt16(298.0 / ratioX), Convert.ToInt16(283.0 / ratioY));
		EventGrid.RowTemplate.Height = (int)Math.Round(22.0 * scale);
		try
		{
			DataGridViewColumn column0;
			DataGridViewColumn column1;
			DataGridViewColumn column2;
			DataGridViewColumn column3;
			column0 = EventGrid.Columns[0];
			size = EventGrid.Size;
			column0.Width = Convert.ToInt32(size.Width * 0.2);
			column1 = EventGrid.Columns[1];
			size = EventGrid.Size;
			column1.Width = Convert.ToInt32(size.Width * 0.35);
			column2 = EventGrid.Columns[2];
			size = EventGrid.Size;
			column2.Width = Convert.ToInt32(size.Width * 0.25);
			column3 = EventGrid.Columns[3];
			size = EventGrid.Size;
			column3.Width = Convert.ToInt32(size.Width * 0.2);
		}
		catch
		{
		}
		EventGrid.DefaultCellStyle.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(12.0 * scale), FontStyle.Bold);
		EventGrid.AlternatingRowsDefaultCellStyle.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(12.0 * scale), FontStyle.Bold);
		ratioX = 322f / FooterPanel.Width;
		ratioY = 322f / FooterPanel.Height;
		FourthGrid.Location = new Point((int)Math.Round(12.0 / ratioX), (int)Math.Round(29.0 / ratioY));
		FourthGrid.Size = new Size(Convert.ToInt16(298.0 / ratioX), Convert.ToInt16(283.0 / ratioY));
		FourthGrid.RowTemplate.Height = (int)Math.Round(22.0 * scale);
		try
		{
			DataGridViewColumn column0;
			DataGridViewColumn column1;
			DataGridViewColumn column2;
			column0 = FourthGrid.Columns[0];
			size = FourthGrid.Size;
			column0.Width = Convert.ToInt32(size.Width * 0.2);
			column1 = FourthGrid.Columns[1];
			size = FourthGrid.Size;
			column1.Width = Convert.ToInt32(size.Width * 0.4);
			column2 = FourthGrid.Columns[2];
			size = FourthGrid.Size;
			column2.Width = Convert.ToInt32(size.Width * 0.4);
		}
		catch
		{
		}
		FourthCaptionBox.Location = new Point((int)Math.Round(12.0 / ratioX), (int)Math.Round(7.0 / ratioY));
		FourthGrid.DefaultCellStyle.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(12.0 * scale), FontStyle.Bold);
		FourthGrid.AlternatingRowsDefaultCellStyle.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(12.0 * scale), FontStyle.Bold);
		FourthCaptionBox.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(10.0 * scale), FontStyle.Bold);
		ratioX = 322f / FilterPanel.Width;
		ratioY = 322f / FilterPanel.Height;
		FilterGrid.Location = new Point((int)Math.Round(12.0 / ratioX), (int)Math.Round(29.0 / ratioY));
		FilterGrid.Size = new Size(Convert.ToInt16(298.0 / ratioX), Convert.ToInt16(283.0 / ratioY));
		FilterGrid.RowTemplate.Height = (int)Math.Round(22.0 * scale);
		try
		{
			DataGridViewColumn column0;
			DataGridViewColumn column1;
			DataGridViewColumn column2;
			DataGridViewColumn column3;
			DataGridViewColumn column4;
			column0 = FilterGrid.Columns[0];
			size = FilterGrid.Size;
			column0.Width = Convert.ToInt32(size.Width * 0.1);
			column1 = FilterGrid.Columns[1];
			size = FilterGrid.Size;
			column1.Width = Convert.ToInt32(size.Width * 0.3);
			column2 = FilterGrid.Columns[2];
			size = FilterGrid.Size;
			column2.Width = Convert.ToInt32(size.Width * 0.15);
			column3 = FilterGrid.Columns[3];
			size = FilterGrid.Size;
			column3.Width = Convert.ToInt32(size.Width * 0.2);
			column4 = FilterGrid.Columns[4];
			size = FilterGrid.Size;
			column4.Width = Convert.ToInt32(size.Width * 0.25);
			FilterGrid.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			FilterGrid.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
		}
		catch
		{
		}
		DatabaseBox.Location = new Point((int)Math.Round(12.0 / ratioX), (int)Math.Round(7.0 / ratioY));
		FilterGrid.ColumnHeadersDefaultCellStyle.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(10.0 * scale), FontStyle.Bold);
		FilterGrid.DefaultCellStyle.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(12.0 * scale), FontStyle.Bold);
		FilterGrid.AlternatingRowsDefaultCellStyle.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(12.0 * scale), FontStyle.Bold);
		DatabaseBox.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(10.0 * scale), FontStyle.Bold);
		ratioX = 322f / HeaderPanel2.Width;
		ratioY = 322f / HeaderPanel2.Height;
		ConfigValueBox.Location = new Point((int)Math.Round(15.0 / ratioX), (int)Math.Round(2.0 / ratioY));
		ConfigValueBox.Size = new Size(Convert.ToInt16(236.0 / ratioX), Convert.ToInt16(13.0 / ratioY));
		ConfigKeyBox.Location = new Point((int)Math.Round(257.0 / ratioX), (int)Math.Round(2.0 / ratioY));
		ConfigKeyBox.Size = new Size(Convert.ToInt16(52.0 / ratioX), Convert.ToInt16(13.0 / ratioY));
		HeaderSmallBoxA.Location = new Point((int)Math.Round(271.0 / ratioX), (int)Math.Round(14.0 / ratioY));
		HeaderSmallBoxA.Size = new Size(Convert.ToInt16(38.0 / ratioX), Convert.ToInt16(13.0 / ratioY));
		HeaderSmallBoxB.Location = new Point((int)Math.Round(271.0 / ratioX), (int)Math.Round(14.0 / ratioY));
		HeaderSmallBoxB.Size = new Size(Convert.ToInt16(38.0 / ratioX), Convert.ToInt16(13.0 / ratioY));
		ConfigFileBox.Location = new Point((int)Math.Round(204.0 / ratioX), (int)Math.Round(2.0 / ratioY));
		ConfigFileBox.Size = new Size(Convert.ToInt16(26.0 / ratioX), Convert.ToInt16(19.0 / ratioY));
		HeaderGrid.Location = new Point((int)Math.Round(12.0 / ratioX), (int)Math.Round(55.0 / ratioY));
		HeaderGrid.Size = new Size(Convert.ToInt16(298.0 / ratioX), Convert.ToInt16(259.0 / ratioY));
		HeaderGrid.RowTemplate.Height = (int)Math.Round(22.0 * scale);
		HeaderCaptionBox.Location = new Point((int)Math.Round(12.0 / ratioX), (int)Math.Round(33.0 / ratioY));
		try
		{
			DataGridViewColumn column0;
			DataGridViewColumn column1;
			column0 = HeaderGrid.Columns[0];
			size = HeaderGrid.Size;
			column0.Width = Convert.ToInt32(size.Width * 0.3);
			column1 = HeaderGrid.Columns[1];
			size = HeaderGrid.Size;
			column1.Width = Convert.ToInt32(size.Width * 0.7);
		}
		catch
		{
		}
		HeaderGrid.ColumnHeadersDefaultCellStyle.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(10.0 * scale), FontStyle.Bold);
		HeaderGrid.DefaultCellStyle.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(12.0 * scale), FontStyle.Bold);
		HeaderGrid.AlternatingRowsDefaultCellStyle.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(12.0 * scale), FontStyle.Bold);
		ConfigValueBox.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(10.0 * scale), FontStyle.Bold);
		ConfigKeyBox.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(8.0 * scale), FontStyle.Bold);
		HeaderSmallBoxA.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(8.0 * scale), FontStyle.Bold);
		HeaderSmallBoxB.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(8.0 * scale), FontStyle.Bold);
		ConfigFileBox.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(12.0 * scale), FontStyle.Bold);
		HeaderCaptionBox.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(10.0 * scale), FontStyle.Bold);
		float detailBaseWidth = 322f;
		size = DetailPanel.Size;
		ratioX = detailBaseWidth / size.Width;
		float detailBaseHeight = 30f;
		size = DetailPanel.Size;
		ratioY = detailBaseHeight / size.Height;
		DetailNoteBox.Location = new Point((int)Math.Round(7.0 / ratioX), (int)Math.Round(7.0 / ratioY));
		DetailUnitBox.Location = new Point((int)Math.Round(30.0 / ratioX), (int)Math.Round(7.0 / ratioY));
		DetailValueBox.Location = new Point((int)Math.Round(121.0 / ratioX), (int)Math.Round(7.0 / ratioY));
		DetailTypeBox.Location = new Point((int)Math.Round(177.0 / ratioX), (int)Math.Round(7.0 / ratioY));
		DetailNameBox.Location = new Point((int)Math.Round(247.0 / ratioX), (int)Math.Round(7.0 / ratioY));
		DetailNoteBox.Size = new Size(Convert.ToInt16(17.0 / ratioX), Convert.ToInt16(16.0 / ratioY));
		DetailUnitBox.Size = new Size(Convert.ToInt16(85.0 / ratioX), Convert.ToInt16(16.0 / ratioY));
		DetailValueBox.Size = new Size(Convert.ToInt16(50.0 / ratioX), Convert.ToInt16(16.0 / ratioY));
		DetailTypeBox.Size = new Size(Convert.ToInt16(64.0 / ratioX), Convert.ToInt16(16.0 / ratioY));
		DetailNameBox.Size = new Size(Convert.ToInt16(64.0 / ratioX), Convert.ToInt16(16.0 / ratioY));
		DetailNoteBox.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(10.0 * scale), FontStyle.Bold);
		DetailUnitBox.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(10.0 * scale), FontStyle.Bold);
		DetailValueBox.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(10.0 * scale), FontStyle.Bold);
		DetailTypeBox.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(10.0 * scale), FontStyle.Bold);
		DetailNameBox.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(10.0 * scale), FontStyle.Bold);
		float configBaseWidth = 322f;
		size = ConfigPanel.Size;
		ratioX = configBaseWidth / size.Width;
		float configBaseHeight = 30f;
		size = ConfigPanel.Size;
		ratioY = configBaseHeight / size.Height;
		ServerBox.Location = new Point((int)Math.Round(7.0 / ratioX), (int)Math.Round(7.0 / ratioY));
		ServerBox.Size = new Size(Convert.ToInt16(304.0 / ratioX), Convert.ToInt16(16.0 / ratioY));
		ServerBox.Font = new Font("DejaVu Sans Condensed", Convert.ToSingle(10.0 * scale), FontStyle.Bold);
		if (LabelLayer != null)
		{
			RebuildLayers(true);
		}
		sx();
	}

	/// <summary>
	/// Sizes the panel caption boxes to the scale, as ApplyZoomScale does for the other boxes of
	/// each panel.
	/// </summary>
	private void sx()
	{
		double ratioX = 322f / HeaderPanel.Width;
		double ratioY = 322f / HeaderPanel.Height;
		PortBox.Size = new Size(Convert.ToInt16(298.0 / ratioX), Convert.ToInt16(16.0 / ratioY));
		ratioX = 322f / SidePanel.Width;
		ratioY = 322f / SidePanel.Height;
		FirstCaptionBox.Size = new Size(Convert.ToInt16(298.0 / ratioX), Convert.ToInt16(16.0 / ratioY));
		ratioX = 322f / FooterPanel.Width;
		ratioY = 322f / FooterPanel.Height;
		FourthCaptionBox.Size = new Size(Convert.ToInt16(298.0 / ratioX), Convert.ToInt16(16.0 / ratioY));
		ratioX = 322f / FilterPanel.Width;
		ratioY = 322f / FilterPanel.Height;
		DatabaseBox.Size = new Size(Convert.ToInt16(298.0 / ratioX), Convert.ToInt16(16.0 / ratioY));
		ratioX = 322f / HeaderPanel2.Width;
		ratioY = 322f / HeaderPanel2.Height;
		HeaderCaptionBox.Size = new Size(Convert.ToInt16(298.0 / ratioX), Convert.ToInt16(16.0 / ratioY));
	}

	private void OnMouseWheelZoom(object sender, MouseEventArgs e)
	{
		PerpetuumSoft.Instrumentation.Model.Element element = ChartWidget.GetElementAt(e.X, e.Y);
		if (!IsConnected && string.Compare(element?.Name, "OverlayCompass") != 0)
		{
			if (string.Compare(element?.Name, "SliderLat") != 0 && string.Compare(element?.Name, "SliderLon") != 0)
			{
				double step = e.Delta / 1000.0 / 4.0;
				// A step that would take the scale to zero or below is not taken.
				if (string.Compare(element?.Name, "SpeedTape") != 0 && ScaleDenominator + step > 0)
				{
					ScaleDenominator += step;
					ApplyZoomScale(ScaleDenominator);
					SaveWindowState();
				}
			}
		}
	}

	/// <summary>
	/// HandleMouseDown sets IsFullScreen on every press in the window; it holds only while the
	/// window stays active.
	/// </summary>
	private void OnFormDeactivate(object sender, EventArgs e)
	{
		IsFullScreen = false;
	}

	/// <summary>
	/// The shared connection ConfigureMap opened on Load is closed with the form.
	/// </summary>
	private void OnFormClosed(object sender, FormClosedEventArgs e)
	{
		CloseDatabase();
	}

	/// <summary>
	/// Shows the selected entry's latitude and longitude (columns 2 and 3) in NotesBox, and its
	/// distance and bearing from home in DetailsBox. While rebinding LayerGrid has no current row.
	/// </summary>
	private void OnLayerGridSelectionChanged(object sender, EventArgs e)
	{
		if (LayerGrid.CurrentRow != null)
		{
			double latitude = double.Parse(LayerGrid.CurrentRow.Cells[2].FormattedValue.ToString());
			double longitude = double.Parse(LayerGrid.CurrentRow.Cells[3].FormattedValue.ToString());
			NotesBox.Text = latitude.ToString() + Environment.NewLine + longitude.ToString();
			DetailsBox.Text = Math.Round(ConvertUnits(HomeLatitude, HomeLongitude, latitude, longitude, ColorScheme), 1).ToString() + Environment.NewLine + Math.Round(GeoMath.InitialBearing(HomeLatitude, HomeLongitude, latitude, longitude)).ToString();
		}
	}

	private double ConvertUnits(double lat1, double lon1, double lat2, double lon2, string unit)
	{
		double result = default(double);
		result = GeoMath.HaversineDistance(lat1, lon1, lat2, lon2);
		if (unit == "NM Use")
		{
			result *= 0.539957;
		}
		return result;
	}

	private void OnZoomKeyDown(object sender, KeyEventArgs e)
	{
		double step = 0.0;
		if (e.KeyCode == Keys.Add)
		{
			step = 0.03;
			ScaleDenominator += step;
			ApplyZoomScale(ScaleDenominator);
			SaveWindowState();
		}
		// As with the wheel, a step that would take the scale to zero or below is not taken.
		else if (e.KeyCode == Keys.Subtract && ScaleDenominator - 0.03 > 0)
		{
			step = -0.03;
			ScaleDenominator += step;
			ApplyZoomScale(ScaleDenominator);
			SaveWindowState();
		}
	}

	private static uint ToBase16Digits(uint value, uint fromBase, uint toBase)
	{
		uint remainder = value % fromBase;
		uint quotient = value / fromBase;
		uint result = 0u;
		if (quotient != 0u || remainder != 0u)
		{
			result += ToBase16Digits(quotient, fromBase, toBase) * toBase + remainder;
		}
		return result;
	}

	private string DecodeShortHex(string value)
	{
		return ToBase16Digits(uint.Parse((value.Replace(StringLookup.bb(-1427161454), string.Empty).Replace(StringLookup.bb(-1427166354), string.Empty) + StringLookup.bb(-1427166362)).Substring(1, 4)), 10u, 16u).ToString();
	}

	private string ExtractHex8(string value)
	{
		return ToBase16Digits(uint.Parse(string.Concat(StringLookup.bb(-1427163929) + value, StringLookup.bb(-1427166362)).Substring(0, 8)), 10u, 16u).ToString();
	}

	private string ExtractHex4(string value)
	{
		return ToBase16Digits(uint.Parse(string.Concat(StringLookup.bb(-1427163929) + value, StringLookup.bb(-1427166443)).Substring(0, 4)), 10u, 16u).ToString();
	}

	private void OnSliderTick(object sender, EventArgs e)
	{
		if (RetryCount > 0)
		{
			double heading = HeadingSlider.Value * -1.0;
			heading += HeadingBase;
			if (heading >= 360.0)
			{
				HeadingSlider.Value = (heading - 360.0) * -1.0;
			}
			else if (heading <= 0.0)
			{
				HeadingSlider.Value = (360.0 + heading) * -1.0;
			}
			else
			{
				HeadingSlider.Value = heading * -1.0;
			}
		}
	}

	/// <summary>
	/// Hides the zoom text the map zoom keys show on TypeLabel once AnimationTimer has run out.
	/// </summary>
	private void OnAnimationTimerTick(object sender, EventArgs e)
	{
		TypeLabel.Visible = false;
		AnimationTimer.Enabled = false;
	}

	private void SaveWindowState()
	{
		Screen screen = Screen.FromControl(this);
		int screenIndex = Array.IndexOf(Screen.AllScreens, screen);
		Rectangle bounds = screen.Bounds;
		int screenLeft = bounds.X;
		bounds = screen.Bounds;
		int screenTop = bounds.Y;
		Point location = Location;
		int offsetX = location.X - screenLeft;
		location = Location;
		int offsetY = location.Y - screenTop;
		WriteProfileString("Options", "ScreenN", screenIndex.ToString(), IniFilePath);
		WriteProfileString("Options", "ScreenX", offsetX.ToString(), IniFilePath);
		WriteProfileString("Options", "ScreenY", offsetY.ToString(), IniFilePath);
		WriteProfileString("Options", "TopMost", PinMenuItem.Checked.ToString(), IniFilePath);
		WriteProfileString("DockedPanel", "Heading", ScaleDenominator.ToString(), IniFilePath);
	}

	private void SaveFlags()
	{
		WriteProfileString(StringLookup.bb(-1427164304), StringLookup.bb(-1427172100), ShowCompassRose.ToString(), IniFilePath);
		WriteProfileString(StringLookup.bb(-1427164304), StringLookup.bb(-1427172115), ShowAxes.ToString(), IniFilePath);
		WriteProfileString(StringLookup.bb(-1427164304), StringLookup.bb(-1427172194), ShowGrid2.ToString(), IniFilePath);
		WriteProfileString(StringLookup.bb(-1427164304), StringLookup.bb(-1427172209), IsZoomed.ToString(), IniFilePath);
		WriteProfileString(StringLookup.bb(-1427164304), StringLookup.bb(-1427172168), IsRecording.ToString(), IniFilePath);
		WriteProfileString(StringLookup.bb(-1427164304), StringLookup.bb(-1427172187), IsPaused.ToString(), IniFilePath);
	}

	private void LoadWindowState()
	{
		if (ReadProfileString("Options", "ScreenX", IniFilePath) != null)
		{
			int num = default(int);
			if (ReadProfileString("Options", "ScreenN", IniFilePath) != null)
			{
				num = int.Parse(ReadProfileString("Options", "ScreenN", IniFilePath));
			}
			if (num > System.Linq.Enumerable.Count(Screen.AllScreens) - 1)
			{
				num = 0;
			}
			Screen screen = Screen.AllScreens[num];
			Rectangle bounds = screen.Bounds;
			int x = bounds.X;
			bounds = screen.Bounds;
			int y = bounds.Y;
			int left = int.Parse(ReadProfileString("Options", "ScreenX", IniFilePath)) + x;
			int top = int.Parse(ReadProfileString("Options", "ScreenY", IniFilePath)) + y;
			Location = new Point(left, top);
			if (ReadProfileString("Options", "TopMost", IniFilePath) != null)
			{
				IsConnected = bool.Parse(ReadProfileString("Options", "TopMost", IniFilePath));
			}
			else
			{
				IsConnected = false;
			}
			PinMenuItem.Checked = IsConnected;
			if (ReadProfileString("DockedPanel", "Heading", IniFilePath) != null)
			{
				ScaleDenominator = double.Parse(ReadProfileString("DockedPanel", "Heading", IniFilePath));
			}
		}
		ApplyZoomScale(ScaleDenominator);
	}
}
