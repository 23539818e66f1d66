using System;
using System.IO;

// Opens the search dialog for an envelope, adds two lines (one with the icon file given on the command line, one without)
// and clears them. Windows only: WPF doesn't run under Mono.
internal static class Program
{
	[STAThread]
	private static unsafe void Main(string[] args)
	{
		CATAfrSearchDlg envelope = new CATAfrSearchDlg();
		l_CATAfrSearchDlg dialog = new l_CATAfrSearchDlg(&envelope);
		dialog.AddLine(new CATSearchCmdData { _name = "Extrude", _icon = Path.GetFullPath(args[0]), _MCA = "Solids", _description = "Extrudes a profile", _headerID = "Extrude" });
		dialog.AddLine(new CATSearchCmdData { _name = "Cut", _icon = "", _MCA = "Solids", _description = "Cuts a profile through a solid", _headerID = "Cut" });
		Console.WriteLine("two lines added; press Enter to clear them");
		Console.ReadLine();
		dialog.ClearLines();
		dialog.Dispose();
	}
}
