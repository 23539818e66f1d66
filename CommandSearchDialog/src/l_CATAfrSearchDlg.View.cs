/*
 * Builds the dialog's window from the SearchDlg.xaml resource embedded in the assembly and sends
 * cell clicks back to the native dialog. The constructor stores the native pointer, loads the XAML
 * tree, caches its named styles for AddLine, and shows a window that can be dragged; CellClicked
 * passes the clicked line's header id, together with that pointer, to CommandSelected.
 */
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

// the other half of the dialog: its start for the native dialog that owns it, and the click that goes back to that dialog
partial class l_CATAfrSearchDlg
{
	public unsafe l_CATAfrSearchDlg(CATAfrSearchDlg* enveloppe)
	{
		this._enveloppe = enveloppe;
		// If no resource has this exact name, Load gets no stream and fails. The root element must
		// be a StackPanel or the cast throws, and each FindResource below throws if its key is
		// missing from that tree.
		using (Stream view = typeof(l_CATAfrSearchDlg).Assembly.GetManifestResourceStream("SearchDlg.xaml"))
		{
			this._wpf = (StackPanel)XamlReader.Load(view);
		}
		this._MCAStyle = (Style)this._wpf.FindResource("MCAStyle");
		this._CategoryStyle = (Style)this._wpf.FindResource("CategoryStyle");
		this._LineStyle1 = (Style)this._wpf.FindResource("LineStyle1");
		this._LineStyle2 = (Style)this._wpf.FindResource("LineStyle2");
		this._ButtonStyle1 = (Style)this._wpf.FindResource("ButtonStyle1");
		this._NameStyle = (Style)this._wpf.FindResource("NameStyle");
		this._DescriptionStyle = (Style)this._wpf.FindResource("DescriptionStyle");
		this._ImageStyle1 = (Style)this._wpf.FindResource("ImageStyle1");
		this._IconCellStyle1 = (Style)this._wpf.FindResource("IconCellStyle1");
		this._myWindow = new Window();
		this._myWindow.Content = this._wpf;
		this._myWindow.SizeToContent = SizeToContent.WidthAndHeight;
		this._myWindow.MouseLeftButtonDown += new MouseButtonEventHandler(WindowClicked);
		this._myWindow.Show();
	}

	// the cell's name is its ce1/ce2 prefix, then the line's header id
	private unsafe void CellClicked(object sender, MouseButtonEventArgs args)
	{
		if (this._enveloppe != null)
		{
			// Substring(3) drops the three-letter prefix, so cells named ce1X7 and ce2X7 both
			// report X7. Once Dispose has set the pointer to null, clicks are ignored.
			CommandSelected(this._enveloppe, ((TableCell)sender).Name.Substring(3));
		}
	}

	/// <summary>
	/// Cdecl export of AfrSearchDlgNative; the id is marshaled as a null-terminated UTF-16 string.
	/// </summary>
	[DllImport("AfrSearchDlgNative", EntryPoint = "CommandSelected", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void CommandSelected(CATAfrSearchDlg* p0, [MarshalAs(UnmanagedType.LPWStr)] string p1);
}
