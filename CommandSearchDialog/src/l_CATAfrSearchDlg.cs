/*
 * Fills and empties the dialog's command table, and draws command icons with their background
 * color made transparent. AddLine builds one row per command: icon, name, the _MCA text,
 * description and an empty cell. It gives the icon and name cells a name carrying the command's
 * header id and a click handler, and picks the row style from the number of rows already present.
 * ClearLines empties that same row group, so the alternation starts again. Dispose only drops the
 * native dialog pointer, after which clicks are no longer forwarded.
 */
using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Automation.Text;
using System.Windows.Baml2006;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Media.Media3D;
using System.Windows.Media.TextFormatting;
using System.Windows.Resources;
using System.Windows.Shell;
using System.IO;
using System.Runtime.InteropServices;

partial class l_CATAfrSearchDlg : IDisposable
{
	/// <summary>
	/// Root of the XAML tree loaded by the constructor; every table operation looks up MainTable
	/// inside it and does nothing while it is null.
	/// </summary>
	private StackPanel _wpf;
	
	private Style _MCAStyle;
	private Style _CategoryStyle;
	private Style _LineStyle1;
	private Style _LineStyle2;
	private Style _ButtonStyle1;
	private Style _NameStyle;
	private Style _DescriptionStyle;
	private Style _ImageStyle1;
	private Style _IconCellStyle1;

	/// <summary>
	/// Native dialog given to the constructor; CellClicked hands it back to CommandSelected, and
	/// Dispose sets it to null.
	/// </summary>
	private unsafe CATAfrSearchDlg* _enveloppe;

	private Window _myWindow;

	private unsafe void ClearEnvelope()
	{
		this._enveloppe = null;
	}

    /// <summary>
    /// The table is the element named MainTable and rows go into its first row group. A missing
    /// name or an empty RowGroups collection makes this throw once the cells are built.
    /// </summary>
    public void AddLine(CATSearchCmdData LineData)
	{
		if (_wpf != null)
		{    
			System.Windows.Documents.TableRow tableRow = new TableRow();
			var cells = tableRow.Cells;
			
			// A non-empty _icon is loaded as an image. An empty one still gets a styled, clickable
			// cell, so every row has the same columns.
			if (LineData._icon.Length > 0)
			{
				Image v_Image;
				TableCell imageCell;

				// Forces 22 by 22 units, replacing the width MakeTransparentBMP copied from the
				// bitmap.
				v_Image = MakeTransparentBMP(LineData._icon);
				v_Image.Width = 22;
				v_Image.Height = 22;

                imageCell = new TableCell(new System.Windows.Documents.BlockUIContainer(v_Image));
				imageCell.Style = _IconCellStyle1;
				imageCell.MouseLeftButtonDown += new MouseButtonEventHandler(CellClicked);
				
				try
				{
					// Setting Name throws when ce1 plus the header id is not a valid element name;
					// AddLine then returns without adding the row, and the cells built so far are
					// dropped.
					imageCell.Name = "ce1" + LineData._headerID;
					cells.Add(imageCell);
				}
				catch (Exception)
				{
					return;
				}
			}
			else
			{
				TableCell emptyImageCell;

                emptyImageCell = new TableCell();
				emptyImageCell.Style = _IconCellStyle1;
				emptyImageCell.MouseLeftButtonDown += new MouseButtonEventHandler(CellClicked);

				try
				{
					emptyImageCell.Name = "ce1" + LineData._headerID;
					cells.Add(emptyImageCell);
				}
				catch (Exception)
				{
					return;
				}
			}
			
            TableCell nameCell = new TableCell(new System.Windows.Documents.Paragraph(new Run(LineData._name)));
			nameCell.MouseLeftButtonDown += new MouseButtonEventHandler(CellClicked);
			nameCell.Style = _NameStyle;
			try
			{
				nameCell.Name = "ce2" + LineData._headerID;
				cells.Add(nameCell);
			}
			catch (Exception)
			{
				return;
			}
			
            // The _MCA and description cells get no click handler, so only the icon and name cells
            // report a command.
            TableCell v_c4 = new TableCell(new Paragraph(new Run(LineData._MCA)));
            v_c4.Style = _MCAStyle;
            cells.Add(v_c4);
        
			TableCell descriptionCell;
			
            descriptionCell = new TableCell(new Paragraph(new Run(LineData._description)));
			descriptionCell.Style = _DescriptionStyle;

			cells.Add(descriptionCell);
			cells.Add(new TableCell(new BlockUIContainer()));
			
			TableRowGroup tableRowGroup;
			
			tableRowGroup = ((Table)_wpf.FindName("MainTable")).RowGroups[0];
			
			int rowCount;

			rowCount = tableRowGroup.Rows.Count;
			
			// An even count selects LineStyle1. On an empty table the first row (count 0) gets
			// LineStyle1, the second (count 1) LineStyle2, the third LineStyle1 again.
			if (rowCount == (rowCount / 2) * 2)
			{
				tableRow.Style = _LineStyle1;
			}
			else
			{
				tableRow.Style = _LineStyle2;
			}
			
			tableRowGroup.Rows.Add(tableRow);
		}
	}

    /// <summary>
    /// Only rows are removed; the cached styles and the native pointer stay, so AddLine can refill
    /// the table.
    /// </summary>
    public void ClearLines()
	{
		StackPanel v_wpf;

		v_wpf = _wpf;

		if (v_wpf != null)
		{
			((Table)v_wpf.FindName("MainTable")).RowGroups[0].Rows.Clear();
		}
	}
	/// <summary>
	/// A left press that reaches the window starts a drag of the whole window.
	/// </summary>
	private void WindowClicked(object sender, MouseButtonEventArgs args)
	{
		_myWindow.DragMove();
	}

	/// <summary>
	/// Loads the image at the given URI and returns an Image in which pixels sharing the top-left
	/// pixel's color get alpha 0. new Uri throws on a relative or malformed string, and AddLine
	/// does not catch that.
	/// </summary>
	private Image MakeTransparentBMP(string image)
	{
		BitmapImage imageBMP;

		imageBMP = new BitmapImage();
		imageBMP.BeginInit();
		imageBMP.UriSource = new Uri(image);
		imageBMP.EndInit();

		var image1 = new Image();
		image1.Width = imageBMP.Width;

		// Converting to Bgra32 makes every pixel four bytes in blue, green, red, alpha order, with
		// a stride of PixelWidth*4.
		var convertedbitmap = new FormatConvertedBitmap(imageBMP, System.Windows.Media.PixelFormats.Bgra32, null, 0);
        var tab = new byte[imageBMP.PixelWidth * imageBMP.PixelHeight * 4];
        var tabsafe = new byte[imageBMP.PixelWidth * imageBMP.PixelHeight * 4];
        convertedbitmap.CopyPixels(tab, imageBMP.PixelWidth * 4, 0);
        convertedbitmap.CopyPixels(tabsafe, imageBMP.PixelWidth * 4, 0);

        // n walks pixel by pixel: n is blue, z-1 green, z red, z+1 alpha. A pixel whose blue,
        // green and red equal tab[0..2] becomes transparent, and the top-left pixel always matches
        // itself. Only alpha bytes get new values, so the reference color stays intact. For a 2x1
        // image the bound is 8-3=5, so n takes 0 and 4.
        for (int n = 0; n < imageBMP.PixelWidth * imageBMP.PixelHeight * 4 - 3; n+=4)
        {
            if (tab[n] == tab[0])
            {
                int z = n + 2;
                if (tab[z-1] == tab[1] && tab[z] == tab[2])
                {
                    tab[z + 1] = 0;
                    continue;
                }
            }
            tab[n] = tabsafe[n];


        }

        // Rebuilt with the source DPI and the same stride used for the copy.
        var newbitmap = BitmapSource.Create(imageBMP.PixelWidth, imageBMP.PixelHeight, imageBMP.DpiX, imageBMP.DpiY, System.Windows.Media.PixelFormats.Bgra32 , null, tab, imageBMP.PixelWidth * 4);

		image1.Source = newbitmap;
		
		return image1;
	}

	/// <summary>
	/// Only the disposing path clears the pointer; with disposing false nothing happens.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ClearEnvelope();
		}
	}

	/// <summary>
	/// Repeat calls only set the pointer to null again.
	/// </summary>
	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
}
