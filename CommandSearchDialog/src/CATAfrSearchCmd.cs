using System.Runtime.InteropServices;

/// <summary>
/// Size makes the struct 48 bytes, though its single long field fills only eight.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct CATAfrSearchDlg
{
    private long iw;
}

/// <summary>
/// Each field stays null until assigned.
/// </summary>
class CATSearchCmdData
{
    public string _name;
    public string _icon;
    public string _MCA;
    public string _description;
    public string _category;
    public string _WorkbenchIcon;
    public string _headerID;
}
