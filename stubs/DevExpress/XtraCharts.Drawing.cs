// Stand-in for DevExpress XtraCharts, drawing part: ChartControl paints its titles (stacked at the
// top or bottom), a legend on the right, the primary Y axis on the left and secondary Y axes on the
// right (each with its own automatic or fixed range), argument labels along X (one slot per
// distinct argument, in order of appearance), and per series a polyline, spline, filled area or
// side-by-side bars in a distinct colour.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public partial class ChartControl
    {
        static readonly Color[] Palette =
        {
            Color.FromArgb(79, 129, 189), Color.FromArgb(192, 80, 77), Color.FromArgb(155, 187, 89),
            Color.FromArgb(128, 100, 162), Color.FromArgb(75, 172, 198), Color.FromArgb(247, 150, 70),
            Color.FromArgb(44, 77, 117), Color.FromArgb(119, 44, 42), Color.FromArgb(95, 117, 48),
            Color.FromArgb(182, 87, 8), Color.FromArgb(200, 60, 160), Color.FromArgb(90, 90, 90),
        };
        static readonly Color TextGray = Color.FromArgb(60, 60, 60), AxisGray = Color.FromArgb(150, 150, 150);

        class Drawn
        {
            public Series Series;
            public List<SeriesPoint> Points;
            public Color Color;
            public ValueScale ValueScale;
            public bool IsBar => !(Series.View is PointSeriesView);
        }

        /// <summary>A value axis: its range, tick step and where it is drawn.</summary>
        class ValueScale
        {
            public Axis Axis;
            public double Min, Max, Step;
            public int Decimals, Width;
            public bool IncludeZero;
            public readonly List<double> Values = new List<double>();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            try { Draw(e.Graphics); }
            catch (Exception ex)
            {
                // Data changed while drawing, or data that cannot be drawn: say so in the chart.
                e.Graphics.DrawString(ex.Message, Font, Brushes.Red, 4, 4);
            }
        }

        void Draw(Graphics g)
        {
            g.Clear(BackColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            var area = Rectangle.Inflate(ClientRectangle, -6, -6);
            area = DrawTitles(g, area);

            // A diagram that is not an XYDiagram is replaced by a default one here, so every
            // series is drawn on X/Y axes; DevExpress draws pie and other diagram kinds in their
            // own layout.
            var diagram = Diagram as XYDiagram ?? new XYDiagram();
            var shown = new List<Drawn>();
            var scales = new List<ValueScale>();
            var primary = new ValueScale { Axis = diagram.AxisY };
            scales.Add(primary);
            foreach (var axis in diagram.SecondaryAxesY) scales.Add(new ValueScale { Axis = axis });
            int colorIndex = 0;
            foreach (var s in Series)
            {
                var color = s.View.Color.IsEmpty ? Palette[colorIndex % Palette.Length] : s.View.Color;
                colorIndex++;
                if (!s.Visible) continue;
                var axis = (s.View as XYDiagramSeriesViewBase)?.AxisY;
                var scale = axis == null || axis == diagram.AxisY ? primary : scales.Find(x => x.Axis == axis);
                if (scale == null) scales.Add(scale = new ValueScale { Axis = axis });
                var d = new Drawn { Series = s, Points = s.CurrentPoints(), Color = color, ValueScale = scale };
                scale.Values.AddRange(d.Points.Where(p => p.Values.Length > 0).Select(p => p.Values[0]));
                scale.IncludeZero |= d.IsBar || s.View is AreaSeriesView;
                shown.Add(d);
            }
            if (shown.Count == 0) return;

            area = DrawLegend(g, area, shown);

            var args = new List<string>();
            var argIndex = new Dictionary<string, int>();
            foreach (var d in shown)
                foreach (var p in d.Points)
                    if (!argIndex.ContainsKey(p.Argument)) { argIndex[p.Argument] = args.Count; args.Add(p.Argument); }

            var labelFont = diagram.AxisY.Label.Font;
            scales.RemoveAll(sc => sc != primary && sc.Values.Count == 0 && !shown.Any(d => d.ValueScale == sc));
            foreach (var sc in scales) Fit(g, sc, labelFont);
            int left = primary.Width, right = 10 + scales.Skip(1).Sum(sc => sc.Width);
            var xAxis = diagram.AxisX;
            int labelHeight = (int)Math.Ceiling(xAxis.Label.Font.GetHeight(g)) + 6;
            int bottom = labelHeight + (TitleShown(xAxis) ? (int)Math.Ceiling(xAxis.Title.Font.GetHeight(g)) + 4 : 0);
            var plot = Rectangle.FromLTRB(area.Left + left, area.Top + 6, area.Right - right, area.Bottom - bottom);
            if (plot.Width < 10 || plot.Height < 10) return;

            // Grid lines and axes.
            using (var gridPen = new Pen(Color.FromArgb(225, 225, 225)))
                if (diagram.AxisY.GridLines.Visible)
                    for (double v = primary.Min; v <= primary.Max + primary.Step / 2; v += primary.Step)
                        g.DrawLine(gridPen, plot.Left, Y(v, primary, plot), plot.Right, Y(v, primary, plot));
            int axisX = plot.Right;
            foreach (var sc in scales)
            {
                bool isPrimary = sc == primary;
                int x = isPrimary ? plot.Left : axisX;
                DrawValueAxis(g, sc, plot, x, isPrimary);
                if (!isPrimary) axisX += sc.Width;
            }
            using (var pen = new Pen(Or(xAxis.Color, AxisGray)))
                g.DrawLine(pen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);

            // Argument labels: every step-th one, so that they do not overlap.
            float slot = plot.Width / (float)Math.Max(1, args.Count);
            if (xAxis.Label.Visible && args.Count > 0)
            {
                float widest = args.Max(a => g.MeasureString(a, xAxis.Label.Font).Width);
                int step = Math.Max(1, (int)Math.Ceiling((widest + 8) / slot));
                using (var brush = new SolidBrush(Or(xAxis.Label.TextColor, TextGray)))
                using (var sf = new StringFormat { Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
                    for (int i = 0; i < args.Count; i += step)
                    {
                        float cx = plot.Left + slot * (i + 0.5f), w = Math.Max(slot * step, widest + 8);
                        g.DrawString(args[i], xAxis.Label.Font, brush, new RectangleF(cx - w / 2, plot.Bottom + 3, w, labelHeight), sf);
                    }
            }
            if (TitleShown(xAxis))
                using (var brush = new SolidBrush(Or(xAxis.Title.TextColor, TextGray)))
                using (var sf = new StringFormat { Alignment = StringAlignment.Center })
                    g.DrawString(xAxis.Title.Text, xAxis.Title.Font, brush, new RectangleF(plot.Left, plot.Bottom + labelHeight, plot.Width, area.Bottom - plot.Bottom - labelHeight), sf);

            // Series.
            g.SetClip(Rectangle.Inflate(plot, 4, 4));
            var bars = shown.Where(d => d.IsBar).ToList();
            foreach (var d in shown)
            {
                // Every argument gets an evenly spaced slot in order of first appearance;
                // DevExpress places numeric and date-time arguments by value on a continuous
                // scale.
                var pts = d.Points.Where(p => p.Values.Length > 0).OrderBy(p => argIndex[p.Argument])
                    .Select(p => new PointF(plot.Left + slot * (argIndex[p.Argument] + 0.5f), Y(p.Values[0], d.ValueScale, plot))).ToArray();
                float baseY = Y(Math.Min(Math.Max(0, d.ValueScale.Min), d.ValueScale.Max), d.ValueScale, plot);
                if (d.IsBar) DrawBars(g, d, pts, baseY, slot, bars.IndexOf(d), bars.Count);
                else DrawLine(g, d, pts, baseY);
            }
            g.ResetClip();
        }

        Rectangle DrawTitles(Graphics g, Rectangle area)
        {
            int top = area.Top, bottom = area.Bottom;
            foreach (var t in Titles)
            {
                if (!t.Visible || string.IsNullOrEmpty(t.Text)) continue;
                int h = (int)Math.Ceiling(g.MeasureString(t.Text, t.Font, area.Width).Height);
                bool atBottom = t.Dock == ChartTitleDockStyle.Bottom;
                var r = new RectangleF(area.Left, atBottom ? bottom - h : top, area.Width, h);
                using (var sf = new StringFormat { Alignment = t.Alignment })
                using (var brush = new SolidBrush(Or(t.TextColor, TextGray)))
                    g.DrawString(t.Text, t.Font, brush, r, sf);
                if (atBottom) bottom -= h + 2; else top += h + 2;
            }
            return Rectangle.FromLTRB(area.Left, top, area.Right, Math.Max(top, bottom));
        }

        Rectangle DrawLegend(Graphics g, Rectangle area, List<Drawn> shown)
        {
            var items = shown.Where(d => d.Series.ShowInLegend).ToList();
            if (!Legend.Visible || items.Count == 0) return area;
            var texts = items.Select(d => string.IsNullOrEmpty(d.Series.LegendText) ? d.Series.Name : d.Series.LegendText).ToList();
            int rowH = (int)Math.Ceiling(Font.GetHeight(g)) + 4;
            int w = (int)Math.Ceiling(texts.Max(t => g.MeasureString(t, Font).Width)) + 26;
            var box = new Rectangle(area.Right - w, area.Top, w, rowH * items.Count + 6);
            using (var pen = new Pen(Color.FromArgb(200, 200, 200))) g.DrawRectangle(pen, box);
            using (var textBrush = new SolidBrush(TextGray))
                for (int i = 0; i < items.Count; i++)
                {
                    int y = box.Top + 3 + i * rowH;
                    using (var b = new SolidBrush(items[i].Color)) g.FillRectangle(b, box.Left + 5, y + rowH / 2 - 5, 10, 10);
                    g.DrawString(texts[i], Font, textBrush, box.Left + 20, y + 1);
                }
            return Rectangle.FromLTRB(area.Left, area.Top, box.Left - 8, area.Bottom);
        }

        /// <summary>Chooses a range with round ticks (about five) and the room its labels need.</summary>
        static void Fit(Graphics g, ValueScale sc, Font font)
        {
            double min = sc.Values.Count > 0 ? sc.Values.Min() : 0, max = sc.Values.Count > 0 ? sc.Values.Max() : 1;
            if (sc.IncludeZero) { min = Math.Min(min, 0); max = Math.Max(max, 0); }
            min = sc.Axis.FixedMin ?? min;
            max = sc.Axis.FixedMax ?? max;
            if (max <= min) { max = min + (min == 0 ? 1 : Math.Abs(min) * 0.1); }
            double rough = (max - min) / 5, mag = Math.Pow(10, Math.Floor(Math.Log10(rough))), norm = rough / mag;
            sc.Step = (norm < 1.5 ? 1 : norm < 3 ? 2 : norm < 7 ? 5 : 10) * mag;
            sc.Min = sc.Axis.FixedMin ?? Math.Floor(min / sc.Step) * sc.Step;
            sc.Max = sc.Axis.FixedMax ?? Math.Ceiling(max / sc.Step) * sc.Step;
            sc.Decimals = Math.Max(0, Math.Min(10, -(int)Math.Floor(Math.Log10(sc.Step))));
            float widest = 0;
            for (double v = sc.Min; v <= sc.Max + sc.Step / 2; v += sc.Step)
                widest = Math.Max(widest, g.MeasureString(Format(sc, v), font).Width);
            sc.Width = (int)Math.Ceiling(widest) + 10 + (TitleShown(sc.Axis) ? (int)Math.Ceiling(sc.Axis.Title.Font.GetHeight(g)) + 4 : 0);
        }

        static string Format(ValueScale sc, double v)
        {
            string pattern = sc.Axis.Label.TextPattern ?? "";
            int start = pattern.IndexOf("{V:", StringComparison.Ordinal), end = start < 0 ? -1 : pattern.IndexOf('}', start);
            if (end > start) return pattern.Substring(0, start) + v.ToString(pattern.Substring(start + 3, end - start - 3)) + pattern.Substring(end + 1);
            return v.ToString("F" + sc.Decimals);
        }

        static bool TitleShown(Axis axis) => axis.Title.Visible && !string.IsNullOrEmpty(axis.Title.Text);

        static float Y(double v, ValueScale sc, Rectangle plot) => (float)(plot.Bottom - (v - sc.Min) / (sc.Max - sc.Min) * plot.Height);

        static Color Or(Color c, Color fallback) => c.IsEmpty ? fallback : c;

        /// <summary>Draws a Y axis line with its tick labels and title, on the left of x for the
        /// primary axis and on the right of x for a secondary one.</summary>
        static void DrawValueAxis(Graphics g, ValueScale sc, Rectangle plot, int x, bool leftSide)
        {
            var axis = sc.Axis;
            if (!axis.Visible) return;
            var font = axis.Label.Font;
            using (var pen = new Pen(Or(axis.Color, AxisGray)))
            using (var brush = new SolidBrush(Or(axis.Label.TextColor, leftSide ? TextGray : Or(axis.Color, TextGray))))
            using (var sf = new StringFormat { Alignment = leftSide ? StringAlignment.Far : StringAlignment.Near, LineAlignment = StringAlignment.Center })
            {
                g.DrawLine(pen, x, plot.Top, x, plot.Bottom);
                float h = font.GetHeight(g);
                for (double v = sc.Min; v <= sc.Max + sc.Step / 2; v += sc.Step)
                {
                    float y = Y(v, sc, plot);
                    g.DrawLine(pen, leftSide ? x - 3 : x, y, leftSide ? x : x + 3, y);
                    if (axis.Label.Visible)
                        g.DrawString(Format(sc, v), font, brush, leftSide ? new RectangleF(x - 200, y - h, 196, 2 * h) : new RectangleF(x + 5, y - h, 200, 2 * h), sf);
                }
            }
            if (!TitleShown(axis)) return;
            var state = g.Save();
            float tx = leftSide ? x - sc.Width + 2 : x + sc.Width - 2 - axis.Title.Font.GetHeight(g);
            g.TranslateTransform(tx, plot.Top + plot.Height / 2f);
            g.RotateTransform(-90);
            using (var brush = new SolidBrush(Or(axis.Title.TextColor, Or(axis.Color, TextGray))))
            using (var sf = new StringFormat { Alignment = StringAlignment.Center })
                g.DrawString(axis.Title.Text, axis.Title.Font, brush, new RectangleF(-plot.Height / 2f, 0, plot.Height, axis.Title.Font.GetHeight(g) + 2), sf);
            g.Restore(state);
        }

        static void DrawBars(Graphics g, Drawn d, PointF[] pts, float baseY, float slot, int index, int count)
        {
            float group = slot * 0.8f, width = Math.Max(1, group / count);
            using (var brush = new SolidBrush(d.Color))
                foreach (var p in pts)
                {
                    float left = p.X - group / 2 + index * width;
                    g.FillRectangle(brush, left, Math.Min(p.Y, baseY), Math.Max(1, width - 1), Math.Max(1, Math.Abs(baseY - p.Y)));
                }
        }

        static void DrawLine(Graphics g, Drawn d, PointF[] pts, float baseY)
        {
            var view = d.Series.View;
            using (var pen = new Pen(d.Color, 2))
            using (var brush = new SolidBrush(d.Color))
            {
                if (pts.Length >= 2 && view is AreaSeriesView)
                {
                    using (var path = new GraphicsPath())
                    using (var fill = new SolidBrush(Color.FromArgb(110, d.Color)))
                    {
                        if (view is SplineAreaSeriesView) path.AddCurve(pts, 0.5f); else path.AddLines(pts);
                        path.AddLine(pts[pts.Length - 1], new PointF(pts[pts.Length - 1].X, baseY));
                        path.AddLine(new PointF(pts[pts.Length - 1].X, baseY), new PointF(pts[0].X, baseY));
                        path.CloseFigure();
                        g.FillPath(fill, path);
                        if (view is SplineAreaSeriesView) g.DrawCurve(pen, pts, 0.5f); else g.DrawLines(pen, pts);
                    }
                }
                else if (pts.Length >= 2 && view is SplineSeriesView) g.DrawCurve(pen, pts, 0.5f);
                else if (pts.Length >= 2 && view is StepLineSeriesView)
                {
                    var steps = new List<PointF> { pts[0] };
                    for (int i = 1; i < pts.Length; i++) { steps.Add(new PointF(pts[i].X, pts[i - 1].Y)); steps.Add(pts[i]); }
                    g.DrawLines(pen, steps.ToArray());
                }
                else if (pts.Length >= 2 && view is LineSeriesView) g.DrawLines(pen, pts);
                if (pts.Length < 2 || (pts.Length <= 60 && !(view is AreaSeriesView)) || view.GetType() == typeof(PointSeriesView))
                    foreach (var p in pts) g.FillEllipse(brush, p.X - 3, p.Y - 3, 6, 6);
            }
        }
    }
}
