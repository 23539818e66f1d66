using System;
using System.IO;
using System.Threading;
using System.Windows.Threading;

// Opens the search dialog for an envelope, adds two lines (one with the icon file given on the command line, one without)
// and runs the window's dispatcher, so that the dialog paints, drags and takes clicks: a click on a line's icon or name
// reaches the native dialog's stand-in, which prints the line's header id. Enter on the console clears the lines,
// disposes the dialog and ends the dispatcher. Windows only: WPF doesn't run under Mono.
internal static class Program
{
	[STAThread]
	private static unsafe void Main(string[] args)
	{
		CATAfrSearchDlg envelope = new CATAfrSearchDlg();
		l_CATAfrSearchDlg dialog = new l_CATAfrSearchDlg(&envelope);
		dialog.AddLine(new CATSearchCmdData { _name = "Extrude", _icon = Path.GetFullPath(args[0]), _MCA = "Solids", _description = "Extrudes a profile", _headerID = "Extrude" });
		dialog.AddLine(new CATSearchCmdData { _name = "Cut", _icon = "", _MCA = "Solids", _description = "Cuts a profile through a solid", _headerID = "Cut" });
		Console.WriteLine("two lines added; click a line's icon or name to select its command, press Enter to clear them");
		// the console is read off the window's thread, which runs its dispatcher until Enter
		Dispatcher window = Dispatcher.CurrentDispatcher;
		new Thread(() =>
		{
			Console.ReadLine();
			window.Invoke(() =>
			{
				dialog.ClearLines();
				dialog.Dispose();
			});
			window.InvokeShutdown();
		}) { IsBackground = true }.Start();
		Dispatcher.Run();
	}
}
