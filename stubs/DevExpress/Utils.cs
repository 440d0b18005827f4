// Stand-in for DevExpress Utils, LookAndFeel, Skins, Data, XtraBars.Alerter, XtraSplashScreen,
// XtraPrinting and XtraPivotGrid (not served by any registry here): members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
    public partial class AppearanceObject { }
    public partial class AppearanceOptions { }
    public partial class TextOptions { }
    public partial class FormatInfo { }
    public partial class ToolTipController : Component { }
    public partial class ImageCollection : Component { }
    public partial class WaitDialogForm : Form { }
}

namespace DevExpress.Utils.Drawing { internal class Placeholder { } }
namespace DevExpress.Utils.Extensions { internal class Placeholder { } }

namespace DevExpress.LookAndFeel
{
    public enum SkinStyle { VisualStudio2013Blue }
    public partial class UserLookAndFeel { }
}

namespace DevExpress.Skins
{
    public static partial class SkinManager { }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}

namespace DevExpress.PivotGrid.CriteriaVisitors { internal class Placeholder { } }
namespace DevExpress.XtraPivotGrid { internal class Placeholder { } }
namespace DevExpress.XtraPrinting
{
    public partial class XlsExportOptions { }
}
namespace DevExpress.XtraBars { internal class Placeholder { } }

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormShowingEffect { FadeIn, SlideHorizontal, SlideVertical, MoveHorizontal, MoveVertical }
    public enum AlertFormLocation { TopLeft, TopRight, BottomLeft, BottomRight }
    public enum AlertFormDisplaySpeed { Slow, Moderate, Fast }
    public partial class AlertControl : Component { }
}

namespace DevExpress.XtraSplashScreen
{
    public partial class SplashScreenManager : Component { }
    public partial class WaitForm : Form { }
}
