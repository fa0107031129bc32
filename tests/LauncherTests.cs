using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Label = PerpetuumSoft.Instrumentation.Model.Label;
using Xunit;

/// <summary>
/// The program as a user starts it: the launcher from the command line, the receiver it starts
/// and the main display the receiver shows. Runs inside tests/with-nic.sh, where 127.0.0.2 is
/// the local address.
/// </summary>
public class LauncherTests
{
	static MapForm Display
	{
		get { return (MapForm)Ui.Get(typeof(UdpTelemetryReceiver), "mapForm"); }
	}

	static void Send(int port, string datagram)
	{
		using (var client = new UdpClient())
		{
			byte[] bytes = Encoding.ASCII.GetBytes(datagram);
			client.Send(bytes, bytes.Length, "127.0.0.1", port);
		}
	}

	[Fact]
	public void FourArgumentsStartReceiverAndShowDisplay()
	{
		MessageService launcher = Ui.Start("45101", "45102", "239.1.2.3", "127.0.0.2");
		try
		{
			Assert.True(Ui.Run(() => launcher.Visible));
			Assert.False(Ui.Run(() => ((TextBox)Ui.Get(launcher, "receivePortTextBox")).Enabled));
			Assert.True(Ui.WaitFor(() => Display.Visible));
			var receiver = Ui.Get(typeof(UdpTelemetryReceiver), "instance");
			Assert.True((bool)Ui.Call(receiver, "IsRunning"));
		}
		finally
		{
			Ui.Run(() => launcher.Close());
		}
	}

	[Fact]
	public void FewerThanFourArgumentsExit()
	{
		var start = new ProcessStartInfo("mono", "\"" + typeof(MessageService).Assembly.Location + "\" 45201 45202")
		{
			UseShellExecute = false,
		};
		using (Process process = Process.Start(start))
		{
			Assert.True(process.WaitForExit(30000));
			Assert.Equal(0, process.ExitCode);
		}
	}

	[Fact]
	public void TelemetryUpdatesDisplay()
	{
		MessageService launcher = Ui.Start("45301", "45302", "239.1.2.3", "127.0.0.2");
		try
		{
			MapForm display = Display;
			Ui.WaitFor(() => display.Visible);
			// Heading 45, speed 10 and lag speed 20 m/s, own position and altitude; the last field
			// ends at '|' because the rest of the receive buffer follows it.
			Send(45301, StringLookup.Get(-1427166991) + ":45|" + StringLookup.Get(-1427166997) + ":10|" + StringLookup.Get(-1427167075) + ":20|"
				+ StringLookup.Get(-1427167081) + ":28.6|" + StringLookup.Get(-1427167095) + ":-81.4|" + StringLookup.Get(-1427167101) + ":500|");
			Assert.True(Ui.WaitFor(() => display.CenterX() == 28.6 && display.Margin() == 500));
			Assert.Equal(-81.4, Ui.Run(() => display.CenterY()));
			Assert.Equal(28.6, AircraftState.Latitude);
			Assert.Equal(20 * 1.94384, AircraftState.Speed, 9);
			Assert.Equal("19", Ui.Run(() => ((Label)Ui.Get(display, "CountLabel")).Text));
			Assert.Equal("39", Ui.Run(() => ((Label)Ui.Get(display, "NameLabel")).Text));
			// The heading slider turns towards the course on the refresh timer (negated scale).
			Assert.True(Ui.WaitFor(() => display.SliderValue() < 0));
		}
		finally
		{
			Ui.Run(() => launcher.Close());
		}
	}

	[Fact]
	public void TenArgumentsRunNamedInstanceHidden()
	{
		// 1 receive port, 2 settings name part, 3 local address, 4 group port, 9 instance name,
		// 10 group address.
		MessageService launcher = Ui.Start("45701", "pilot", "127.0.0.2", "45702", "1.5", "", "", "False", "left", "239.1.2.3");
		try
		{
			Assert.False(Ui.Run(() => launcher.ShowInTaskbar));
			Assert.Equal(45702, launcher.port);
			Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "-1427148103pilot-1427163984left-1427163993", launcher.SettingsFilePath);
			Assert.True((bool)Ui.Call(Ui.Get(typeof(UdpTelemetryReceiver), "instance"), "IsRunning"));
			// The display reads its instrument scale (argument 5) the same way under a locale
			// whose decimal separator is a comma.
			Assert.Equal(1.5, Ui.Run(() =>
			{
				CultureInfo culture = Thread.CurrentThread.CurrentCulture;
				Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
				try
				{
					using (var display = new MapForm())
					{
						return (double)Ui.Get(display, "ScaleDenominator");
					}
				}
				finally
				{
					Thread.CurrentThread.CurrentCulture = culture;
				}
			}));
		}
		finally
		{
			Ui.Run(() => launcher.Close());
		}
	}

	[Fact]
	public void FiveToNineArgumentsWaitForStart()
	{
		object before = Ui.Get(typeof(UdpTelemetryReceiver), "instance");
		MessageService launcher = Ui.Start("45801", "45802", "239.1.2.3", "127.0.0.2", "1");
		try
		{
			Assert.Equal(FormWindowState.Normal, Ui.Run(() => launcher.WindowState));
			Assert.True(Ui.Run(() => ((TextBox)Ui.Get(launcher, "receivePortTextBox")).Enabled));
			Assert.True(Ui.Run(() => ((Button)Ui.Get(launcher, "startButton")).Enabled));
			Assert.Same(before, Ui.Get(typeof(UdpTelemetryReceiver), "instance"));
			// The receiver, started by the Start button, builds the display in this mode too.
			Ui.Run(() => new MapForm().Dispose());
		}
		finally
		{
			Ui.Run(() => launcher.Close());
		}

		MessageService nine = Ui.Start("45801", "45802", "239.1.2.3", "127.0.0.2", "1", "", "", "False", "left");
		try
		{
			Assert.True(Ui.Run(() => ((Button)Ui.Get(nine, "startButton")).Enabled));
			Assert.Same(before, Ui.Get(typeof(UdpTelemetryReceiver), "instance"));
		}
		finally
		{
			Ui.Run(() => nine.Close());
		}
	}

	[Fact]
	public void ReceiverWithNoMulticastRouteEndsWithItsError()
	{
		// With no route for multicast the group cannot be joined on any port: the error shows in
		// a message box on the listener thread, and the receiver ends once it is closed.
		Process.Start("ip", "route del 224.0.0.0/4 dev lo").WaitForExit();
		try
		{
			Ui.Run(() => UdpTelemetryReceiver.Start(46101, "239.1.2.3"));
			object receiver = Ui.Get(typeof(UdpTelemetryReceiver), "instance");
			Form box = null;
			Assert.True(SpinWait.SpinUntil(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"))) != null, 5000));
			Assert.Equal(46101, (int)Ui.Get(receiver, "port"));
			box.Invoke(new MethodInvoker(box.Close));
			Assert.True(((Thread)Ui.Get(receiver, "thread")).Join(5000));
			Assert.False((bool)Ui.Call(receiver, "IsRunning"));
		}
		finally
		{
			Process.Start("ip", "route add 224.0.0.0/4 dev lo").WaitForExit();
		}
	}

	[Fact]
	public void SettingsSavedOnCloseShowOnNextStart()
	{
		MessageService launcher = Ui.Start("45901", "45902", "239.1.2.3", "127.0.0.2");
		Ui.Run(() =>
		{
			((TextBox)Ui.Get(launcher, "multicastPortTextBox")).Text = "45999";
			launcher.Close();
		});
		string file = File.ReadAllText(launcher.SettingsFilePath);
		Assert.Contains("-1427148284=45999", file);

		// Stored values replace the boxes' argument values once the window loads.
		MessageService again = Ui.Start("45903", "45904", "239.1.2.3", "127.0.0.2");
		try
		{
			Assert.Equal("45999", Ui.Run(() => ((TextBox)Ui.Get(again, "multicastPortTextBox")).Text));
			Assert.Equal(45904, again.port);
		}
		finally
		{
			Ui.Run(() => again.Close());
		}
	}
}
