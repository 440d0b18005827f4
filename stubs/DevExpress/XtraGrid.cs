// Stand-in for DevExpress XtraGrid (not served by any registry here): GridControl hosts a
// DataGridView in virtual mode that shows the rows of DataSource (DataTable, DataView or list) in
// the view's columns; columns, bands, options and event arguments the program uses; export of the
// shown rows and columns to .xls/.xlsx with NPOI. The views are in XtraGrid.Views.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    public partial class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;

        internal readonly DataGridView Grid;
        BaseView mainView;
        object dataSource;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BackgroundColor = SystemColors.Window, RowHeadersWidth = 20, RowHeadersVisible = false,
            };
            Controls.Add(Grid);
        }

        /// <summary>The view that shows the data; a GridView is created when none was assigned.</summary>
        public BaseView MainView
        {
            get { if (mainView == null) MainView = new GridView(); return mainView; }
            set
            {
                if (mainView == value) return;
                mainView?.Detach();
                mainView = value;
                if (value == null) return;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                value.Attach(this);
            }
        }

        public BaseView DefaultView => MainView;
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();

        public object DataSource
        {
            get => dataSource;
            set
            {
                if (ReferenceEquals(dataSource, value)) return;
                dataSource = value;
                if (mainView != null) RunOnUi(mainView.OnDataSourceChanged);
            }
        }

        // The program sets DataSource and changes bound tables from its receive threads too.
        internal void RunOnUi(Action a)
        {
            if (IsHandleCreated && InvokeRequired) BeginInvoke(a); else a();
        }

        public override void Refresh() { mainView?.SyncLayout(); base.Refresh(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); mainView?.SyncLayout(); }

        public void ExportToXls(string filePath) => ExportToXls(filePath, null);
        public void ExportToXls(string filePath, XlsExportOptions options) => (MainView as ColumnView)?.Export(filePath, false, options?.SheetName);
        public void ExportToXlsx(string filePath) => (MainView as ColumnView)?.Export(filePath, true, null);

        /// <summary>
        /// Both do nothing in this stub. In DevExpress they bracket designer initialization, and
        /// the grid holds back layout updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (var v in views) if (!Contains(v)) Add(v); }
    }

    public partial class GridGroupSummaryItem
    {
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public SummaryItemType SummaryType { get; set; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridGroupSummaryItemCollection : Collection<GridGroupSummaryItem> { }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }
    public enum FilterPopupMode { Default, List, CheckedList, DateSmart, Date, Custom }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool FixedWidth { get; set; }
        public DefaultBoolean AllowMerge { get; set; } = DefaultBoolean.Default;
    }

    public class OptionsColumnFilter
    {
        public FilterPopupMode FilterPopupMode { get; set; }
    }

    /// <summary>A column of a view: the data field it shows and how. Layout changes redraw the view.</summary>
    public partial class GridColumn
    {
        string fieldName = "", caption = "";
        bool visible;
        int width = 75;
        FixedStyle fixedStyle;

        public string Name { get; set; } = "";
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Changed(); } }
        public string Caption { get => caption; set { caption = value ?? ""; Changed(); } }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public int Width { get => width; set { width = value; Changed(); } }
        public FixedStyle Fixed { get => fixedStyle; set { fixedStyle = value; Changed(); } }
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; }
        public object Tag { get; set; }
        public int GroupIndex { get; set; } = -1;
        public ColumnView View { get; internal set; }

        /// <summary>Caption, or a friendly one made from FieldName ("CustomerName" → "Customer Name").</summary>
        public string GetCaption() =>
            caption.Length > 0 ? caption : Regex.Replace(fieldName, "(?<=[a-z])(?=[A-Z])", " ");

        void Changed() => View?.LayoutChanged();
    }

    public partial class GridColumnCollection : IEnumerable<GridColumn>
    {
        protected readonly List<GridColumn> items = new List<GridColumn>();
        readonly ColumnView view;

        public GridColumnCollection(ColumnView view) { this.view = view; }

        public int Count => items.Count;
        public GridColumn this[int index] => items[index];
        /// <summary>The column with this field name, else with this name, else null.</summary>
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName) ?? ColumnByName(fieldName);

        public GridColumn ColumnByFieldName(string fieldName) => items.Find(c => c.FieldName == fieldName);
        public GridColumn ColumnByName(string name) => items.Find(c => c.Name == name);
        public int IndexOf(GridColumn column) => items.IndexOf(column);
        public bool Contains(GridColumn column) => items.Contains(column);

        public GridColumn Add(GridColumn column)
        {
            if (column == null || items.Contains(column)) return column;
            column.View?.Columns.Remove(column);
            items.Add(column);
            column.View = view;
            view?.LayoutChanged();
            return column;
        }

        public GridColumn AddField(string fieldName) => Add(view.CreateColumn(fieldName));
        public GridColumn AddVisible(string fieldName) => AddVisible(fieldName, "");
        public GridColumn AddVisible(string fieldName, string caption)
        {
            var c = view.CreateColumn(fieldName);
            c.Caption = caption;
            c.Visible = true;
            return Add(c);
        }

        public void Remove(GridColumn column)
        {
            if (!items.Remove(column)) return;
            column.View = null;
            view?.LayoutChanged();
        }

        public void Clear()
        {
            foreach (var c in items) c.View = null;
            items.Clear();
            view?.LayoutChanged();
        }

        public IEnumerator<GridColumn> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public partial class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle; Column = column; Value = value;
        }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public partial class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(int rowHandle, GridColumn column, object value, string displayText)
        {
            ListSourceRowIndex = rowHandle; Column = column; Value = value; DisplayText = displayText;
        }
        public int ListSourceRowIndex { get; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public partial class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public partial class CustomColumnDataEventArgs : EventArgs { }
    public partial class CustomColumnSortEventArgs : EventArgs { }
    public partial class RowCellCustomDrawEventArgs : EventArgs { }
    public partial class CustomDrawEventArgs : EventArgs { }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(int rowHandle, Graphics graphics, Rectangle bounds)
        {
            RowHandle = rowHandle; Graphics = graphics; Bounds = bounds;
            Info = new IndicatorObjectInfoArgs { IsRowIndicator = true };
        }
        public int RowHandle { get; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        /// <summary>Set DisplayText to show it in the indicator cell.</summary>
        public IndicatorObjectInfoArgs Info { get; }
        public bool Handled { get; set; }
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public partial class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public partial class RowHeightEventArgs : EventArgs
    {
        public int RowHandle { get; set; }
        public int RowHeight { get; set; }
    }
    public delegate void RowHeightEventHandler(object sender, RowHeightEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public partial class GridHitInfo { }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class OptionsBand
    {
        public bool AllowMove { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public bool FixedWidth { get; set; }
    }

    /// <summary>A header group over columns. The stand-in keeps bands but does not draw them.</summary>
    public partial class GridBand
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public bool Visible { get; set; } = true;
        public FixedStyle Fixed { get; set; }
        public bool AutoFillDown { get; set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsBand OptionsBand { get; } = new OptionsBand();
        public GridBandCollection Children { get; } = new GridBandCollection();
    }

    public class GridBandCollection : Collection<GridBand>
    {
        public new GridBand Add(GridBand band) { base.Add(band); return band; }
    }

    public partial class BandedGridColumn : GridColumn
    {
        /// <summary>
        /// OwnerBand and RowIndex only hold values in this stub. In DevExpress they place the
        /// column under that band and in that row of the band.
        /// </summary>
        public GridBand OwnerBand { get; set; }
        public int RowIndex { get; set; }
    }

    public class BandedGridColumnCollection : GridColumnCollection
    {
        public BandedGridColumnCollection(ColumnView view) : base(view) { }
        public new BandedGridColumn this[int index] => (BandedGridColumn)items[index];
        public new BandedGridColumn this[string fieldName] => base[fieldName] as BandedGridColumn;
    }
}
