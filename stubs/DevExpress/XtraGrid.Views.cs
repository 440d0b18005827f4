// Stand-in for DevExpress XtraGrid views (not served by any registry here). A ColumnView reads its
// rows from the GridControl's DataSource (a DataTable is read through its DefaultView); row handle
// = index in that list. When it is the GridControl's MainView it drives the control's
// DataGridView (virtual mode): visible columns, cell values, editing written back to the row,
// focus and selection, the row indicator and styles, and raises the view's events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraPrinting;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract partial class BaseView : Component, ISupportInitialize
    {
        int lockCount;

        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        /// <summary>The list the rows come from (a DataTable gives its DefaultView).</summary>
        public object DataSource => GridControl?.DataSource == null ? null : ListBindingHelper.GetList(GridControl.DataSource);
        public virtual int DataRowCount => 0;
        protected bool IsLocked => lockCount > 0;

        public void BeginUpdate() => lockCount++;
        public void EndUpdate() { if (lockCount > 0 && --lockCount == 0) LayoutChanged(); }
        public void BeginDataUpdate() => BeginUpdate();
        public void EndDataUpdate() => EndUpdate();
        public virtual void LayoutChanged() { }
        public virtual void RefreshData() { }

        public void ExportToXls(string filePath) => ExportToXls(filePath, null);
        public void ExportToXls(string filePath, XlsExportOptions options) => (this as ColumnView)?.Export(filePath, false, options?.SheetName);
        public void ExportToXlsx(string filePath) => (this as ColumnView)?.Export(filePath, true, null);

        internal virtual void Attach(GridControl grid) { GridControl = grid; }
        internal virtual void Detach() { }
        internal virtual void OnDataSourceChanged() { }
        internal virtual void SyncLayout() { }

        /// <summary>
        /// Both are empty in this stub, so nothing is deferred between them, while DevExpress holds
        /// back layout updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public abstract partial class ColumnView : BaseView
    {
        GridColumnCollection columns;
        GridColumn focusedColumn;
        int focused = GridControl.InvalidRowHandle;
        bool attached, dirty = true, posted, syncing;
        IBindingList hooked;

        public GridColumnCollection Columns => columns ?? (columns = CreateColumnCollection());
        protected virtual GridColumnCollection CreateColumnCollection() => new GridColumnCollection(this);
        protected internal virtual GridColumn CreateColumn(string fieldName) => new GridColumn { FieldName = fieldName, Name = "col" + fieldName };

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event InitNewRowEventHandler InitNewRow;

        IList List => DataSource as IList;
        DataGridView Grid => attached ? GridControl?.Grid : null;

        #region rows and cells
        public int RowCount => List?.Count ?? 0;
        public override int DataRowCount => RowCount;
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount;
        public object GetRow(int rowHandle) { var l = List; return rowHandle >= 0 && l != null && rowHandle < l.Count ? l[rowHandle] : null; }
        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;
        public DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);
        public object GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : GetRowCellValue(rowHandle, column.FieldName);

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object item = GetRow(rowHandle);
            if (item == null || string.IsNullOrEmpty(fieldName)) return null;
            if (item is DataRowView drv) return drv.Row.Table.Columns.Contains(fieldName) ? drv[fieldName] : null;
            return TypeDescriptor.GetProperties(item).Find(fieldName, false)?.GetValue(item);
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            object v = GetRowCellValue(rowHandle, column);
            string text = "";
            string f = column?.DisplayFormat.FormatString;
            if (v == null || v is DBNull) text = "";
            else if (column.DisplayFormat.FormatType != FormatType.None && !string.IsNullOrEmpty(f) && v is IFormattable fv)
                text = f.Contains("{0") ? string.Format(f, v) : fv.ToString(f, null);
            else text = Convert.ToString(v);
            if (CustomColumnDisplayText != null && column != null)
            {
                var a = new CustomColumnDisplayTextEventArgs(rowHandle, column, v, text);
                CustomColumnDisplayText(this, a);
                text = a.DisplayText;
            }
            return text;
        }

        public object GetFocusedValue() => GetRowCellValue(FocusedRowHandle, FocusedColumn);

        public void SetRowCellValue(int rowHandle, string fieldName, object value) =>
            SetValue(rowHandle, Columns.ColumnByFieldName(fieldName), fieldName, value);
        public void SetRowCellValue(int rowHandle, GridColumn column, object value) =>
            SetValue(rowHandle, column, column?.FieldName, value);

        void SetValue(int rowHandle, GridColumn column, string fieldName, object value)
        {
            object item = GetRow(rowHandle);
            if (item == null || string.IsNullOrEmpty(fieldName)) return;
            if (item is DataRowView drv)
            {
                DataColumn dc = drv.Row.Table.Columns[fieldName];
                if (dc == null) return;
                drv.Row[dc] = ToType(value, dc.DataType) ?? DBNull.Value;
            }
            else
            {
                PropertyDescriptor pd = TypeDescriptor.GetProperties(item).Find(fieldName, false);
                if (pd == null || pd.IsReadOnly) return;
                pd.SetValue(item, ToType(value, pd.PropertyType));
                if (!(List is IBindingList)) Grid?.Invalidate();
            }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        static object ToType(object v, Type t)
        {
            Type u = Nullable.GetUnderlyingType(t) ?? t;
            if (v == null || v is DBNull || (v is string s && s.Length == 0 && u != typeof(string))) return null;
            return u.IsInstanceOfType(v) ? v : Convert.ChangeType(v, u, CultureInfo.CurrentCulture);
        }

        public void DeleteRow(int rowHandle)
        {
            object item = GetRow(rowHandle);
            if (item is DataRowView drv) drv.Delete();
            else if (item != null && !List.IsFixedSize && !List.IsReadOnly) List.RemoveAt(rowHandle);
            if (item != null && !(List is IBindingList)) RefreshData();
        }

        public void DeleteSelectedRows()
        {
            foreach (int h in GetSelectedRows().OrderByDescending(h => h)) DeleteRow(h);
        }

        public void AddNewRow()
        {
            if (!(List is IBindingList bl) || !bl.AllowNew) return;
            object item = bl.AddNew();
            // The new row's edit ends at once and its index is passed as the handle, while
            // DevExpress passes the new-item row handle and keeps the row open until it is posted.
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(RowCount - 1));
            (item as IEditableObject)?.EndEdit();
            FocusedRowHandle = RowCount - 1;
        }

        public override void RefreshData() => GridControl?.RunOnUi(SyncRows);

        /// <summary>Creates a visible column for every field of the data source.</summary>
        public void PopulateColumns()
        {
            IList l = List;
            if (l == null) return;
            BeginUpdate();
            Columns.Clear();
            foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(l))
                if (pd.PropertyType == typeof(string) || !typeof(IEnumerable).IsAssignableFrom(pd.PropertyType))
                    Columns.AddVisible(pd.Name);
            EndUpdate();
        }
        #endregion

        #region focus, selection, editor
        public int FocusedRowHandle
        {
            get => focused;
            set
            {
                SyncLayout();
                int prev = focused;
                focused = value;
                PushFocus();
                if (prev != value) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, value));
            }
        }

        public GridColumn FocusedColumn
        {
            get => Grid?.CurrentCell?.OwningColumn.Tag as GridColumn ?? focusedColumn ?? Columns.FirstOrDefault(c => c.Visible);
            set { focusedColumn = value; PushFocus(); }
        }

        public int[] GetSelectedRows()
        {
            DataGridView g = Grid;
            if (g != null && OptionsSelection.MultiSelect)
                return g.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
            return IsValidRowHandle(focused) ? new[] { focused } : new int[0];
        }

        public void SelectRow(int rowHandle) => SetSelected(rowHandle, true);
        public void UnselectRow(int rowHandle) => SetSelected(rowHandle, false);

        void SetSelected(int rowHandle, bool on)
        {
            SyncLayout();
            DataGridView g = Grid;
            if (g != null && rowHandle >= 0 && rowHandle < g.RowCount) g.Rows[rowHandle].Selected = on;
        }

        public void ShowEditor() { SyncLayout(); Grid?.BeginEdit(true); }
        public void CloseEditor() => Grid?.EndEdit();
        /// <summary>
        /// Always true in this stub, while DevExpress returns false and keeps the editor open when
        /// the value fails validation.
        /// </summary>
        public bool PostEditor() { CloseEditor(); return true; }
        /// <summary>
        /// Always true in this stub, while DevExpress posts the row and returns false when
        /// validation fails.
        /// </summary>
        public bool UpdateCurrentRow() { CloseEditor(); return true; }

        public void BestFitColumns()
        {
            SyncLayout();
            Grid?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        // Moves the DataGridView's current cell to the focused row (none for a negative handle).
        void PushFocus()
        {
            DataGridView g = Grid;
            if (g == null || (g.IsHandleCreated && g.InvokeRequired)) return;
            syncing = true;
            try
            {
                if (focused >= 0 && focused < g.RowCount && g.ColumnCount > 0)
                {
                    DataGridViewColumn dc = g.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == focusedColumn && c.Tag != null);
                    int col = dc?.Index ?? g.CurrentCell?.ColumnIndex ?? 0;
                    g.CurrentCell = g.Rows[focused].Cells[col];
                }
                else if (focused < 0)
                {
                    g.CurrentCell = null;
                    g.ClearSelection();
                }
            }
            finally { syncing = false; }
        }
        #endregion

        #region DataGridView glue
        internal override void Attach(GridControl grid)
        {
            base.Attach(grid);
            attached = true;
            DataGridView g = grid.Grid;
            g.CellValueNeeded += OnCellValueNeeded;
            g.CellValuePushed += OnCellValuePushed;
            g.CellFormatting += OnCellFormatting;
            g.CellPainting += OnCellPainting;
            g.CurrentCellChanged += OnCurrentCellChanged;
            g.CellBeginEdit += OnCellBeginEdit;
            g.CellClick += OnCellClick;
            g.Leave += OnGridLeave;
            g.DataError += OnDataError;
            dirty = true;
            OnDataSourceChanged();
        }

        internal override void Detach()
        {
            DataGridView g = Grid;
            if (g == null) return;
            if (hooked != null) hooked.ListChanged -= OnListChanged;
            hooked = null;
            g.CellValueNeeded -= OnCellValueNeeded;
            g.CellValuePushed -= OnCellValuePushed;
            g.CellFormatting -= OnCellFormatting;
            g.CellPainting -= OnCellPainting;
            g.CurrentCellChanged -= OnCurrentCellChanged;
            g.CellBeginEdit -= OnCellBeginEdit;
            g.CellClick -= OnCellClick;
            g.Leave -= OnGridLeave;
            g.DataError -= OnDataError;
            g.Columns.Clear();
            g.RowHeadersVisible = false;
            attached = false;
        }

        internal override void OnDataSourceChanged()
        {
            if (!attached) return;
            IBindingList bl = List as IBindingList;
            if (hooked != bl)
            {
                if (hooked != null) hooked.ListChanged -= OnListChanged;
                hooked = bl;
                if (bl != null) bl.ListChanged += OnListChanged;
            }
            if (List != null && Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns) PopulateColumns();
            int prev = focused;
            focused = RowCount > 0 ? 0 : GridControl.InvalidRowHandle;
            dirty = true;
            SyncLayout();
            if (prev != focused) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, focused));
        }

        void OnListChanged(object sender, ListChangedEventArgs e) => GridControl?.RunOnUi(SyncRows);

        public override void LayoutChanged()
        {
            dirty = true;
            if (IsLocked || posted || Grid == null || !GridControl.IsHandleCreated) return;
            posted = true;
            GridControl.BeginInvoke(new Action(SyncLayout));
        }

        /// <summary>Rebuilds the DataGridView's columns from the visible columns and applies the options.</summary>
        internal override void SyncLayout()
        {
            posted = false;
            DataGridView g = Grid;
            if (!dirty || g == null || IsLocked) return;
            if (g.IsHandleCreated && g.InvokeRequired) { GridControl.BeginInvoke(new Action(SyncLayout)); return; }
            dirty = false;
            syncing = true;
            try
            {
                // Mono's DataGridView keeps the first column it paints over Columns.Clear and
                // recomputes it from the scroll bar only on a scroll or a resize: the bar goes back
                // to the start and a resize recomputes it, while the old columns still stand.
                if (g.HorizontalScrollingOffset != 0)
                {
                    g.Controls.OfType<HScrollBar>().First().Value = 0;
                    g.Width++;
                    g.Width--;
                }
                g.Columns.Clear();
                // Columns keep their own widths until ApplyOptions: added in Fill mode they would be
                // squeezed into the grid, and keep those widths if auto width is then turned off.
                g.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                foreach (GridColumn c in Columns.Where(c => c.Visible))
                {
                    // Columns are never sortable here and the sort, filter and group options are
                    // never read, so a header click does nothing, while DevExpress sorts on it
                    // when AllowSort is on.
                    var dc = new DataGridViewTextBoxColumn
                    {
                        HeaderText = HeaderText(c), Tag = c, SortMode = DataGridViewColumnSortMode.NotSortable,
                        Width = Math.Max(c.Width, 5), FillWeight = Math.Min(Math.Max(c.Width, 1), 1000),
                    };
                    DataGridViewContentAlignment? ha = ToAlignment(c.AppearanceHeader.TextOptions.HAlignment);
                    if (ha != null) dc.HeaderCell.Style.Alignment = ha.Value;
                    g.Columns.Add(dc);
                    if (c.Fixed == FixedStyle.Left) dc.Frozen = true;
                }
                ApplyOptions(g);
                SyncRowsCore(g);
            }
            finally { syncing = false; }
            PushFocus();
        }

        void SyncRows()
        {
            DataGridView g = Grid;
            if (g == null) return;
            syncing = true;
            try { SyncRowsCore(g); }
            finally { syncing = false; }
            int prev = focused, n = RowCount;
            if (focused == GridControl.InvalidRowHandle && n > 0) focused = 0;
            else if (focused >= n) focused = n > 0 ? n - 1 : GridControl.InvalidRowHandle;
            // Setting the current cell scrolls it into view: rows that come or go leave the grid
            // where the user scrolled it while the focused row stays the current one.
            if (prev != focused || g.CurrentCell?.RowIndex != focused) PushFocus();
            if (prev != focused) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, focused));
        }

        void SyncRowsCore(DataGridView g)
        {
            int n = g.ColumnCount == 0 ? 0 : RowCount;
            if (g.RowCount != n) g.RowCount = n;
            g.Invalidate();
        }

        internal virtual string HeaderText(GridColumn c) => c.OptionsColumn.ShowCaption ? c.GetCaption() : "";

        internal virtual void ApplyOptions(DataGridView g)
        {
            g.MultiSelect = OptionsSelection.MultiSelect;
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            g.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            // Mono's DataGridView cannot paint row headers wider than itself without columns (a
            // grid in a collapsed panel): it indexes a column that is not there.
            g.RowHeadersVisible = OptionsView.ShowIndicator && g.ColumnCount > 0;
        }

        internal virtual bool PaintIndicator(DataGridViewCellPaintingEventArgs e) => false;
        internal virtual void ApplyRowStyle(int rowHandle, DataGridViewCellStyle style) { }

        internal static void ApplyAppearance(AppearanceObject a, DataGridViewCellStyle s)
        {
            if (!a.BackColor.IsEmpty) s.BackColor = a.BackColor;
            if (!a.ForeColor.IsEmpty) s.ForeColor = a.ForeColor;
            if (a.Font != null) s.Font = a.Font;
            DataGridViewContentAlignment? al = ToAlignment(a.TextOptions.HAlignment);
            if (al != null) s.Alignment = al.Value;
        }

        internal static DataGridViewContentAlignment? ToAlignment(HorzAlignment h) =>
            h == HorzAlignment.Near ? DataGridViewContentAlignment.MiddleLeft :
            h == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter :
            h == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : (DataGridViewContentAlignment?)null;

        GridColumn ColumnOf(int index) => index >= 0 && index < Grid?.ColumnCount ? Grid.Columns[index].Tag as GridColumn : null;

        // A receive thread may be changing the bound table while the grid paints.
        void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try { e.Value = GetRowCellValue(e.RowIndex, ColumnOf(e.ColumnIndex)); }
            catch (Exception ex) when (ex is IndexOutOfRangeException || ex is ArgumentException || ex is RowNotInTableException) { e.Value = null; }
        }

        void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try { SetRowCellValue(e.RowIndex, ColumnOf(e.ColumnIndex), e.Value); }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException) { }
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridColumn c = ColumnOf(e.ColumnIndex);
            if (c == null || e.RowIndex < 0) return;
            ApplyAppearance(c.AppearanceCell, e.CellStyle);
            ApplyRowStyle(e.RowIndex, e.CellStyle);
            if (CustomColumnDisplayText != null || c.DisplayFormat.FormatType != FormatType.None)
            {
                e.Value = GetRowCellDisplayText(e.RowIndex, c);
                e.FormattingApplied = true;
            }
        }

        void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex == -1 && e.RowIndex >= 0) e.Handled = PaintIndicator(e);
        }

        void OnCurrentCellChanged(object sender, EventArgs e)
        {
            DataGridView g = Grid;
            if (syncing || g?.CurrentCell == null || g.CurrentCell.RowIndex == focused) return;
            int prev = focused;
            focused = g.CurrentCell.RowIndex;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, focused));
        }

        void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            GridColumn c = ColumnOf(e.ColumnIndex);
            e.Cancel = c == null || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly || !OptionsBehavior.Editable;
        }

        void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && Grid.CurrentCell != null) Grid.BeginEdit(true);
        }

        void OnGridLeave(object sender, EventArgs e) => Grid?.EndEdit();
        void OnDataError(object sender, DataGridViewDataErrorEventArgs e) => e.ThrowException = false;
        #endregion

        /// <summary>Writes the rows in the visible columns, captions as the header row, to an .xls/.xlsx file.</summary>
        internal void Export(string path, bool xlsx, string sheetName)
        {
            CloseEditor();
            IWorkbook book = xlsx ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            ISheet sheet = book.CreateSheet(string.IsNullOrEmpty(sheetName) ? "Sheet" : sheetName);
            List<GridColumn> cols = Columns.Where(c => c.Visible).ToList();
            IRow head = sheet.CreateRow(0);
            for (int c = 0; c < cols.Count; c++)
            {
                head.CreateCell(c).SetCellValue(HeaderText(cols[c]));
                sheet.SetColumnWidth(c, Math.Min(Math.Max(cols[c].Width, 20) * 256 / 7, 255 * 256));
            }
            for (int r = 0; r < RowCount; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < cols.Count; c++)
                {
                    object v = GetRowCellValue(r, cols[c]);
                    if (v == null || v is DBNull) continue;
                    ICell cell = row.CreateCell(c);
                    if (v is bool b) cell.SetCellValue(b);
                    else if (IsNumber(v) && cols[c].DisplayFormat.FormatType == FormatType.None && CustomColumnDisplayText == null)
                        cell.SetCellValue(Convert.ToDouble(v));
                    else cell.SetCellValue(GetRowCellDisplayText(r, cols[c]));
                }
            }
            using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write)) book.Write(fs);
        }

        static bool IsNumber(object v) =>
            v is double || v is float || v is decimal || v is int || v is long || v is short || v is byte || v is uint || v is ulong || v is ushort || v is sbyte;
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        /// <summary>
        /// ShowGroupPanel, RowAutoHeight, ShowAutoFilterRow, AllowHtmlDrawHeaders and
        /// AllowCellMerge are only stored in this stub and change nothing, while DevExpress draws
        /// the group panel, the auto filter row and merged cells when they are on.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool RowAutoHeight { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool AllowHtmlDrawHeaders { get; set; }
        public bool AllowCellMerge { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
    }

    public class GridOptionsBehavior
    {
        public EditorShowMode EditorShowMode { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool Editable { get; set; } = true;
    }

    public class GridOptionsSelection { public bool MultiSelect { get; set; } }

    public class GridOptionsDetail
    {
        public bool ShowDetailTabs { get; set; } = true;
        public bool EnableMasterViewMode { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }

    public partial class GridView : DevExpress.XtraGrid.Views.Base.ColumnView
    {
        int rowHeight = -1, indicatorWidth = -1, columnPanelRowHeight = -1;

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        /// <summary>
        /// Never read here, so no group summaries appear, unlike DevExpress.
        /// </summary>
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public int RowHeight { get => rowHeight; set { rowHeight = value; LayoutChanged(); } }
        public int IndicatorWidth { get => indicatorWidth; set { indicatorWidth = value; LayoutChanged(); } }
        public int ColumnPanelRowHeight { get => columnPanelRowHeight; set { columnPanelRowHeight = value; LayoutChanged(); } }

        /// <summary>Raised for each row indicator cell; set e.Info.DisplayText to show text there.</summary>
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        /// <summary>
        /// Never raised in this stub, while DevExpress raises it for each row to let the handler
        /// set that row's height.
        /// </summary>
        public event RowHeightEventHandler CalcRowHeight;
        /// <summary>Raised while a row's cells are formatted; e.Appearance colours the row.</summary>
        public event RowStyleEventHandler RowStyle;

        public void ShowEditorByMouse() => ShowEditor();

        internal override void ApplyOptions(DataGridView g)
        {
            base.ApplyOptions(g);
            g.RowHeadersWidth = indicatorWidth > 0 ? Math.Max(indicatorWidth, 4) : 20;
            if (rowHeight > 0) g.RowTemplate.Height = rowHeight;
            if (columnPanelRowHeight > 0) g.ColumnHeadersHeight = columnPanelRowHeight;
            DataGridViewContentAlignment? ha = ToAlignment(Appearance.HeaderPanel.TextOptions.HAlignment);
            foreach (DataGridViewColumn dc in g.Columns)
                if (ha != null && dc.HeaderCell.Style.Alignment == DataGridViewContentAlignment.NotSet) dc.HeaderCell.Style.Alignment = ha.Value;
        }

        internal override bool PaintIndicator(DataGridViewCellPaintingEventArgs e)
        {
            if (CustomDrawRowIndicator == null) return false;
            var a = new RowIndicatorCustomDrawEventArgs(e.RowIndex, e.Graphics, e.CellBounds);
            CustomDrawRowIndicator(this, a);
            if (a.Handled) return true;
            if (a.Info.DisplayText == null) return false;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
            TextRenderer.DrawText(e.Graphics, a.Info.DisplayText, e.CellStyle.Font, e.CellBounds, e.CellStyle.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            return true;
        }

        internal override void ApplyRowStyle(int rowHandle, DataGridViewCellStyle style)
        {
            if (RowStyle == null) return;
            var a = new RowStyleEventArgs(rowHandle, new AppearanceObject());
            RowStyle(this, a);
            ApplyAppearance(a.Appearance, style);
        }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public partial class BandedGridView : DevExpress.XtraGrid.Views.Grid.GridView
    {
        public GridBandCollection Bands { get; } = new GridBandCollection();
        public new BandedGridColumnCollection Columns => (BandedGridColumnCollection)base.Columns;
        protected override GridColumnCollection CreateColumnCollection() => new BandedGridColumnCollection(this);
        protected internal override GridColumn CreateColumn(string fieldName) => new BandedGridColumn { FieldName = fieldName, Name = "col" + fieldName };

        // Bands are not drawn: a column header shows "band caption / column caption" and stays visible.
        internal override string HeaderText(GridColumn c)
        {
            string own = base.HeaderText(c), band = (c as BandedGridColumn)?.OwnerBand?.Caption;
            if (string.IsNullOrEmpty(band) || band == own) return own;
            return own.Length == 0 ? band : band + " / " + own;
        }

        internal override void ApplyOptions(DataGridView g)
        {
            base.ApplyOptions(g);
            g.ColumnHeadersVisible = true;
        }
    }

    public partial class AdvBandedGridView : BandedGridView { }
}

namespace DevExpress.XtraGrid.Views.Card { public partial class CardView : DevExpress.XtraGrid.Views.Base.ColumnView { } }
namespace DevExpress.XtraGrid.Views.Layout { public partial class LayoutView : DevExpress.XtraGrid.Views.Base.ColumnView { } }
namespace DevExpress.XtraGrid.Views.Tile { public partial class TileView : DevExpress.XtraGrid.Views.Base.ColumnView { } }
