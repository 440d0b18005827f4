// Stand-in for DevExpress XtraEditors (not served by any registry here): plain WinForms controls.
// Each editor hosts a real WinForms control (TextBox, ComboBox, CheckedListBox in a drop-down,
// calendar drop-down, PictureBox, RadioButtons, CheckBox), keeps its EditValue, shows it (through
// CustomDisplayText when handled) and raises EditValueChanged / SelectedIndexChanged / ... when the
// user or the code changes it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormIconOptions IconOptions { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>IconOptions.Icon is the form's Icon.</summary>
    public class FormIconOptions
    {
        readonly Form form;
        internal FormIconOptions(Form form) { this.form = form; }
        public Icon Icon { get => form.Icon; set => form.Icon = value; }
        /// <summary>
        /// Image is only stored here and does not change the form's icon, unlike DevExpress, where
        /// an Image set here is shown as the form's icon.
        /// </summary>
        public Image Image { get; set; }
    }

    public partial class XtraUserControl : UserControl { }

    /// <summary>Base of the editors: tooltips go through the assigned ToolTipController.</summary>
    public partial class BaseControl : Control
    {
        ToolTipController toolTipController;
        string toolTip, toolTipTitle;
        public ToolTipController ToolTipController { get => toolTipController; set { toolTipController = value; UpdateToolTip(); } }
        public string ToolTip { get => toolTip; set { toolTip = value; UpdateToolTip(); } }
        public string ToolTipTitle { get => toolTipTitle; set { toolTipTitle = value; UpdateToolTip(); } }
        /// <summary>
        /// ToolTipIconType is only stored and never passed to the ToolTipController, so tooltips
        /// show no icon, unlike DevExpress, which draws the chosen icon in the tooltip.
        /// </summary>
        public ToolTipIconType ToolTipIconType { get; set; }
        void UpdateToolTip() => toolTipController?.SetToolTip(this, toolTip, toolTipTitle);
    }

    public partial class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }
    public partial class GroupControl : PanelControl { }

    public partial class SidePanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A Label that sizes itself to its text (as LabelControl does) and applies Appearance.</summary>
    public partial class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public partial class SimpleButton : Button
    {
        public SimpleButton() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>
    /// SplitContainer with DevExpress's model: Horizontal (panels side by side), SplitterPosition
    /// (size of the fixed panel), and a panel that is hidden while Collapsed names it in CollapsePanel:
    /// as in DevExpress the splitter stays on screen, at the edge, and a click on it collapses or
    /// restores that panel.
    /// </summary>
    public partial class SplitContainerControl : SplitContainer
    {
        bool collapsed;
        SplitCollapsePanel collapsePanel;
        int splitterPosition = -1;
        int downDistance = -1;

        public SplitContainerControl()
        {
            Horizontal = true;
            SplitterMoved += (s, e) => OnSplitterMoved();
        }

        public bool Horizontal
        {
            get => Orientation == Orientation.Vertical;
            set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
        }
        public new SplitFixedPanel FixedPanel { get => (SplitFixedPanel)(int)base.FixedPanel; set { base.FixedPanel = (FixedPanel)(int)value; ApplyPosition(); } }
        public bool Collapsed { get => collapsed; set { collapsed = value; ApplyCollapse(); } }
        public SplitCollapsePanel CollapsePanel { get => collapsePanel; set { collapsePanel = value; ApplyCollapse(); } }

        /// <summary>Size of the fixed panel (Panel1 when none is fixed), kept when the control is resized.</summary>
        public int SplitterPosition
        {
            get => splitterPosition >= 0 ? splitterPosition : FixedPanel == SplitFixedPanel.Panel2 ? Extent - SplitterDistance - SplitterWidth : SplitterDistance;
            set { splitterPosition = value; ApplyPosition(); }
        }

        int Extent => Orientation == Orientation.Vertical ? Width : Height;
        bool applying;

        bool IsCollapsed => collapsed && collapsePanel != SplitCollapsePanel.None;

        void ApplyCollapse()
        {
            IsSplitterFixed = IsCollapsed;
            if (!IsCollapsed) { ApplyPosition(); return; }
            if (collapsePanel == SplitCollapsePanel.Panel1) Panel1MinSize = 0; else Panel2MinSize = 0;
            applying = true;
            try { SplitterDistance = collapsePanel == SplitCollapsePanel.Panel1 ? 0 : Math.Max(0, Extent - SplitterWidth); } catch (Exception) { } finally { applying = false; }
        }

        protected override void OnMouseDown(MouseEventArgs e) { downDistance = SplitterDistance; base.OnMouseDown(e); }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (collapsePanel != SplitCollapsePanel.None && SplitterDistance == downDistance && SplitterRectangle.Contains(e.Location))
                Collapsed = !collapsed;
        }

        void ApplyPosition()
        {
            if (splitterPosition < 0 || IsCollapsed) return;
            int d = FixedPanel == SplitFixedPanel.Panel2 ? Extent - splitterPosition - SplitterWidth : splitterPosition;
            d = Math.Max(Panel1MinSize, Math.Min(d, Extent - Panel2MinSize - SplitterWidth));
            if (d <= 0 || d == SplitterDistance) return;
            applying = true;
            try { SplitterDistance = d; } catch (Exception) { } finally { applying = false; }
        }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); ApplyCollapse(); }

        void OnSplitterMoved()
        {
            if (applying || IsCollapsed || splitterPosition < 0) return;
            splitterPosition = FixedPanel == SplitFixedPanel.Panel2 ? Extent - SplitterDistance - SplitterWidth : SplitterDistance;
        }
    }

    public enum SplitFixedPanel { None, Panel1, Panel2 }
    public enum SplitCollapsePanel { None, Panel1, Panel2 }

    /// <summary>
    /// Base editor: keeps EditValue, hosts one WinForms control (Inner) that shows it, and raises
    /// EditValueChanged (and CustomDisplayText for the shown text).
    /// </summary>
    public partial class BaseEdit : BaseControl
    {
        RepositoryItem properties;
        object editValue;
        /// <summary>True while the stand-in writes to Inner: its change events are ignored.</summary>
        protected bool UpdatingInner;
        /// <summary>True while a value typed/picked in Inner is stored: Inner is not rewritten.</summary>
        protected bool FromInner;
        protected Control Inner { get; private set; }

        public BaseEdit()
        {
            Control inner = CreateInner();
            if (inner != null)
            {
                Inner = inner;
                inner.Dock = DockStyle.Fill;
                Controls.Add(inner);
                inner.Click += (s, e) => OnClick(e);
                inner.DoubleClick += (s, e) => OnDoubleClick(e);
            }
            Size = new Size(100, 20);
        }

        protected virtual Control CreateInner() => null;
        protected virtual RepositoryItem CreateProperties() => new RepositoryItem();

        public RepositoryItem Properties
        {
            get
            {
                if (properties == null) { properties = CreateProperties(); properties.OwnerEdit = this; }
                return properties;
            }
        }

        public event EventHandler EditValueChanged;
        public event CustomDisplayTextEventHandler CustomDisplayText;

        public virtual object EditValue { get => editValue; set => ChangeEditValue(value); }

        /// <summary>Stores a new value; when it differs, shows it and raises the change events.</summary>
        protected void ChangeEditValue(object value)
        {
            if (Equals(editValue, value)) return;
            editValue = value;
            RefreshDisplay();
            OnEditValueChanged();
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            OnTextChanged(EventArgs.Empty);
        }

        /// <summary>Stores a value coming from the user's input in Inner.</summary>
        protected void SetValueFromInner(object value)
        {
            if (Properties.ReadOnly) { RefreshDisplay(); return; }
            FromInner = true;
            try { EditValue = value; } finally { FromInner = false; }
        }

        public override string Text { get => FormatValue(EditValue); set => EditValue = ParseText(value); }
        public bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }
        public BorderStyles BorderStyle { get => Properties.BorderStyle; set => Properties.BorderStyle = value; }

        protected virtual string FormatValue(object value) => Properties.DisplayFormat.GetDisplayText(value);
        protected virtual object ParseText(string text) => text;

        /// <summary>The shown text: FormatValue, changed by CustomDisplayText handlers.</summary>
        protected string GetDisplayText()
        {
            string text = FormatValue(EditValue);
            if (CustomDisplayText == null) return text;
            var e = new CustomDisplayTextEventArgs(EditValue, text);
            CustomDisplayText(this, e);
            return e.DisplayText;
        }

        /// <summary>Called by Properties on every change of the settings.</summary>
        protected internal virtual void OnPropertiesChanged()
        {
            if (Inner != null) Properties.Appearance.ApplyTo(Inner);
            RefreshDisplay();
        }

        /// <summary>Shows EditValue and the settings in Inner.</summary>
        protected void RefreshDisplay()
        {
            if (Inner == null) return;
            UpdatingInner = true;
            try { UpdateInner(); } finally { UpdatingInner = false; }
        }
        protected virtual void UpdateInner() { }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); PerformLayout(); RefreshDisplay(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Inner?.Focus(); }
    }

    /// <summary>A TextBox editor; subclasses parse/format the text (dates, numbers).</summary>
    public partial class TextEdit : BaseEdit
    {
        public TextEdit()
        {
            if (Box == null) return;
            Box.TextChanged += (s, e) => { if (!UpdatingInner && CommitWhileTyping) CommitText(); };
            Box.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && !Box.Multiline) CommitText(); };
            Box.Leave += (s, e) => { CommitText(); RefreshDisplay(); };
        }

        protected TextBox Box => Inner as TextBox;
        protected override Control CreateInner() => new TextBox();
        protected override RepositoryItem CreateProperties() => new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        /// <summary>Whether EditValue follows each keystroke (true) or only Enter / leaving (false).</summary>
        protected virtual bool CommitWhileTyping => true;
        protected virtual bool TextEditable => true;

        string shownText;

        protected void CommitText()
        {
            if (Box == null || UpdatingInner || !TextEditable || Box.Text == shownText) return;
            shownText = Box.Text;
            SetValueFromInner(ParseText(Box.Text));
        }

        protected override void UpdateInner()
        {
            if (Box == null) return;
            Box.ReadOnly = Properties.ReadOnly || !TextEditable;
            // A MaxLength of 0 falls back to the TextBox default of 32767 characters, whereas
            // DevExpress treats 0 as no limit.
            Box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            if (!TextEditable) Box.BackColor = SystemColors.Window;
            if (!FromInner) Box.Text = shownText = GetDisplayText();
        }

        public void Select(int start, int length) => Box?.Select(start, length);

        /// <summary>Decimal parsing shared by SpinEdit and CalcEdit: unreadable text keeps the old value.</summary>
        protected object ParseDecimal(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return EditValue;
            return decimal.TryParse(text.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out decimal d) ? (object)d : EditValue;
        }
    }

    public partial class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Size = new Size(100, 96);
            // Mono's TextBox resets its height to one line when its handle is created: lay out again.
            Box.HandleCreated += (s, e) => BeginInvoke(new Action(() => { if (!IsDisposed) PerformLayout(); }));
        }
        protected override Control CreateInner() => new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical };
        protected override RepositoryItem CreateProperties() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
    }

    /// <summary>A TextEdit with a button at the right that raises ButtonClick (subclasses open their drop-down).</summary>
    public partial class ButtonEdit : TextEdit
    {
        readonly Button button;
        ToolStripDropDown popup;

        public ButtonEdit()
        {
            if (!ShowsButton) return;
            button = new Button { Dock = DockStyle.Right, Width = 18, Text = ButtonGlyph, TabStop = false, FlatStyle = FlatStyle.Flat, Padding = Padding.Empty };
            button.FlatAppearance.BorderSize = 1;
            Controls.Add(button);
            button.Click += (s, e) => { OnClick(e); OnButtonPressed(); };
            if (Box != null) Box.Click += (s, e) => { if (!TextEditable) OnButtonPressed(); };
        }

        protected override RepositoryItem CreateProperties() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick;

        protected virtual bool ShowsButton => true;
        protected virtual string ButtonGlyph => "…";
        protected override bool TextEditable => Properties.TextEditStyle == TextEditStyles.Standard;

        protected virtual void OnButtonPressed()
        {
            EditorButton b = Properties.Buttons.FirstOrDefault() ?? new EditorButton();
            ButtonClick?.Invoke(this, new ButtonPressedEventArgs(b));
            Properties.RaiseButtonClick(this, b);
        }

        protected override void UpdateInner()
        {
            base.UpdateInner();
            if (button != null)
                button.Visible = Properties.Buttons.Count == 0 || Properties.Buttons.Any(b => b.Visible);
        }

        /// <summary>Opens a drop-down under the editor holding the given control.</summary>
        protected ToolStripDropDown ShowPopup(Control content)
        {
            popup?.Dispose();
            var host = new ToolStripControlHost(content) { AutoSize = false, Size = content.Size, Margin = Padding.Empty, Padding = Padding.Empty };
            popup = new ToolStripDropDown { Padding = Padding.Empty, AutoSize = true };
            popup.Items.Add(host);
            popup.Show(this, new Point(0, Height));
            content.Focus();
            return popup;
        }
        protected void ClosePopup() => popup?.Close();
    }

    /// <summary>Hosts a ComboBox; EditValue is any object, SelectedIndex is its position in Properties.Items.</summary>
    public partial class ComboBoxEdit : ButtonEdit
    {
        public ComboBoxEdit()
        {
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (!UpdatingInner && Combo.SelectedIndex >= 0 && Combo.SelectedIndex < Properties.Items.Count)
                    SetValueFromInner(Properties.Items[Combo.SelectedIndex]);
            };
            Combo.TextChanged += (s, e) =>
            {
                if (UpdatingInner || !TextEditable) return;
                int i = Combo.SelectedIndex;
                if (i < 0 || Combo.Text != Convert.ToString(Combo.Items[i])) SetValueFromInner(Combo.Text);
            };
        }

        ComboBox Combo => (ComboBox)Inner;
        protected override Control CreateInner() => new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
        protected override bool ShowsButton => false;
        protected override RepositoryItem CreateProperties() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        public int SelectedIndex
        {
            get => Properties.Items.IndexOf(EditValue);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
        }

        public object SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : null; }
            set => EditValue = Properties.Items.Contains(value) ? value : null;
        }

        /// <summary>
        /// SelectedIndexChanged is raised on every EditValue change, including typed text that
        /// leaves the index at -1, whereas DevExpress raises it only when the selected index
        /// changes.
        /// </summary>
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void UpdateInner()
        {
            if (!Combo.Items.Cast<object>().SequenceEqual(Properties.Items.Select(i => i ?? "")))
            {
                Combo.BeginUpdate();
                Combo.Items.Clear();
                foreach (object item in Properties.Items) Combo.Items.Add(item ?? "");
                Combo.EndUpdate();
            }
            ComboBoxStyle style = TextEditable ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            if (Combo.DropDownStyle != style) Combo.DropDownStyle = style;
            Combo.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
            Combo.Enabled = !Properties.ReadOnly;
            if (FromInner) return;
            int index = SelectedIndex;
            if (Combo.SelectedIndex != index) Combo.SelectedIndex = index;
            string text = GetDisplayText();
            if (style == ComboBoxStyle.DropDown && Combo.Text != text) Combo.Text = text;
        }
    }

    /// <summary>
    /// Check items in a drop-down CheckedListBox. EditValue is the checked values joined by ", ":
    /// setting it checks the items it names; checks made in the drop-down become EditValue when it
    /// closes (items checked by code leave EditValue as it is, as in unbound DevExpress editors).
    /// </summary>
    public partial class CheckedComboBoxEdit : ButtonEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemCheckedComboBoxEdit();
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;
        protected override string ButtonGlyph => "▼";
        protected override bool TextEditable => false;

        public override object EditValue
        {
            get => base.EditValue;
            set
            {
                var values = Values(value);
                foreach (CheckedListBoxItem item in Properties.Items)
                    item.CheckState = values.Contains(Convert.ToString(item.Value)) ? CheckState.Checked : CheckState.Unchecked;
                ChangeEditValue(value);
            }
        }

        List<string> Values(object value) =>
            Convert.ToString(value).Split(Properties.SeparatorChar).Select(v => v.Trim()).Where(v => v.Length > 0).ToList();

        /// <summary>Shown text: the descriptions of the items named in the value, joined by ", ".</summary>
        protected override string FormatValue(object value) =>
            string.Join(Properties.SeparatorChar + " ", Values(value).Select(v => Properties.Items.FirstOrDefault(i => Convert.ToString(i.Value) == v)?.ToString() ?? v));

        protected override void OnButtonPressed()
        {
            base.OnButtonPressed();
            if (Properties.ReadOnly || !Enabled) return;
            var list = new CheckedListBox { CheckOnClick = true, IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.None };
            foreach (CheckedListBoxItem item in Properties.Items) list.Items.Add(item.ToString(), item.CheckState);
            int rows = Math.Max(1, Math.Min(Properties.Items.Count, Properties.DropDownRows));
            list.Size = Properties.PopupFormSize.IsEmpty ? new Size(Width, rows * list.ItemHeight + 6) : Properties.PopupFormSize;
            list.ItemCheck += (s, e) => { if (e.Index < Properties.Items.Count) Properties.Items[e.Index].CheckState = e.NewValue; };
            ShowPopup(list).Closed += (s, e) => EditValue = Properties.GetCheckedItems();
        }
    }

    /// <summary>A drop-down list of the rows of Properties.DataSource; EditValue is the ValueMember of the chosen row.</summary>
    public partial class LookUpEdit : ButtonEdit
    {
        readonly List<object> rows = new List<object>();

        public LookUpEdit()
        {
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (!UpdatingInner && Combo.SelectedIndex >= 0) SetValueFromInner(Field(rows[Combo.SelectedIndex], Properties.ValueMember));
            };
        }

        ComboBox Combo => (ComboBox)Inner;
        protected override Control CreateInner() => new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        protected override bool ShowsButton => false;
        protected override RepositoryItem CreateProperties() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        static object Field(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            PropertyDescriptor p = TypeDescriptor.GetProperties(row)[member];
            return p != null ? p.GetValue(row) : row;
        }

        protected override string FormatValue(object value)
        {
            object row = rows.FirstOrDefault(r => Equals(Field(r, Properties.ValueMember), value));
            return row != null ? Convert.ToString(Field(row, Properties.DisplayMember)) : Properties.NullText;
        }

        protected override void UpdateInner()
        {
            rows.Clear();
            object source = Properties.DataSource is IListSource ls ? ls.GetList() : Properties.DataSource;
            if (source is IEnumerable e) rows.AddRange(e.Cast<object>());
            Combo.BeginUpdate();
            Combo.Items.Clear();
            foreach (object r in rows) Combo.Items.Add(Convert.ToString(Field(r, Properties.DisplayMember)));
            Combo.EndUpdate();
            Combo.MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
            Combo.Enabled = !Properties.ReadOnly;
            Combo.SelectedIndex = rows.FindIndex(r => Equals(Field(r, Properties.ValueMember), EditValue));
        }
    }

    /// <summary>A date text box with a calendar + time drop-down; EditValue is a DateTime or null.</summary>
    public partial class DateEdit : ButtonEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        protected override string ButtonGlyph => "▼";
        protected override bool CommitWhileTyping => false;

        public DateTime DateTime
        {
            get => EditValue is DateTime d ? d : DateTime.MinValue;
            set => EditValue = value;
        }

        protected override object ParseText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            string format = Properties.EditFormat.FormatString;
            if (format.Length > 1 && DateTime.TryParseExact(text.Trim(), format, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime d)) return d;
            return DateTime.TryParse(text.Trim(), out d) ? (object)d : EditValue;
        }

        protected override void OnButtonPressed()
        {
            base.OnButtonPressed();
            if (Properties.ReadOnly || !Enabled) return;
            DateTime start = EditValue is DateTime d ? d : DateTime.Now;
            var panel = new Panel { Size = new Size(230, 230) };
            var calendar = new MonthCalendar { Location = new Point(2, 2), MaxSelectionCount = 1, SelectionStart = start.Date };
            var time = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm:ss", ShowUpDown = true, Value = start, Width = 110 };
            var ok = new Button { Text = "确定", Width = 60 };
            panel.Controls.AddRange(new Control[] { calendar, time, ok });
            time.Location = new Point(4, calendar.Bottom + 6);
            ok.Location = new Point(time.Right + 8, time.Top);
            panel.Size = new Size(Math.Max(calendar.Width + 4, ok.Right + 4), ok.Bottom + 6);
            ok.Click += (s, e) =>
            {
                ClosePopup();
                EditValue = calendar.SelectionStart.Date + time.Value.TimeOfDay;
            };
            ShowPopup(panel);
        }
    }

    /// <summary>A numeric text box (decimal EditValue, Up/Down keys step by Increment, clamped to MinValue..MaxValue).</summary>
    public partial class SpinEdit : ButtonEdit
    {
        public SpinEdit()
        {
            ChangeEditValue(0m);
            Box.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down) return;
                SetValueFromInner(Clamp(Value + (e.KeyCode == Keys.Up ? Properties.Increment : -Properties.Increment)));
                RefreshDisplay();
                e.Handled = true;
            };
        }

        /// <summary>
        /// No spin buttons are shown, so Up and Down keys are the only way to step the value,
        /// unlike the DevExpress SpinEdit, which draws up/down buttons.
        /// </summary>
        protected override bool ShowsButton => false;
        protected override RepositoryItem CreateProperties() => new RepositoryItemSpinEdit();
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        public decimal Value
        {
            get => EditValue == null || EditValue == DBNull.Value ? 0m : Convert.ToDecimal(EditValue);
            set => EditValue = Clamp(value);
        }

        decimal Clamp(decimal v) =>
            Properties.MinValue == 0 && Properties.MaxValue == 0 ? v : Math.Min(Math.Max(v, Properties.MinValue), Properties.MaxValue);

        protected override object ParseText(string text) => ParseDecimal(text) is decimal d ? Clamp(d) : EditValue;
    }

    /// <summary>A numeric text box with a decimal Value.</summary>
    public partial class CalcEdit : ButtonEdit
    {
        public CalcEdit() { ChangeEditValue(0m); }
        /// <summary>
        /// No button and no drop-down calculator are shown, unlike the DevExpress CalcEdit; the
        /// value can only be typed.
        /// </summary>
        protected override bool ShowsButton => false;
        protected override RepositoryItem CreateProperties() => new RepositoryItemCalcEdit();
        public new RepositoryItemCalcEdit Properties => (RepositoryItemCalcEdit)base.Properties;
        public decimal Value
        {
            get => EditValue == null || EditValue == DBNull.Value ? 0m : Convert.ToDecimal(EditValue);
            set => EditValue = value;
        }
        protected override object ParseText(string text) => ParseDecimal(text);
    }

    /// <summary>Radio buttons for Properties.Items laid out in Properties.Columns columns; EditValue is the chosen item's Value.</summary>
    public partial class RadioGroup : BaseEdit
    {
        protected override Control CreateInner() => new Panel();
        protected override RepositoryItem CreateProperties() => new RepositoryItemRadioGroup();
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;
        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i].Value, EditValue)) return i; return -1; }
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void UpdateInner()
        {
            var items = Properties.Items;
            if (Inner.Controls.Count != items.Count)
            {
                Inner.Controls.Clear();
                for (int i = 0; i < items.Count; i++)
                {
                    var rb = new RadioButton { AutoSize = false, Tag = i };
                    rb.CheckedChanged += (s, e) => { if (!UpdatingInner && rb.Checked) SetValueFromInner(Properties.Items[(int)rb.Tag].Value); };
                    Inner.Controls.Add(rb);
                }
            }
            int columns = Properties.Columns > 0 ? Properties.Columns : Math.Max(1, items.Count);
            int w = Math.Max(20, Width / columns), index = SelectedIndex;
            for (int i = 0; i < items.Count; i++)
            {
                var rb = (RadioButton)Inner.Controls[i];
                rb.Text = items[i].ToString();
                rb.Enabled = items[i].Enabled && !Properties.ReadOnly;
                rb.SetBounds((i % columns) * w, (i / columns) * 22, w, 22);
                rb.Checked = i == index;
            }
        }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); RefreshDisplay(); }
    }

    /// <summary>Hosts a CheckBox; EditValue is ValueChecked / ValueUnchecked (true/false by default).</summary>
    public partial class CheckEdit : BaseEdit
    {
        public CheckEdit()
        {
            ChangeEditValue(false);
            Box.CheckedChanged += (s, e) =>
            {
                if (!UpdatingInner) SetValueFromInner(Box.Checked ? Properties.ValueChecked : Properties.ValueUnchecked);
            };
        }

        CheckBox Box => (CheckBox)Inner;
        protected override Control CreateInner() => new CheckBox();
        protected override RepositoryItem CreateProperties() => new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        public CheckState CheckState => Properties.GetCheckState(EditValue);
        public bool Checked
        {
            get => CheckState == CheckState.Checked;
            set => EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked;
        }
        public override string Text { get => Properties.Caption; set { Properties.Caption = value ?? ""; RefreshDisplay(); } }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void UpdateInner()
        {
            Box.Text = Properties.Caption;
            Box.CheckState = CheckState;
            Box.Enabled = !Properties.ReadOnly;
        }
    }

    /// <summary>Hosts a PictureBox; EditValue is an Image (or image bytes).</summary>
    public partial class PictureEdit : BaseEdit
    {
        PictureBox Box => (PictureBox)Inner;
        protected override Control CreateInner() => new PictureBox();
        protected override RepositoryItem CreateProperties() => new RepositoryItemPictureEdit();
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;

        public Image Image
        {
            get
            {
                if (EditValue is byte[] bytes && bytes.Length > 0)
                    using (var ms = new System.IO.MemoryStream(bytes)) return new Bitmap(Image.FromStream(ms));
                return EditValue as Image;
            }
            set => EditValue = value;
        }

        protected override void UpdateInner()
        {
            Box.Image = Image;
            Box.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Clip: Box.SizeMode = PictureBoxSizeMode.CenterImage; break;
                case PictureSizeMode.Zoom: case PictureSizeMode.Squeeze: Box.SizeMode = PictureBoxSizeMode.Zoom; break;
                default: Box.SizeMode = PictureBoxSizeMode.StretchImage; break;
            }
        }
    }

    /// <summary>
    /// Hosts a CheckedListBox; rows come from DataSource (text = DisplayMember, value = ValueMember)
    /// or, unbound, from Items. ItemCheck is raised after a row's check state changes.
    /// </summary>
    public partial class BaseCheckedListBoxControl : BaseControl
    {
        readonly CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
        readonly List<object> rows = new List<object>();
        readonly List<CheckState> states = new List<CheckState>();
        object dataSource; string displayMember = "", valueMember = "";
        bool updating;

        public BaseCheckedListBoxControl()
        {
            Controls.Add(list);
            Items.Changed += (s, e) => { if (!updating) Rebuild(); };
            list.ItemCheck += (s, e) => { if (!updating) StoreState(e.Index, e.NewValue); };
        }

        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public object DataSource { get => dataSource; set { dataSource = value; Rebuild(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; Rebuild(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; Rebuild(); } }
        public event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;

        bool Bound => dataSource != null;
        public int ItemCount => Bound ? rows.Count : Items.Count;

        static object Field(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            PropertyDescriptor p = TypeDescriptor.GetProperties(row)[member];
            return p != null ? p.GetValue(row) : row;
        }

        public object GetItem(int index) => Bound ? rows[index] : Items[index];
        public object GetItemValue(int index) => Bound ? Field(rows[index], valueMember) : Items[index].Value;
        public string GetItemText(int index) => Bound ? Convert.ToString(Field(rows[index], displayMember)) : Items[index].ToString();
        public CheckState GetItemCheckState(int index) => Bound ? states[index] : Items[index].CheckState;
        public bool GetItemChecked(int index) => GetItemCheckState(index) == CheckState.Checked;
        public void SetItemChecked(int index, bool value) => SetItemCheckState(index, value ? CheckState.Checked : CheckState.Unchecked);

        public void SetItemCheckState(int index, CheckState state)
        {
            if (index < 0 || index >= ItemCount || GetItemCheckState(index) == state) return;
            updating = true;
            try { list.SetItemCheckState(index, state); } finally { updating = false; }
            StoreState(index, state);
        }

        void StoreState(int index, CheckState state)
        {
            updating = true;
            try { if (Bound) states[index] = state; else Items[index].CheckState = state; } finally { updating = false; }
            ItemCheck?.Invoke(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(index, state));
        }

        /// <summary>The checked rows (data rows when bound, CheckedListBoxItems when not).</summary>
        public CheckedItemCollection CheckedItems
        {
            get
            {
                var c = new CheckedItemCollection();
                for (int i = 0; i < ItemCount; i++) if (GetItemCheckState(i) == CheckState.Checked) c.Add(GetItem(i));
                return c;
            }
        }

        void Rebuild()
        {
            rows.Clear();
            if (Bound)
            {
                object source = dataSource is IListSource ls ? ls.GetList() : dataSource;
                if (source is IEnumerable e) rows.AddRange(e.Cast<object>());
                while (states.Count < rows.Count) states.Add(CheckState.Unchecked);
                if (states.Count > rows.Count) states.RemoveRange(rows.Count, states.Count - rows.Count);
            }
            updating = true;
            try
            {
                list.BeginUpdate();
                list.Items.Clear();
                for (int i = 0; i < ItemCount; i++) list.Items.Add(GetItemText(i), GetItemCheckState(i));
                list.EndUpdate();
            }
            finally { updating = false; }
        }

        public partial class CheckedItemCollection : List<object> { }
    }

    public partial class CheckedListBoxControl : BaseCheckedListBoxControl { }
}
