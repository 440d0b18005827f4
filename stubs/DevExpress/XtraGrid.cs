// Stand-in for DevExpress XtraGrid (not served by any registry here): a grid on a DataGridView
// with the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
    public partial class GridControl : UserControl { }
    public partial class GridGroupSummaryItem { }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }
    public enum FilterPopupMode { Default, List, CheckedList, DateSmart, Date, Custom }
    public partial class GridColumn { }
    public partial class GridColumnCollection { }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract partial class BaseView : Component { }
    public abstract partial class ColumnView : BaseView { }
    public partial class FocusedRowChangedEventArgs : EventArgs { }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public partial class CellValueChangedEventArgs : EventArgs { }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public partial class CustomColumnDataEventArgs : EventArgs { }
    public partial class CustomColumnSortEventArgs : EventArgs { }
    public partial class CustomColumnDisplayTextEventArgs : EventArgs { }
    public partial class RowCellCustomDrawEventArgs : EventArgs { }
    public partial class CustomDrawEventArgs : EventArgs { }
    public partial class InitNewRowEventArgs : EventArgs { }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView : DevExpress.XtraGrid.Views.Base.ColumnView { }
    public partial class RowIndicatorCustomDrawEventArgs : EventArgs { }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);
    public partial class RowStyleEventArgs : EventArgs { }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
    public partial class RowHeightEventArgs : EventArgs { }
    public delegate void RowHeightEventHandler(object sender, RowHeightEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public partial class GridHitInfo { }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public partial class BandedGridView : DevExpress.XtraGrid.Views.Grid.GridView { }
    public partial class AdvBandedGridView : BandedGridView { }
    public partial class GridBand { }
    public partial class BandedGridColumn : DevExpress.XtraGrid.Columns.GridColumn { }
}

namespace DevExpress.XtraGrid.Views.Card { public partial class CardView : DevExpress.XtraGrid.Views.Base.ColumnView { } }
namespace DevExpress.XtraGrid.Views.Layout { public partial class LayoutView : DevExpress.XtraGrid.Views.Base.ColumnView { } }
namespace DevExpress.XtraGrid.Views.Tile { public partial class TileView : DevExpress.XtraGrid.Views.Base.ColumnView { } }
