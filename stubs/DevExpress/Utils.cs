// Stand-in for DevExpress Utils, LookAndFeel, Skins, Data, XtraBars.Alerter, XtraSplashScreen,
// XtraPrinting and XtraPivotGrid (not served by any registry here): appearance/format holders that
// the stand-in controls apply, plain wait windows (WaitDialogForm, SplashScreenManager + WaitForm),
// a self-closing alert window, tooltips on a WinForms ToolTip; skin calls change nothing.
using System;
using System.Collections.Generic;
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

    /// <summary>Look of a control part; owners listen to Changed and apply what is set.</summary>
    public partial class AppearanceObject
    {
        Font font; Color foreColor, backColor, backColor2, borderColor;
        public event EventHandler Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Font Font { get => font; set { font = value; Options.UseFont = value != null; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor2 { get => backColor2; set { backColor2 = value; OnChanged(); } }
        public Color BorderColor { get => borderColor; set { borderColor = value; Options.UseBorderColor = !value.IsEmpty; OnChanged(); } }
        void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>Puts the set font and colours on a WinForms control.</summary>
        internal void ApplyTo(Control c)
        {
            if (Options.UseFont && font != null) c.Font = font;
            if (Options.UseForeColor && !foreColor.IsEmpty) c.ForeColor = foreColor;
            if (Options.UseBackColor && !backColor.IsEmpty) c.BackColor = backColor;
        }
    }

    public partial class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public partial class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>Display/edit format: a .NET format string ("yyyy-MM-dd", "n2") or a composite one ("{0:n2}").</summary>
    public partial class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }

        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return Convert.ToString(value);
            if (FormatString.Contains("{0")) return string.Format(FormatString, value);
            return value is IFormattable f ? f.ToString(FormatString, null) : Convert.ToString(value);
        }
    }

    /// <summary>Tooltips shown through a WinForms ToolTip.</summary>
    public partial class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        public void SetToolTip(Control control, string toolTip, string title = null)
        {
            if (control == null) return;
            tip.SetToolTip(control, string.IsNullOrEmpty(title) ? toolTip : title + Environment.NewLine + toolTip);
            foreach (Control child in control.Controls) SetToolTip(child, toolTip, title);
        }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }

    public partial class Images : List<Image>
    {
        public List<string> Keys { get; } = new List<string>();
        public void Add(Image image, string key) { Add(image); Keys.Add(key); }
    }

    public partial class ImageCollection : Component
    {
        public Images Images { get; } = new Images();
    }

    /// <summary>A small plain window with a title and a caption, shown at once (not modal).</summary>
    public partial class WaitDialogForm : Form
    {
        readonly Label lblTitle = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
        readonly Label lblCaption = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };

        public WaitDialogForm() : this("Loading...", "") { }

        public WaitDialogForm(string caption, string title)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false; TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(260, 70);
            Padding = new Padding(12, 6, 12, 6);
            Controls.Add(lblCaption); Controls.Add(lblTitle);
            lblTitle.Text = title; lblCaption.Text = caption;
            Show();
            Refresh();
        }

        public string Caption => lblCaption.Text;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }

        public void SetCaption(string caption)
        {
            if (IsDisposed) return;
            if (InvokeRequired) { BeginInvoke(new Action<string>(SetCaption), caption); return; }
            lblCaption.Text = caption;
            Refresh();
        }

        public new void Close()
        {
            if (IsDisposed) return;
            if (InvokeRequired) BeginInvoke(new Action(base.Close)); else base.Close();
        }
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
namespace DevExpress.Utils.Extensions { internal class Placeholder { } }

namespace DevExpress.LookAndFeel
{
    public enum SkinStyle { VisualStudio2013Blue }
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    /// <summary>Skin settings are kept, nothing is drawn differently.</summary>
    public partial class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public string SkinName { get; set; } = "";
        /// <summary>
        /// Only the name is kept here; in DevExpress, setting a skin repaints skinned controls in
        /// that skin.
        /// </summary>
        public void SetSkinStyle(SkinStyle style) => SkinName = style.ToString();
        public void SetSkinStyle(string skinName) => SkinName = skinName;
    }
}

namespace DevExpress.Skins
{
    public static partial class SkinManager
    {
        /// <summary>
        /// Empty in this stub; in DevExpress it turns on skinned title bars and borders for forms.
        /// </summary>
        public static void EnableFormSkins() { }
    }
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
    public partial class XlsExportOptions
    {
        public string SheetName { get; set; } = "Sheet";
    }
}
namespace DevExpress.XtraBars { internal class Placeholder { } }

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormShowingEffect { FadeIn, SlideHorizontal, SlideVertical, MoveHorizontal, MoveVertical }
    public enum AlertFormLocation { TopLeft, TopRight, BottomLeft, BottomRight }
    public enum AlertFormDisplaySpeed { Slow, Moderate, Fast }

    /// <summary>Show() opens a small plain window in a screen corner that closes itself after AutoFormDelay ms.</summary>
    public partial class AlertControl : Component
    {
        public int AutoFormDelay { get; set; } = 7000;
        public AlertFormShowingEffect FormShowingEffect { get; set; }
        public AlertFormDisplaySpeed FormDisplaySpeed { get; set; } = AlertFormDisplaySpeed.Moderate;
        public AlertFormLocation FormLocation { get; set; } = AlertFormLocation.BottomRight;

        /// <summary>
        /// FormShowingEffect and FormDisplaySpeed are ignored here; DevExpress animates the alert
        /// window with them.
        /// </summary>
        public void Show(Form owner, string caption, string text)
        {
            var f = new Form
            {
                Text = caption, FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false, TopMost = true,
                StartPosition = FormStartPosition.Manual, ClientSize = new Size(260, 90)
            };
            f.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, Padding = new Padding(8) });
            Rectangle area = (owner != null ? Screen.FromControl(owner) : Screen.PrimaryScreen).WorkingArea;
            bool right = FormLocation == AlertFormLocation.TopRight || FormLocation == AlertFormLocation.BottomRight;
            bool bottom = FormLocation == AlertFormLocation.BottomLeft || FormLocation == AlertFormLocation.BottomRight;
            f.Location = new Point(right ? area.Right - f.Width - 4 : area.Left + 4, bottom ? area.Bottom - f.Height - 4 : area.Top + 4);
            var timer = new Timer { Interval = Math.Max(1, AutoFormDelay) };
            timer.Tick += (s, e) => { timer.Dispose(); f.Close(); };
            f.FormClosed += (s, e) => timer.Dispose();
            f.Show();
            timer.Start();
        }
    }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>Shows an instance of the given WaitForm type (not modal) centred on the parent form.</summary>
    public partial class SplashScreenManager : Component
    {
        readonly Form parentForm;
        readonly Type formType;
        Form waitForm;

        /// <summary>
        /// useFadeIn and useFadeOut are ignored here, and the wait form runs on the caller's
        /// thread; DevExpress fades it when they are true and shows it on a thread of its own.
        /// </summary>
        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut)
        {
            this.parentForm = parentForm;
            formType = splashFormType;
        }

        public bool IsSplashFormVisible => waitForm != null && !waitForm.IsDisposed && waitForm.Visible;

        public void ShowWaitForm()
        {
            if (IsSplashFormVisible) return;
            waitForm = (Form)Activator.CreateInstance(formType);
            waitForm.ShowInTaskbar = false; waitForm.TopMost = true;
            if (parentForm != null && !parentForm.IsDisposed)
            {
                Rectangle r = parentForm.RectangleToScreen(parentForm.ClientRectangle);
                waitForm.StartPosition = FormStartPosition.Manual;
                waitForm.Location = new Point(r.Left + (r.Width - waitForm.Width) / 2, r.Top + (r.Height - waitForm.Height) / 2);
            }
            else waitForm.StartPosition = FormStartPosition.CenterScreen;
            waitForm.Show();
            waitForm.Refresh();
        }

        public void CloseWaitForm()
        {
            Form f = waitForm;
            waitForm = null;
            if (f == null || f.IsDisposed) return;
            if (f.InvokeRequired) f.BeginInvoke(new Action(f.Close)); else f.Close();
        }

        public void SetWaitFormCaption(string caption) => (waitForm as WaitForm)?.SetCaption(caption);
        public void SetWaitFormDescription(string description) => (waitForm as WaitForm)?.SetDescription(description);
    }

    /// <summary>Base of wait forms shown by SplashScreenManager: a small borderless window with a thin frame.</summary>
    public partial class WaitForm : Form
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }
        public virtual void SetCaption(string caption) { }
        public virtual void SetDescription(string description) { }
    }
}
