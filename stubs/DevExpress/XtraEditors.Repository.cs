// Stand-in for DevExpress XtraEditors settings (not served by any registry here): the
// RepositoryItem* "Properties" objects, their item collections and event argument types. An
// editor owning a repository item is told of every change so it can show it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Undo, Redo, Combo, Delete, OK, Plus, Minus, Search, Clear }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum ProgressViewStyle { Broken, Solid }
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }

    /// <summary>A list that reports every change (add, remove, replace, clear) through Changed.</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        public event EventHandler Changed;
        protected internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Attach(item); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Attach(item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { if (Count == 0) return; base.ClearItems(); OnChanged(); }
        protected virtual void Attach(T item) { }

        public void AddRange(ICollection items)
        {
            if (items == null) return;
            foreach (object o in items) Items.Add(ConvertItem(o));
            foreach (T item in Items) Attach(item);
            OnChanged();
        }
        protected virtual T ConvertItem(object o) => (T)o;
    }

    public class ComboBoxItemCollection : NotifyingCollection<object> { }

    public partial class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
    }
    public class EditorButtonCollection : NotifyingCollection<EditorButton> { }

    public partial class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public override string ToString() => Description ?? Convert.ToString(Value);
    }
    public class RadioGroupItemCollection : NotifyingCollection<RadioGroupItem> { }

    public partial class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; Caption = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
            bool visible, HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder)
        {
            FieldName = fieldName; Caption = caption; Width = width; Visible = visible;
            FormatType = formatType; FormatString = formatString; Alignment = alignment; SortOrder = sortOrder;
        }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 20;
        public bool Visible { get; set; } = true;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public HorzAlignment Alignment { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
    }
    public class LookUpColumnInfoCollection : NotifyingCollection<LookUpColumnInfo>
    {
        public LookUpColumnInfo this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
    }

    public partial class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() => Description ?? Convert.ToString(Value);
    }

    /// <summary>A check item; a change of CheckState is reported to the collection holding it.</summary>
    public partial class CheckedListBoxItem
    {
        CheckState checkState;
        internal CheckedListBoxItemCollection Owner;
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, bool isChecked) : this(value, null, isChecked ? CheckState.Checked : CheckState.Unchecked) { }
        public CheckedListBoxItem(object value, string description) : this(value, description, CheckState.Unchecked) { }
        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled = true)
        {
            Value = value; Description = description; this.checkState = checkState; Enabled = enabled;
        }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public CheckState CheckState
        {
            get => checkState;
            set { if (checkState == value) return; checkState = value; Owner?.OnChanged(); }
        }
        public override string ToString() => string.IsNullOrEmpty(Description) ? Convert.ToString(Value) : Description;
    }

    public class CheckedListBoxItemCollection : NotifyingCollection<CheckedListBoxItem>
    {
        protected override void Attach(CheckedListBoxItem item) { if (item != null) item.Owner = this; }
        protected override CheckedListBoxItem ConvertItem(object o) => o as CheckedListBoxItem ?? new CheckedListBoxItem(o);
        public CheckedListBoxItem Add(object value) => Put(ConvertItem(value));
        public CheckedListBoxItem Add(object value, bool isChecked) => Put(new CheckedListBoxItem(value, isChecked));
        public CheckedListBoxItem Add(object value, string description) => Put(new CheckedListBoxItem(value, description));
        public CheckedListBoxItem Add(object value, CheckState checkState, bool enabled = true) => Put(new CheckedListBoxItem(value, null, checkState, enabled));
        public CheckedListBoxItem Add(object value, string description, CheckState checkState, bool enabled) => Put(new CheckedListBoxItem(value, description, checkState, enabled));
        CheckedListBoxItem Put(CheckedListBoxItem item) { base.Add(item); return item; }
        public List<object> GetCheckedValues() => this.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value).ToList();
    }

    public partial class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public partial class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public partial class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; }
        public CheckState State { get; }
    }
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public partial class QueryCheckStateByValueEventArgs : EventArgs
    {
        public QueryCheckStateByValueEventArgs(object value) { Value = value; }
        public object Value { get; }
        public CheckState CheckState { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void QueryCheckStateByValueEventHandler(object sender, QueryCheckStateByValueEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Editor settings. The owning editor (if any) is told of each change.</summary>
    public partial class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        BorderStyles borderStyle;
        internal BaseEdit OwnerEdit;

        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnChanged();
            DisplayFormat = new FormatInfo();
            EditFormat = new FormatInfo();
        }

        public string Name { get; set; } = "";
        public object Tag { get; set; }
        /// <summary>
        /// AutoHeight and NullText are only stored and never reported to the owning editor in this
        /// stub. In XtraEditors a change of them updates the editor.
        /// </summary>
        public bool AutoHeight { get; set; } = true;
        public string NullText { get; set; } = "";
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public FormatInfo DisplayFormat { get; }
        public FormatInfo EditFormat { get; }
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnChanged(); } }
        public BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; OnChanged(); } }

        protected internal void OnChanged() => OwnerEdit?.OnPropertiesChanged();
        /// <summary>
        /// These do nothing here, so every change made during initialization reaches the owning
        /// editor at once. XtraEditors holds those notifications back until EndInit.
        /// </summary>
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength;
        public MaskProperties Mask { get; } = new MaskProperties();
        public int MaxLength { get => maxLength; set { maxLength = value; OnChanged(); } }
        public string NullValuePrompt { get; set; } = "";
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public string EditMask { get => Mask.EditMask; set => Mask.EditMask = value; }
    }

    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public int LinesCount { get; set; }
    }

    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit() { Buttons.Changed += (s, e) => OnChanged(); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        internal void RaiseButtonClick(object sender, EditorButton button) => ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(button));
    }

    public partial class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items.Changed += (s, e) => OnChanged(); }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
    }

    public partial class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
    }

    public partial class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemCheckedComboBoxEdit() { Items.Changed += (s, e) => OnChanged(); }
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public Size PopupFormSize { get; set; }
        public char SeparatorChar { get; set; } = ',';
        public CheckedListBoxItemCollection GetItems() => Items;

        /// <summary>Values of the checked items joined by the separator and a space ("a, b").</summary>
        public object GetCheckedItems() => string.Join(SeparatorChar + " ", Items.GetCheckedValues().Select(v => Convert.ToString(v)));
    }

    public partial class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        object dataSource; string valueMember = "", displayMember = "";
        public object DataSource { get => dataSource; set { dataSource = value; OnChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; OnChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; OnChanged(); } }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public int DropDownRows { get; set; } = 7;
        public BestFitMode BestFitMode { get; set; }
    }

    /// <summary>Grid-style look-ups: a data source and a GridView for the drop-down.</summary>
    public partial class RepositoryItemGridLookUpEdit : RepositoryItemButtonEdit
    {
        DevExpress.XtraGrid.Views.Grid.GridView view;
        /// <summary>
        /// DataSource, ValueMember and DisplayMember are only stored and never reported to the
        /// owning editor in this stub, unlike XtraEditors, where setting them updates the editor.
        /// </summary>
        public object DataSource { get; set; }
        public string ValueMember { get; set; } = "";
        public string DisplayMember { get; set; } = "";
        public DevExpress.XtraGrid.Views.Grid.GridView View => view ?? (view = new DevExpress.XtraGrid.Views.Grid.GridView());
        /// <summary>No job opens a grid look-up; its drop-down view is left to the grid stand-in.</summary>
        public void PopulateViewColumns() { }
    }

    public partial class RepositoryItemSearchLookUpEdit : RepositoryItemButtonEdit
    {
        DevExpress.XtraGrid.Views.Grid.GridView view;
        public object DataSource { get; set; }
        public string ValueMember { get; set; } = "";
        public string DisplayMember { get; set; } = "";
        public bool ShowFooter { get; set; } = true;
        public bool ShowClearButton { get; set; } = true;
        public DevExpress.XtraGrid.Views.Grid.GridView View => view ?? (view = new DevExpress.XtraGrid.Views.Grid.GridView());
    }

    public partial class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemDateEdit()
        {
            DisplayFormat.FormatType = EditFormat.FormatType = FormatType.DateTime;
            DisplayFormat.FormatString = EditFormat.FormatString = "d";
        }
        public DefaultBoolean VistaDisplayMode { get; set; }
        public DefaultBoolean VistaEditTime { get; set; }
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
    }

    public partial class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        /// <summary>Both 0 (the default) means no limits.</summary>
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1;
        public bool IsFloatValue { get; set; } = true;
    }

    public partial class RepositoryItemCalcEdit : RepositoryItemButtonEdit { }

    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public string Caption { get; set; } = "";
        public event QueryCheckStateByValueEventHandler QueryCheckStateByValue;

        /// <summary>Check state for a value: QueryCheckStateByValue first, else the ValueChecked/ValueUnchecked match.</summary>
        internal CheckState GetCheckState(object value)
        {
            var e = new QueryCheckStateByValueEventArgs(value);
            QueryCheckStateByValue?.Invoke(this, e);
            if (e.Handled) return e.CheckState;
            if (Equals(value, ValueChecked)) return CheckState.Checked;
            if (Equals(value, ValueUnchecked)) return CheckState.Unchecked;
            return value is bool b ? (b ? CheckState.Checked : CheckState.Unchecked) : CheckState.Indeterminate;
        }
    }

    public partial class RepositoryItemRadioGroup : RepositoryItem
    {
        int columns;
        public RepositoryItemRadioGroup() { Items.Changed += (s, e) => OnChanged(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get => columns; set { columns = value; OnChanged(); } }
    }

    public partial class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; OnChanged(); } }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
    }

    public partial class RepositoryItemProgressBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public bool ShowTitle { get; set; }
        public bool PercentView { get; set; } = true;
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
    }

    public partial class RepositoryItemCheckedListBoxControl : RepositoryItem { }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}
