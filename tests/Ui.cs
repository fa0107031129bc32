using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// One UI thread with a message loop for the whole test run, as the program has one; tests run
/// their form work on it. Start sets the process's command line the way a user's launch would,
/// then builds the launcher as Program.Main does.
/// </summary>
static class Ui
{
	[DllImport("__Internal")]
	static extern int mono_runtime_set_main_args(int argc, string[] argv);

	static readonly Control host = CreateHost();

	/// <summary>
	/// The display's database cannot be opened here (its connection string is hidden), so the
	/// user's settings turn off the map layers read from it, as the settings dialog would.
	/// </summary>
	static Ui()
	{
		string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringLookup.bb(-1427164070);
		foreach (string key in new[] { "HideWindow", "extSatVar", "EXTComValue", "EXTBFValue", "EXTQualityVar" })
		{
			MapForm.WriteProfileString("AngSpd", key, "False", path);
		}
	}

	static Control CreateHost()
	{
		Control control = null;
		var ready = new ManualResetEvent(false);
		var thread = new Thread(() =>
		{
			control = new Control();
			control.CreateControl();
			ready.Set();
			Application.Run();
		});
		thread.IsBackground = true;
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
		ready.WaitOne();
		return control;
	}

	public static T Run<T>(Func<T> work)
	{
		return (T)host.Invoke(work);
	}

	public static void Run(Action work)
	{
		host.Invoke(work);
	}

	public static MessageService Start(params string[] args)
	{
		var argv = new string[args.Length + 1];
		argv[0] = typeof(MessageService).Assembly.Location;
		args.CopyTo(argv, 1);
		mono_runtime_set_main_args(argv.Length, argv);
		return Run(() =>
		{
			var form = new MessageService();
			form.Show();
			return form;
		});
	}

	/// <summary>Waits, letting the UI thread work, until the check (run on it) holds.</summary>
	public static bool WaitFor(Func<bool> check, int milliseconds = 5000)
	{
		var watch = Stopwatch.StartNew();
		while (watch.ElapsedMilliseconds < milliseconds)
		{
			if (Run(check)) return true;
			Thread.Sleep(20);
		}
		return Run(check);
	}

	public static object Get(object owner, string name)
	{
		var type = owner as Type ?? owner.GetType();
		return type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic).GetValue(owner is Type ? null : owner);
	}

	public static object Call(object owner, string name, params object[] args)
	{
		var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		return owner.GetType().GetMethod(name, flags, null, Type.GetTypeArray(args), null).Invoke(owner, args);
	}
}
