/*
 * A Windows form that sets up one UDP socket bound to port 45000 on a local IPv4 address, joins a
 * multicast group with it, and stores the group endpoint that SendMulticast sends to. It also
 * starts UdpTelemetryReceiver with a receive port and an address. The constructor does this setup
 * from command-line arguments, or the Start button does it from values that Load has read from an
 * INI file. Closing the form stops the receiver and writes the text boxes back to that file. The
 * socket and endpoint are static, so SendMulticast depends on one of these setups having run
 * first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

public sealed class MessageService : Form
{
	[DllImport("kernel32.dll", CharSet = CharSet.Ansi, EntryPoint = "GetPrivateProfileString")]
	private static extern int GetPrivateProfileString(string p0, string p1, string p2, StringBuilder p3, int p4, string p5);

	[DllImport("kernel32.dll", CharSet = CharSet.Ansi, EntryPoint = "WritePrivateProfileString")]
	private static extern bool WritePrivateProfileString(string p0, string p1, string p2, string p3);

	/// <summary>
	/// Index 0 holds the program path, so the user arguments start at index 1.
	/// </summary>
	public string[] CommandLineArgs = Environment.GetCommandLineArgs();

	/// <summary>
	/// Only the more-than-ten-arguments branch replaces this; it becomes part of that branch's
	/// settings file name.
	/// </summary>
	private string instanceName = StringLookup.bb(-1427163921);

	/// <summary>
	/// Points into the user's roaming ApplicationData folder. Each constructor branch that does not
	/// exit sets it, and LoadSettings and SaveSettings both use it.
	/// </summary>
	public string SettingsFilePath;

	/// <summary>
	/// Static so that the static SendMulticast can reach it; each setup replaces it.
	/// </summary>
	private static Socket socket;

	public int port;

	public IPAddress multicastAddress;

	/// <summary>
	/// Destination of every datagram that SendMulticast sends.
	/// </summary>
	public static IPEndPoint multicastEndPoint;

	/// <summary>
	/// No text box shows this value. LoadSettings fills it from the INI file, SaveSettings writes
	/// it back, and only the Start button passes it to the receiver.
	/// </summary>
	private string receiverAddress = StringLookup.bb(-1427148145);

	private IContainer components;

	private Button startButton;

	private TextBox receivePortTextBox;

	private Label receivePortLabel;

	private Label multicastAddressLabel;

	private TextBox multicastAddressTextBox;

	private TextBox multicastPortTextBox;

	private Label multicastPortLabel;

	private TextBox localAddressTextBox;

	private Label localAddressLabel;

	/// <summary>
	/// The argument count picks the mode. Index 0 is the program path, so five entries mean four
	/// user arguments. Fewer than five exits at once; exactly five runs from the arguments; more
	/// than ten runs a named instance hidden from the taskbar; six to ten opens the window for a
	/// manual start.
	/// </summary>
	public MessageService()
	{
		InitializeComponent();
		if (CommandLineArgs.Length < 5)
		{
			Environment.Exit(0);
		}
		else if (CommandLineArgs.Length > 10)
		{
			// In this mode index 1 is the receive port, 2 goes into the settings path, 3 is the
			// local address, 4 the multicast port, 9 the instance name and 10 the group address.
			instanceName = CommandLineArgs[9];
			SettingsFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.bb(-1427148103) + CommandLineArgs[2] + StringLookup.bb(-1427163984) + instanceName + StringLookup.bb(-1427163993);
			// The result is -1 when no interface that is up and multicast-capable holds this
			// address.
			int nic = GetInterfaceIndex(IPAddress.Parse(CommandLineArgs[3].Trim()));
			socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
			// ReuseAddress is set before Bind so that other sockets may also bind port 45000 on
			// the same address.
			socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, optionValue: true);
			socket.Bind(new IPEndPoint(IPAddress.Parse(CommandLineArgs[3].Trim()), 45000));
			socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(IPAddress.Parse(CommandLineArgs[10].Trim()), IPAddress.Parse(CommandLineArgs[3].Trim())));
			// A TTL of 1 keeps the multicast traffic on the local subnet.
			socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastTimeToLive, 1);
			// The interface index is passed in network byte order, which is the form this option
			// takes for an index.
			socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, IPAddress.HostToNetworkOrder(nic));
			port = int.Parse(CommandLineArgs[4]);
			multicastAddress = IPAddress.Parse(CommandLineArgs[10].Trim());
			multicastEndPoint = new IPEndPoint(multicastAddress, port);
			UdpTelemetryReceiver.Start(int.Parse(CommandLineArgs[1]), CommandLineArgs[10]);
			// This instance runs minimized and is hidden from the taskbar, so the user sees no
			// window for it.
			WindowState = FormWindowState.Minimized;
			ShowInTaskbar = false;
		}
		else if (CommandLineArgs.Length == 5)
		{
			// In this mode index 1 is the receive port, 2 the multicast port, 3 the group address
			// and 4 the local address, and the settings file name is fixed.
			instanceName = StringLookup.bb(-1427163921);
			SettingsFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.bb(-1427164070);
			int nic2 = GetInterfaceIndex(IPAddress.Parse(CommandLineArgs[4].Trim()));
			socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
			socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, optionValue: true);
			socket.Bind(new IPEndPoint(IPAddress.Parse(CommandLineArgs[4].Trim()), 45000));
			socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(IPAddress.Parse(CommandLineArgs[3].Trim()), IPAddress.Parse(CommandLineArgs[4].Trim())));
			socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastTimeToLive, 1);
			socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, IPAddress.HostToNetworkOrder(nic2));
			port = int.Parse(CommandLineArgs[2]);
			multicastAddress = IPAddress.Parse(CommandLineArgs[3].Trim());
			multicastEndPoint = new IPEndPoint(multicastAddress, port);
			UdpTelemetryReceiver.Start(int.Parse(CommandLineArgs[1]), CommandLineArgs[3]);
			// Load runs after the constructor, so if the settings file has a receive-port entry,
			// LoadSettings replaces these text box values.
			receivePortTextBox.Text = CommandLineArgs[1];
			localAddressTextBox.Text = CommandLineArgs[4];
			multicastAddressTextBox.Text = CommandLineArgs[3];
			multicastPortTextBox.Text = CommandLineArgs[2];
			// The text boxes are disabled so the values taken from the arguments are shown but
			// cannot be edited.
			receivePortTextBox.Enabled = false;
			localAddressTextBox.Enabled = false;
			multicastAddressTextBox.Enabled = false;
			multicastPortTextBox.Enabled = false;
			WindowState = FormWindowState.Minimized;
			ShowInTaskbar = true;
		}
		else
		{
			// This branch creates no socket, so nothing can be sent until the Start button sets
			// one up.
			SettingsFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.bb(-1427148206);
			WindowState = FormWindowState.Normal;
			ShowInTaskbar = true;
		}
	}

	/// <summary>
	/// The default value is empty, so a missing key and an empty value both copy zero characters
	/// and return null. Any value longer than 255 characters comes back cut short.
	/// </summary>
	public static string ReadIniValue(string Section, string Key, string Filename)
	{
		int size = 256;
		StringBuilder stringBuilder = new StringBuilder(size);
		if (GetPrivateProfileString(Section, Key, string.Empty, stringBuilder, size, Filename) != 0)
		{
			return stringBuilder.ToString();
		}
		return null;
	}

	public static bool WriteIniValue(string Section, string Key, string Value, string Filename)
	{
		// Returns the API's success flag; neither caller in this class checks it.
		return WritePrivateProfileString(Section, Key, Value, Filename);
	}

	public static void SendMulticast(string message)
	{
		// ASCII encoding turns any character above 127 into '?'.
		byte[] buffer = Encoding.ASCII.GetBytes(message);
		try
		{
			// Any send failure, including a call made while the socket is still null, is swallowed
			// and the message is lost.
			socket.SendTo(buffer, multicastEndPoint);
		}
		catch
		{
		}
	}

	/// <summary>
	/// Skips tunnel, loopback, down and non-multicast interfaces, then returns the IPv4 index of
	/// the interface that owns the address. If several match, the last one wins; if none match, the
	/// result is -1.
	/// </summary>
	private static int GetInterfaceIndex(IPAddress ipAddress)
	{
		int num = -1;
		NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
		foreach (NetworkInterface networkInterface in allNetworkInterfaces)
		{
			if (networkInterface.NetworkInterfaceType != NetworkInterfaceType.Tunnel && networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback && networkInterface.SupportsMulticast && networkInterface.OperationalStatus == OperationalStatus.Up)
			{
				IPInterfaceProperties iPProperties = networkInterface.GetIPProperties();
				if (iPProperties != null)
				{
					IPv4InterfaceProperties iPv4Properties = iPProperties.GetIPv4Properties();
					if (iPv4Properties != null && iPProperties.UnicastAddresses.Count >= 1)
					{
						for (int j = 0; j < iPProperties.UnicastAddresses.Count; j++)
						{
							if (iPProperties.UnicastAddresses[j].Address.AddressFamily == AddressFamily.InterNetwork && iPProperties.UnicastAddresses[j].Address.Equals(ipAddress))
							{
								num = iPv4Properties.Index;
							}
						}
					}
				}
			}
		}
		return num;
	}

	private void SaveSettings()
	{
		// All five values go under one section, copied exactly as they appear in the fields.
		WriteIniValue(StringLookup.bb(-1427166001), StringLookup.bb(-1427148192), receivePortTextBox.Text, SettingsFilePath);
		WriteIniValue(StringLookup.bb(-1427166001), StringLookup.bb(-1427148261), multicastAddressTextBox.Text, SettingsFilePath);
		WriteIniValue(StringLookup.bb(-1427166001), StringLookup.bb(-1427148284), multicastPortTextBox.Text, SettingsFilePath);
		WriteIniValue(StringLookup.bb(-1427166001), StringLookup.bb(-1427148232), receiverAddress, SettingsFilePath);
		WriteIniValue(StringLookup.bb(-1427166001), StringLookup.bb(-1427148246), localAddressTextBox.Text, SettingsFilePath);
	}

	private void LoadSettings()
	{
		// The receive-port key acts as the marker: the four text boxes are restored only when it
		// exists. A missing key among the other three leaves its box empty.
		if (ReadIniValue(StringLookup.bb(-1427166001), StringLookup.bb(-1427148192), SettingsFilePath) != null)
		{
			localAddressTextBox.Text = ReadIniValue(StringLookup.bb(-1427166001), StringLookup.bb(-1427148246), SettingsFilePath);
			receivePortTextBox.Text = ReadIniValue(StringLookup.bb(-1427166001), StringLookup.bb(-1427148192), SettingsFilePath);
			multicastAddressTextBox.Text = ReadIniValue(StringLookup.bb(-1427166001), StringLookup.bb(-1427148261), SettingsFilePath);
			multicastPortTextBox.Text = ReadIniValue(StringLookup.bb(-1427166001), StringLookup.bb(-1427148284), SettingsFilePath);
		}
		// If the key is missing, receiverAddress keeps its value from the field initializer.
		if (ReadIniValue(StringLookup.bb(-1427166001), StringLookup.bb(-1427148232), SettingsFilePath) != null)
		{
			receiverAddress = ReadIniValue(StringLookup.bb(-1427166001), StringLookup.bb(-1427148232), SettingsFilePath);
		}
	}

	private void StartButton_Click(object sender, EventArgs e)
	{
		// Multicast output is tied to the loopback interface index; this handler never reads the
		// local address box.
		int index = NetworkInterface.LoopbackInterfaceIndex;
		// A press after a failed one first closes the socket that press left open.
		if (socket != null)
		{
			socket.Close();
		}
		socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
		socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, optionValue: true);
		socket.Bind(new IPEndPoint(IPAddress.Parse(StringLookup.bb(-1427147814)), 45000));
		socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(IPAddress.Parse(multicastAddressTextBox.Text), IPAddress.Parse(StringLookup.bb(-1427147814))));
		socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastTimeToLive, 1);
		socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, IPAddress.HostToNetworkOrder(index));
		// A FormatException from int.Parse or IPAddress.Parse stops the handler here with the new
		// socket still open.
		port = int.Parse(multicastPortTextBox.Text);
		multicastAddress = IPAddress.Parse(multicastAddressTextBox.Text);
		multicastEndPoint = new IPEndPoint(multicastAddress, port);
		// The button is disabled only after every parse has succeeded, so a failed press can be
		// retried.
		startButton.Enabled = false;
		// The receiver gets receiverAddress from the settings file, not the value in the multicast
		// address box.
		UdpTelemetryReceiver.Start(int.Parse(receivePortTextBox.Text), receiverAddress);
		WindowState = FormWindowState.Minimized;
	}

	private void MessageService_FormClosing(object sender, FormClosingEventArgs e)
	{
		// The receiver is stopped first, then all settings are saved, whichever mode the form was
		// started in.
		UdpTelemetryReceiver.Stop();
		SaveSettings();
	}

	private void MessageService_Load(object sender, EventArgs e)
	{
		LoadSettings();
		// Focus goes to the receive-port box, which is first in tab order.
		receivePortTextBox.Focus();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the controls and wires the Click, Load and FormClosing handlers that drive the rest
	/// of the class.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(MessageService));
		startButton = new System.Windows.Forms.Button();
		receivePortTextBox = new System.Windows.Forms.TextBox();
		receivePortLabel = new System.Windows.Forms.Label();
		multicastAddressLabel = new System.Windows.Forms.Label();
		multicastAddressTextBox = new System.Windows.Forms.TextBox();
		multicastPortTextBox = new System.Windows.Forms.TextBox();
		multicastPortLabel = new System.Windows.Forms.Label();
		localAddressTextBox = new System.Windows.Forms.TextBox();
		localAddressLabel = new System.Windows.Forms.Label();
		SuspendLayout();
		startButton.Location = new System.Drawing.Point(84, 183);
		startButton.Name = StringLookup.bb(-1427147830);
		startButton.Size = new System.Drawing.Size(86, 26);
		startButton.TabIndex = 3;
		startButton.Text = StringLookup.bb(-1427147783);
		startButton.UseVisualStyleBackColor = true;
		startButton.Click += new System.EventHandler(StartButton_Click);
		receivePortTextBox.Location = new System.Drawing.Point(141, 24);
		receivePortTextBox.Name = StringLookup.bb(-1427147793);
		receivePortTextBox.Size = new System.Drawing.Size(53, 20);
		receivePortTextBox.TabIndex = 0;
		receivePortLabel.AutoSize = true;
		receivePortLabel.Location = new System.Drawing.Point(12, 27);
		receivePortLabel.Name = StringLookup.bb(-1427163162);
		receivePortLabel.Size = new System.Drawing.Size(118, 13);
		receivePortLabel.TabIndex = 4;
		receivePortLabel.Text = StringLookup.bb(-1427147874);
		multicastAddressLabel.AutoSize = true;
		multicastAddressLabel.Location = new System.Drawing.Point(11, 111);
		multicastAddressLabel.Name = StringLookup.bb(-1427163200);
		multicastAddressLabel.Size = new System.Drawing.Size(103, 13);
		multicastAddressLabel.TabIndex = 6;
		multicastAddressLabel.Text = StringLookup.bb(-1427147901);
		multicastAddressTextBox.Location = new System.Drawing.Point(140, 108);
		multicastAddressTextBox.Name = StringLookup.bb(-1427147866);
		multicastAddressTextBox.Size = new System.Drawing.Size(89, 20);
		multicastAddressTextBox.TabIndex = 1;
		multicastPortTextBox.Location = new System.Drawing.Point(139, 142);
		multicastPortTextBox.Name = StringLookup.bb(-1427147959);
		multicastPortTextBox.Size = new System.Drawing.Size(53, 20);
		multicastPortTextBox.TabIndex = 2;
		multicastPortLabel.AutoSize = true;
		multicastPortLabel.Location = new System.Drawing.Point(11, 149);
		multicastPortLabel.Name = StringLookup.bb(-1427163614);
		multicastPortLabel.Size = new System.Drawing.Size(122, 13);
		multicastPortLabel.TabIndex = 8;
		multicastPortLabel.Text = StringLookup.bb(-1427147919);
		localAddressTextBox.Location = new System.Drawing.Point(140, 73);
		localAddressTextBox.Name = StringLookup.bb(-1427148015);
		localAddressTextBox.Size = new System.Drawing.Size(89, 20);
		localAddressTextBox.TabIndex = 12;
		localAddressLabel.AutoSize = true;
		localAddressLabel.Location = new System.Drawing.Point(11, 76);
		localAddressLabel.Name = StringLookup.bb(-1427163215);
		localAddressLabel.Size = new System.Drawing.Size(98, 13);
		localAddressLabel.TabIndex = 11;
		localAddressLabel.Text = StringLookup.bb(-1427147974);
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		BackColor = System.Drawing.SystemColors.Control;
		ClientSize = new System.Drawing.Size(257, 230);
		Controls.Add(localAddressTextBox);
		Controls.Add(localAddressLabel);
		Controls.Add(multicastPortLabel);
		Controls.Add(multicastPortTextBox);
		Controls.Add(multicastAddressLabel);
		Controls.Add(multicastAddressTextBox);
		Controls.Add(receivePortLabel);
		Controls.Add(receivePortTextBox);
		Controls.Add(startButton);
		Icon = (System.Drawing.Icon)componentResourceManager.GetObject(StringLookup.bb(-1427147997));
		MaximizeBox = false;
		MinimizeBox = false;
		Name = StringLookup.bb(-1427145524);
		StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		Text = StringLookup.bb(-1427145535);
		TopMost = true;
		FormClosing += new System.Windows.Forms.FormClosingEventHandler(MessageService_FormClosing);
		Load += new System.EventHandler(MessageService_Load);
		ResumeLayout(performLayout: false);
		PerformLayout();
	}
}
