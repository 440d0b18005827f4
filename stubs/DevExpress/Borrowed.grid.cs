// Stand-in for DevExpress (grid developer's borrowings): members of types owned by the other
// stand-in files that the XtraGrid stand-in uses, kept minimal for the lead to reconcile.
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.Utils
{
    public partial class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public partial class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public partial class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>The row indicator cell a CustomDrawRowIndicator handler sees.</summary>
    public partial class IndicatorObjectInfoArgs
    {
        public bool IsRowIndicator { get; set; }
        public string DisplayText { get; set; }
    }
}

namespace DevExpress.XtraPrinting
{
    public partial class XlsExportOptions
    {
        public string SheetName { get; set; }
    }
}
