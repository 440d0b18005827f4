// Stand-in for DevExpress XtraCharts (not served by any registry here): a chart control that keeps
// its series, titles and axes and draws line, spline-area and bar series plainly.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public partial class ChartControl : Control { }
    public enum ViewType { Bar, Line, Spline, SplineArea, Area, Point, Pie, StackedBar, StepLine }
    public partial class Series { }
    public partial class SeriesPoint { }
    public partial class ChartTitle { }
    public partial class XYDiagram { }
}

namespace DevExpress.XtraCharts.Native { internal class Placeholder { } }
