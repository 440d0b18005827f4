// Stand-in for DevExpress XtraCharts (not served by any registry here): a chart control that keeps
// its series (points added by code, or read from DataSource by ArgumentDataMember and
// ValueDataMembers), titles, legend and XY diagram with primary and secondary axes. The drawing
// of line, spline, area, spline-area and bar series is in XtraCharts.Drawing.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum ViewType { Bar, Line, Spline, SplineArea, Area, Point, Pie, StackedBar, StepLine }
    public enum ChartTitleDockStyle { Top, Bottom, Left, Right }
    public enum LegendAlignmentHorizontal { LeftOutside, Left, Center, Right, RightOutside }
    public enum LegendAlignmentVertical { TopOutside, Top, Center, Bottom, BottomOutside }
    public enum AxisAlignment { Near, Far, Zero }

    /// <summary>Base of the chart's parts that designer code may wrap in BeginInit/EndInit.</summary>
    public abstract class ChartElement : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class ChartControl : Control, ISupportInitialize
    {
        /// <summary>
        /// The chart here always has an XYDiagram, even with no series; in XtraCharts the diagram
        /// is chosen by the series views and is null while there are none.
        /// </summary>
        Diagram diagram = new XYDiagram();

        public ChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            Series = new SeriesCollection(this);
            Titles = new ChartTitleCollection(this);
        }

        public SeriesCollection Series { get; }
        public ChartTitleCollection Titles { get; }
        public Legend Legend { get; } = new Legend();
        /// <summary>Template for series made from the chart's own data source; kept, never drawn.</summary>
        public Series SeriesTemplate { get; } = new Series();
        /// <summary>
        /// CacheToMemory and RuntimeHitTesting are only stored in this stub. XtraCharts uses them
        /// to cache the drawn chart image and to allow hit testing.
        /// </summary>
        public bool CacheToMemory { get; set; }
        public bool RuntimeHitTesting { get; set; }
        public bool RefreshDataOnRepaint { get; set; } = true;

        /// <summary>The XY diagram the series are drawn on (this stand-in always has one).</summary>
        public Diagram Diagram { get => diagram; set { diagram = value ?? new XYDiagram(); Changed(); } }

        [Browsable(false)]
        public Series[] SeriesSerializable { get => Series.ToArray(); set { Series.Clear(); if (value != null) Series.AddRange(value); } }

        /// <summary>
        /// BeginInit and EndInit do nothing here, so each change made between them asks for a
        /// repaint at once. XtraCharts holds back updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        public void RefreshData() => Changed();

        /// <summary>Repaints after a change, from any thread.</summary>
        internal void Changed()
        {
            if (IsHandleCreated && InvokeRequired) BeginInvoke(new MethodInvoker(Invalidate));
            else Invalidate();
        }
    }

    public class Legend
    {
        public string Name { get; set; } = "Default Legend";
        public bool Visible { get; set; } = true;
        public DefaultBoolean Visibility { get => Visible ? DefaultBoolean.True : DefaultBoolean.False; set => Visible = value != DefaultBoolean.False; }
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; } = LegendAlignmentHorizontal.RightOutside;
        public LegendAlignmentVertical AlignmentVertical { get; set; } = LegendAlignmentVertical.Top;
    }

    public partial class ChartTitle : ChartElement
    {
        string text = "";
        internal ChartControl owner;

        public string Text { get => text; set { text = value ?? ""; owner?.Changed(); } }
        public Font Font { get; set; } = new Font("Tahoma", 18F);
        public Color TextColor { get; set; } = Color.Empty;
        public StringAlignment Alignment { get; set; } = StringAlignment.Center;
        public ChartTitleDockStyle Dock { get; set; } = ChartTitleDockStyle.Top;
        public bool Visible { get; set; } = true;
    }

    /// <summary>A list that tells its chart to repaint when it changes.</summary>
    public abstract class ChartList<T> : IEnumerable<T>
    {
        protected readonly List<T> items = new List<T>();
        public int Count => items.Count;
        public T this[int index] => items[index];
        public int Add(T item) { items.Add(item); Attach(item); OnChanged(); return items.Count - 1; }
        public void AddRange(T[] range) { foreach (var i in range) { items.Add(i); Attach(i); } OnChanged(); }
        public void Insert(int index, T item) { items.Insert(index, item); Attach(item); OnChanged(); }
        public void Remove(T item) { items.Remove(item); OnChanged(); }
        public void RemoveAt(int index) { items.RemoveAt(index); OnChanged(); }
        public void Clear() { items.Clear(); OnChanged(); }
        public bool Contains(T item) => items.Contains(item);
        public int IndexOf(T item) => items.IndexOf(item);
        public T[] ToArray() => items.ToArray();
        protected virtual void Attach(T item) { }
        protected abstract void OnChanged();
        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ChartTitleCollection : ChartList<ChartTitle>
    {
        readonly ChartControl chart;
        internal ChartTitleCollection(ChartControl chart) { this.chart = chart; }
        protected override void Attach(ChartTitle item) => item.owner = chart;
        protected override void OnChanged() => chart.Changed();
    }

    public class SeriesCollection : ChartList<Series>
    {
        readonly ChartControl chart;
        internal SeriesCollection(ChartControl chart) { this.chart = chart; }
        /// <summary>The first series of that name, or null.</summary>
        public Series this[string name] => items.Find(s => s.Name == name);
        protected override void Attach(Series item) => item.owner = chart;
        protected override void OnChanged() => chart.Changed();
    }

    public partial class SeriesPoint
    {
        public SeriesPoint() : this(null) { }
        public SeriesPoint(object argument, params double[] values)
        {
            Argument = Convert.ToString(argument) ?? "";
            Values = values ?? new double[0];
        }
        public string Argument { get; set; }
        public double[] Values { get; set; }
        public object Tag { get; set; }
        public bool IsEmpty => Values.Length == 0;
    }

    public class SeriesPointCollection : ChartList<SeriesPoint>
    {
        readonly Series series;
        internal SeriesPointCollection(Series series) { this.series = series; }
        protected override void OnChanged() => series.owner?.Changed();
        internal void Refill(IEnumerable<SeriesPoint> points) { items.Clear(); items.AddRange(points); }
    }

    /// <summary>Names of the data fields that hold point values; one slot to start with, as for
    /// single-value views, so [0] can be set at once and AddRange fills empty slots first.</summary>
    public class ValueDataMemberCollection : IEnumerable<string>
    {
        readonly List<string> names = new List<string> { "" };
        internal Series series;
        public int Count => names.Count;
        public string this[int index]
        {
            get => names[index];
            set { while (names.Count <= index) names.Add(""); names[index] = value ?? ""; series?.owner?.Changed(); }
        }
        public void AddRange(params string[] members)
        {
            foreach (var m in members)
            {
                int empty = names.IndexOf("");
                if (empty >= 0) names[empty] = m ?? ""; else names.Add(m ?? "");
            }
            series?.owner?.Changed();
        }
        public void Clear() { names.Clear(); names.Add(""); series?.owner?.Changed(); }
        public IEnumerator<string> GetEnumerator() => names.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class Series : ChartElement
    {
        internal ChartControl owner;
        object dataSource;
        string argumentDataMember = "";
        SeriesViewBase view;
        readonly SeriesPointCollection points;

        public Series() : this("", ViewType.Bar) { }
        public Series(string name, ViewType viewType)
        {
            Name = name ?? "";
            points = new SeriesPointCollection(this);
            ValueDataMembers = new ValueDataMemberCollection { series = this };
            view = SeriesViewBase.Create(viewType);
        }

        public string Name { get; set; }
        public string LegendText { get; set; } = "";
        public bool ShowInLegend { get; set; } = true;
        public bool Visible { get; set; } = true;
        public DefaultBoolean LabelsVisibility { get; set; } = DefaultBoolean.Default;
        public object Tag { get; set; }
        public ValueDataMemberCollection ValueDataMembers { get; }
        public object DataSource { get => dataSource; set { dataSource = value; owner?.Changed(); } }
        public string ArgumentDataMember { get => argumentDataMember; set { argumentDataMember = value ?? ""; owner?.Changed(); } }
        public SeriesViewBase View { get => view; set { view = value ?? SeriesViewBase.Create(ViewType.Bar); owner?.Changed(); } }

        /// <summary>The points: those added by code, or for a bound series those read from its
        /// DataSource now.</summary>
        public SeriesPointCollection Points
        {
            get { if (IsBound) points.Refill(ReadDataSource()); return points; }
        }

        public void ChangeView(ViewType viewType) => View = SeriesViewBase.Create(viewType);

        bool IsBound => dataSource != null && argumentDataMember != "" && ValueMember != "";

        string ValueMember
        {
            get { foreach (var m in ValueDataMembers) if (m != "") return m; return ""; }
        }

        /// <summary>One point per record of DataSource (DataTable, DataView, list); records whose
        /// value is empty or not a number are left out.</summary>
        List<SeriesPoint> ReadDataSource()
        {
            var result = new List<SeriesPoint>();
            var list = ListBindingHelper.GetList(dataSource) as IEnumerable;
            if (list == null) return result;
            string valueMember = ValueMember;
            foreach (var record in list)
            {
                var props = TypeDescriptor.GetProperties(record);
                PropertyDescriptor arg = props.Find(argumentDataMember, true), val = props.Find(valueMember, true);
                if (arg == null || val == null) continue;
                var v = val.GetValue(record);
                if (v == null || v is DBNull) continue;
                try { result.Add(new SeriesPoint(arg.GetValue(record), Convert.ToDouble(v))); }
                catch (FormatException) { }
                catch (InvalidCastException) { }
            }
            return result;
        }

        /// <summary>The points to draw, without touching the Points collection of a bound series.</summary>
        internal List<SeriesPoint> CurrentPoints() => IsBound ? ReadDataSource() : new List<SeriesPoint>(points);
    }

    // Series views: the kind of drawing, its colour and (for XY views) the axes it uses.
    public abstract class SeriesViewBase : ChartElement
    {
        public Color Color { get; set; } = Color.Empty;

        internal static SeriesViewBase Create(ViewType type)
        {
            switch (type)
            {
                case ViewType.Line: return new LineSeriesView();
                case ViewType.StepLine: return new StepLineSeriesView();
                case ViewType.Spline: return new SplineSeriesView();
                case ViewType.Area: return new AreaSeriesView();
                case ViewType.SplineArea: return new SplineAreaSeriesView();
                case ViewType.Point: return new PointSeriesView();
                case ViewType.StackedBar: return new StackedBarSeriesView();
                case ViewType.Pie: return new PieSeriesView();
                default: return new SideBySideBarSeriesView();
            }
        }
    }

    public abstract class XYDiagramSeriesViewBase : SeriesViewBase
    {
        /// <summary>The X axis used; null means the diagram's primary one.</summary>
        public AxisXBase AxisX { get; set; }
        /// <summary>The Y axis used; null means the diagram's primary one, else a SecondaryAxisY.</summary>
        public AxisYBase AxisY { get; set; }
    }

    public class PointSeriesView : XYDiagramSeriesViewBase { }
    public class LineSeriesView : PointSeriesView { }
    public class StepLineSeriesView : LineSeriesView { }
    public class SplineSeriesView : LineSeriesView { }
    public class AreaSeriesView : PointSeriesView { }
    public class SplineAreaSeriesView : AreaSeriesView { }
    public abstract class BarSeriesView : XYDiagramSeriesViewBase
    {
        public double BarWidth { get; set; } = 0.6;
    }
    public class SideBySideBarSeriesView : BarSeriesView { }
    public class StackedBarSeriesView : BarSeriesView { }
    /// <summary>Pie is not an XY view; this stand-in draws it as bars.</summary>
    public class PieSeriesView : SeriesViewBase { }

    public abstract class Diagram : ChartElement { }

    public partial class XYDiagram : Diagram
    {
        public AxisX AxisX { get; } = new AxisX();
        public AxisY AxisY { get; } = new AxisY();
        public SecondaryAxisYCollection SecondaryAxesY { get; } = new SecondaryAxisYCollection();
        public bool Rotated { get; set; }
    }

    public class SecondaryAxisYCollection : ChartList<SecondaryAxisY>
    {
        /// <summary>
        /// Adding or removing a secondary axis does not repaint the chart in this stub, unlike
        /// XtraCharts, where the chart updates.
        /// </summary>
        protected override void OnChanged() { }
    }

    public class AxisTitle
    {
        public string Text { get; set; } = "";
        public bool Visible { get; set; }
        public DefaultBoolean Visibility { get => Visible ? DefaultBoolean.True : DefaultBoolean.False; set => Visible = value == DefaultBoolean.True; }
        public Font Font { get; set; } = new Font("Tahoma", 10F);
        public Color TextColor { get; set; } = Color.Empty;
        public StringAlignment Alignment { get; set; } = StringAlignment.Center;
    }

    public class AxisLabel
    {
        public bool Visible { get; set; } = true;
        public Font Font { get; set; } = new Font("Tahoma", 8F);
        public Color TextColor { get; set; } = Color.Empty;
        public int Angle { get; set; }
        /// <summary>A pattern such as "{V:F1}"; only its "{V:format}" part is used.</summary>
        public string TextPattern { get; set; } = "";
    }

    /// <summary>An axis range: automatic until MinValue/MaxValue are set.</summary>
    public class Range
    {
        object min, max;
        public bool Auto { get; set; } = true;
        public bool AutoSideMargins { get; set; } = true;
        public double SideMarginsValue { get; set; }
        public object MinValue { get => min; set { min = value; Auto = false; } }
        public object MaxValue { get => max; set { max = value; Auto = false; } }
        public void SetMinMaxValues(object minValue, object maxValue) { MinValue = minValue; MaxValue = maxValue; }
        internal double? Min => Auto ? (double?)null : ToDouble(min);
        internal double? Max => Auto ? (double?)null : ToDouble(max);
        static double? ToDouble(object v) { try { return v == null ? (double?)null : Convert.ToDouble(v); } catch (Exception) { return null; } }
    }
    public class VisualRange : Range { }
    public class WholeRange : Range { }

    public class GridLines
    {
        public bool Visible { get; set; }
        public Color Color { get; set; } = Color.Empty;
    }

    public abstract class Axis : ChartElement
    {
        public string Name { get; set; } = "";
        public AxisTitle Title { get; } = new AxisTitle();
        public AxisLabel Label { get; } = new AxisLabel();
        public Range Range { get; } = new Range();
        public VisualRange VisualRange { get; } = new VisualRange();
        public WholeRange WholeRange { get; } = new WholeRange();
        public GridLines GridLines { get; } = new GridLines();
        public Color Color { get; set; } = Color.Empty;
        public bool Visible { get; set; } = true;
        public DefaultBoolean Visibility { get => Visible ? DefaultBoolean.True : DefaultBoolean.False; set => Visible = value != DefaultBoolean.False; }
        public AxisAlignment Alignment { get; set; } = AxisAlignment.Near;
        public string VisibleInPanesSerializable { get; set; } = "-1";

        /// <summary>The fixed minimum and maximum set on any of the ranges, if any.</summary>
        internal double? FixedMin => VisualRange.Min ?? WholeRange.Min ?? Range.Min;
        internal double? FixedMax => VisualRange.Max ?? WholeRange.Max ?? Range.Max;
    }
    public abstract class AxisXBase : Axis { }
    public abstract class AxisYBase : Axis { }
    public class AxisX : AxisXBase { }
    public class AxisY : AxisYBase
    {
        public AxisY() { GridLines.Visible = true; }
    }
    public class SecondaryAxisY : AxisYBase
    {
        public SecondaryAxisY() { Alignment = AxisAlignment.Far; }
        public SecondaryAxisY(string name) : this() { Name = name ?? ""; }
    }
}

namespace DevExpress.XtraCharts.Native { internal class Placeholder { } }
