// Stand-in for DevExpress XtraEditors (not served by any registry here): plain WinForms controls
// with the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class XtraForm : Form { }
    public partial class XtraUserControl : UserControl { }
    public partial class BaseControl : Control { }
    public partial class PanelControl : Panel { }
    public partial class GroupControl : PanelControl { }
    public partial class SidePanel : Panel { }
    public partial class LabelControl : Label { }
    public partial class SimpleButton : Button { }
    public partial class SplitContainerControl : SplitContainer { }
    public partial class BaseEdit : BaseControl { }
    public partial class TextEdit : BaseEdit { }
    public partial class MemoEdit : TextEdit { }
    public partial class ButtonEdit : TextEdit { }
    public partial class ComboBoxEdit : ButtonEdit { }
    public partial class CheckedComboBoxEdit : ButtonEdit { }
    public partial class LookUpEdit : ButtonEdit { }
    public partial class DateEdit : ButtonEdit { }
    public partial class SpinEdit : ButtonEdit { }
    public partial class CalcEdit : ButtonEdit { }
    public partial class RadioGroup : BaseEdit { }
    public partial class CheckEdit : BaseEdit { }
    public partial class PictureEdit : BaseEdit { }
    public partial class BaseCheckedListBoxControl : BaseControl { public partial class CheckedItemCollection { } }
    public partial class CheckedListBoxControl : BaseCheckedListBoxControl { }
    public enum SplitFixedPanel { None, Panel1, Panel2 }
    public enum SplitCollapsePanel { None, Panel1, Panel2 }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Undo, Redo, Combo, Delete, OK, Plus, Minus, Search, Clear }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum ProgressViewStyle { Broken, Solid }
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }
    public partial class EditorButton { }
    public partial class RadioGroupItem { }
    public partial class LookUpColumnInfo { }
    public partial class ImageComboBoxItem { }
    public partial class CheckedListBoxItem { }
    public partial class CheckedListBoxItemCollection { }
    public partial class CustomDisplayTextEventArgs : EventArgs { }
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);
    public partial class ButtonPressedEventArgs : EventArgs { }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
    public partial class ItemCheckEventArgs : EventArgs { }
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);
    public partial class QueryCheckStateByValueEventArgs : EventArgs { }
    public delegate void QueryCheckStateByValueEventHandler(object sender, QueryCheckStateByValueEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem : Component { }
    public partial class RepositoryItemTextEdit : RepositoryItem { }
    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit { }
    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit { }
    public partial class RepositoryItemComboBox : RepositoryItemButtonEdit { }
    public partial class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit { }
    public partial class RepositoryItemLookUpEdit : RepositoryItemButtonEdit { }
    public partial class RepositoryItemSearchLookUpEdit : RepositoryItemButtonEdit { }
    public partial class RepositoryItemGridLookUpEdit : RepositoryItemButtonEdit { }
    public partial class RepositoryItemDateEdit : RepositoryItemButtonEdit { }
    public partial class RepositoryItemSpinEdit : RepositoryItemButtonEdit { }
    public partial class RepositoryItemImageComboBox : RepositoryItemComboBox { }
    public partial class RepositoryItemCalcEdit : RepositoryItemButtonEdit { }
    public partial class RepositoryItemCheckEdit : RepositoryItem { }
    public partial class RepositoryItemRadioGroup : RepositoryItem { }
    public partial class RepositoryItemPictureEdit : RepositoryItem { }
    public partial class RepositoryItemProgressBar : RepositoryItem { }
    public partial class RepositoryItemCheckedListBoxControl : RepositoryItem { }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
}
