using System;
using System.Drawing;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using TatukGIS.NDK;
using Xunit;
using Label = PerpetuumSoft.Instrumentation.Model.Label;

/// <summary>One launcher in the four-argument mode for the display's tests.</summary>
public sealed class RunningProgram : IDisposable
{
	public const int Port = 45601;

	/// <summary>
	/// The second to fourth arguments are the port, group and interface the multicast test joins.
	/// </summary>
	public readonly MessageService Launcher = Ui.Start(Port.ToString(), "45602", "239.1.2.3", "127.0.0.2");

	public readonly MapForm Display = (MapForm)Ui.Get(typeof(UdpTelemetryReceiver), "mapForm");

	public RunningProgram()
	{
		// xUnit builds this fixture once for DisplayTests, so every test shares the one display,
		// already visible.
		Ui.WaitFor(() => Display.Visible);
	}

	public void Dispose()
	{
		Ui.Run(() => Launcher.Close());
	}
}

public class DisplayTests : IClassFixture<RunningProgram>
{
	/// <summary>
	/// The Page text while the map page shows.
	/// </summary>
	const string MapPage = "-1427165176";

	readonly MapForm display;

	public DisplayTests(RunningProgram program)
	{
		display = program.Display;
	}

	static void Send(string datagram)
	{
		using (var client = new UdpClient())
		{
			// A | ends each field, the last one included; several fields join as in
			// MapTurnsAndCentresOnOwnPosition.
			byte[] bytes = Encoding.ASCII.GetBytes(datagram + "|");
			client.Send(bytes, bytes.Length, "127.0.0.1", RunningProgram.Port);
		}
	}

	string Page
	{
		get { return (string)Ui.Get(display, "TooltipText"); }
	}

	Control Viewer
	{
		get { return (Control)Ui.Get(display, "MapViewer"); }
	}

	/// <summary>The type field closes the panel (map page, viewer hidden), then opens it again.</summary>
	void OpenMapPage()
	{
		// Closing first makes the reopening observable, whatever page an earlier test left on the
		// shared display.
		Send(StringLookup.Get(-1427167064) + ":0");
		Assert.True(Ui.WaitFor(() => Page == MapPage && !Viewer.Visible));
		Send(StringLookup.Get(-1427167064) + ":1");
		Assert.True(Ui.WaitFor(() => Page == MapPage && Viewer.Visible));
	}

	/// <summary>A left press in the middle of the named element of the EADI widget.</summary>
	void Click(string name)
	{
		Ui.Run(() =>
		{
			var widget = (Widget)Ui.Get(display, "ChartWidget");
			RectangleF bounds = widget.Instrument.GetObject(name).Bounds;
			// The point is not scaled: it lies mid-element for GetElementAt only at ZoomScale 1.
			// E.g. bounds 10, 20, 40, 10 give 30, 25.
			var args = new MouseEventArgs(MouseButtons.Left, 1, (int)(bounds.X + bounds.Width / 2), (int)(bounds.Y + bounds.Height / 2), 0);
			// OnMouseDown is protected, hence the call through reflection.
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(widget, new object[] { args });
		});
	}

	[Fact]
	public void SoftKeyClickSwitchesPage()
	{
		OpenMapPage();
		Assert.Equal("-1427171370", Ui.Run(() => ((Label)Ui.Get(display, "DateLabel")).Text));
		Click(StringLookup.Get(-1427172679));
		Assert.Equal("-1427172958", Ui.Run(() => Page));
		Assert.False(Ui.Run(() => Viewer.Visible));
	}

	[Fact]
	public void LayerListKeysWorkWhileTheListIsEmpty()
	{
		// Without the database the layer list has no rows, so its grid has no current row. The
		// keys go to the dispatcher as a press on the layer list page sends them.
		OpenMapPage();
		foreach (int key in new[] { -1427172608, -1427172588, -1427172679, -1427172702, -1427172647 })
		{
			Ui.Run(() => Ui.Call(display, "DispatchCommand", "-1427171502", StringLookup.Get(key), string.Empty));
		}
		Assert.Equal(MapPage, Ui.Run(() => Page));
	}

	[Fact]
	public void KeyFieldInTelemetryRunsTheSameCommand()
	{
		OpenMapPage();
		Send(StringLookup.Get(-1427166840) + ":1");
		Assert.True(Ui.WaitFor(() => Page == "-1427172958"));
	}

	[Fact]
	public void ZoomKeysStepTheMapBetweenZeroAndNine()
	{
		OpenMapPage();
		// Level 8 is one step below the top, so the first click must reach 9 and the second must
		// hold it there.
		Ui.Run(() => Ui.Call(display, "SetZoomLevel", 8));
		double width = Ui.Run(() => ((TGIS_Viewer)Viewer).VisibleExtent.XMax - ((TGIS_Viewer)Viewer).VisibleExtent.XMin);
		Click(StringLookup.Get(-1427172444));
		Assert.Equal(9, Ui.Run(() => (int)Ui.Get(display, "DecimalPlaces")));
		// One step halves the visible width, e.g. 1000 m to 500 m, checked to 3 decimals.
		Assert.Equal(width / 2, Ui.Run(() => ((TGIS_Viewer)Viewer).VisibleExtent.XMax - ((TGIS_Viewer)Viewer).VisibleExtent.XMin), 3);
		Assert.True(Ui.Run(() => ((Label)Ui.Get(display, "TypeLabel")).Visible));
		Click(StringLookup.Get(-1427172444));
		Assert.Equal(9, Ui.Run(() => (int)Ui.Get(display, "DecimalPlaces")));
		// The zoom text goes once the animation timer runs out.
		Assert.True(Ui.WaitFor(() => !((Label)Ui.Get(display, "TypeLabel")).Visible, 6000));
		// The other key, pressed at 0, must leave the level at 0.
		Ui.Run(() => Ui.Call(display, "SetZoomLevel", 0));
		Click(StringLookup.Get(-1427172521));
		Assert.Equal(0, Ui.Run(() => (int)Ui.Get(display, "DecimalPlaces")));
	}

	[Fact]
	public void MapTurnsAndCentresOnOwnPosition()
	{
		OpenMapPage();
		Send(StringLookup.Get(-1427166991) + ":30|" + StringLookup.Get(-1427167081) + ":47.5|" + StringLookup.Get(-1427167095) + ":8.5");
		var viewer = (TGIS_Viewer)Viewer;
		// EPSG 3785 of 47.5 N 8.5 E, about 946,000 m east and 6,024,000 m north.
		Assert.True(Ui.WaitFor(() => Math.Abs(viewer.Center.X - 946215.7) < 1 && Math.Abs(viewer.Center.Y - 6024072.1) < 1, 8000));
		// The map is turned by minus the 30 sent, in radians: about -0.5236.
		Assert.True(Ui.WaitFor(() => Math.Abs(viewer.RotationAngle + 30 * Math.PI / 180) < 1e-9, 8000));
	}

	[Fact]
	public void InstrumentZoomAndPinAreSavedAndRestored()
	{
		double scale = Ui.Run(() => (double)Ui.Get(display, "ScaleDenominator"));
		Ui.Run(() =>
		{
			((ToolStripMenuItem)Ui.Get(display, "PinMenuItem")).PerformClick();
			// Keys.Add must raise the scale by 0.03; OnKeyDown is protected, so reflection calls
			// it.
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(display, new object[] { new KeyEventArgs(Keys.Add) });
		});
		bool pinned = Ui.Run(() => ((ToolStripMenuItem)Ui.Get(display, "PinMenuItem")).Checked);
		Assert.Equal(pinned, Ui.Run(() => (bool)Ui.Get(display, "IsConnected")));
		Assert.Equal(scale + 0.03, Ui.Run(() => (double)Ui.Get(display, "ScaleDenominator")), 9);
		// The width follows the scale, e.g. scale 1.00 to 1.03 gives 618 px.
		Assert.Equal((int)Math.Round(600 * (scale + 0.03)), Ui.Run(() => display.Width));

		// A new form must come up with the scale and pin state the first one left.
		MapForm again = Ui.Run(() => { var form = new MapForm(); form.Show(); return form; });
		try
		{
			Assert.Equal(scale + 0.03, Ui.Run(() => (double)Ui.Get(again, "ScaleDenominator")), 9);
			// The height follows it likewise, e.g. 800 × 1.03 = 824 px.
			Assert.Equal((int)Math.Round(800 * (scale + 0.03)), Ui.Run(() => again.Height));
			Assert.Equal(pinned, Ui.Run(() => ((ToolStripMenuItem)Ui.Get(again, "PinMenuItem")).Checked));
		}
		finally
		{
			Ui.Run(() =>
			{
				again.Close();
				// Keys.Subtract takes back the 0.03 step so later tests start from the old scale.
				typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(display, new object[] { new KeyEventArgs(Keys.Subtract) });
			});
		}
	}

	[Fact]
	public void ZoomingOutStopsAboveZero()
	{
		string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.bb(-1427164070);
		// The stored value is read first and written back in finally, so the steps below do not
		// outlast the test.
		string saved = MapForm.ReadProfileString("DockedPanel", "Heading", path);
		MapForm form = Ui.Run(() => { var f = new MapForm(); f.Show(); return f; });
		try
		{
			Ui.Run(() =>
			{
				// 60 steps of 0.03 make 1.8, enough to reach the lower bound from any scale up to
				// that.
				for (int i = 0; i < 60; i++)
				{
					typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { new KeyEventArgs(Keys.Subtract) });
				}
			});
			double scale = Ui.Run(() => (double)Ui.Get(form, "ScaleDenominator"));
			// The lower bound lies above zero and at most one step of 0.03 above it; 1e-9 allows
			// for rounding.
			Assert.True(scale > 0 && scale <= 0.03 + 1e-9, scale.ToString());
		}
		finally
		{
			Ui.Run(() => form.Close());
			MapForm.WriteProfileString("DockedPanel", "Heading", saved, path);
		}
	}

	[Fact]
	public void TrafficInRangeGetsMarkerOnItsTier()
	{
		OpenMapPage();
		// Own position and altitude (1000 m, above the base altitude) from telemetry; traffic
		// slots as the receiver stores them.
		Send(StringLookup.Get(-1427167081) + ":47.5|" + StringLookup.Get(-1427167095) + ":8.5|" + StringLookup.Get(-1427167101) + ":1000");
		// The traffic slots are filled only once the own position and altitude have arrived.
		Assert.True(Ui.WaitFor(() => AircraftState.Altitude == 1000));
		Ui.Run(() =>
		{
			// 0.01° north is about 1.1 km, in line with Distance 1100; slot 6, 0.4° north, is
			// about 44 km.
			ChannelData.Latitude[5] = 47.51;
			ChannelData.Longitude[5] = 8.5;
			ChannelData.AltitudeDifference[5] = 20;
			ChannelData.Distance[5] = 1100;
			ChannelData.Enabled[5] = true;
			ChannelData.Latitude[6] = 47.9;
			ChannelData.Longitude[6] = 8.5;
			ChannelData.Distance[6] = 44000;
			ChannelData.Enabled[6] = true;
		});
		Click(StringLookup.Get(-1427172999));
		try
		{
			Assert.True(Ui.Run(() => (bool)Ui.Get(display, "IsAnimating")));
			var closest = (TGIS_LayerVector)Ui.Get(display, "LineLayer");
			var farthest = (TGIS_LayerVector)Ui.Get(display, "TrackLayer");
			Assert.True(Ui.WaitFor(() => closest.Items.Count == 1 && ((Label)Ui.Get(display, "AlertLabel")).Visible, 8000));
			// The far slot must get no marker on the other tier.
			Assert.Equal(0, Ui.Run(() => farthest.Items.Count));
		}
		finally
		{
			// The second click toggles back what the first one started.
			Click(StringLookup.Get(-1427172999));
			Ui.Run(() => Array.Clear(ChannelData.Latitude, 5, 2));
		}
	}

	[Fact]
	public void CommandsReachTheGroupThroughTheLaunchersSocket()
	{
		using (var member = new UdpClient())
		{
			// ReuseAddress has to be set before Bind for this socket to share port 45602 with
			// another on the machine.
			member.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
			member.Client.Bind(new System.Net.IPEndPoint(System.Net.IPAddress.Any, 45602));
			member.JoinMulticastGroup(System.Net.IPAddress.Parse("239.1.2.3"), System.Net.IPAddress.Parse("127.0.0.2"));
			// Receive throws after 5 s instead of hanging when nothing arrives.
			member.Client.ReceiveTimeout = 5000;
			MessageService.SendMulticast("-1427175819" + "42");
			var from = new System.Net.IPEndPoint(System.Net.IPAddress.Any, 0);
			// ASCII on both sides, so the payload arrives as the plain concatenation.
			Assert.Equal("-142717581942", Encoding.ASCII.GetString(member.Receive(ref from)));
		}
	}
}
