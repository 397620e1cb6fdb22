/*
 * Draws a chart of GraphValue points inside a Windows Forms control and highlights the entry
 * nearest the pointer. Draw stores the array and invalidates the control. OnPaint then rebuilds
 * everything: it takes title and axis space from the edges, picks a rounded value range, places
 * each entry along x, and paints bands, gridlines, labels, the data in the chosen SmartGraphType
 * and an optional trend line. OnPaint also records each entry's x in point_x. OnMouseMove reads
 * point_x to find the hovered entry, keeps its index in state.last_hovered_item, and the next
 * paint reads that index back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CustomControls.SmartGraph
{
    /// <summary>
    /// Line: straight lines. Smooth: a curve. SmoothGraph: a curve with a dot on each point.
    /// StepGraph: bars that join into steps. LineBar: bars with a line and dots over them.
    /// LineBox: straight lines with a box on each point.
    /// </summary>
    public enum SmartGraphType { Line, Smooth, SmoothGraph, StepGraph, LineBar, LineBox }

    /// <summary>
    /// A chart of GraphValue points against their dates (or their places in the array when they
    /// carry no dates), with title, axis titles, gridlines, tick marks, axis labels and a trend
    /// line. Null entries and points whose Value is GraphValue.InvalidValue are left out.
    /// </summary>
    public class SmartGraph : Control
    {
        public SmartGraphType GraphType { get; set; }
        public string Title { get; set; } = "";
        public string XAxisTitle { get; set; } = "";
        public string YAxisTitle { get; set; } = "";
        /// <summary>Written before each value, for example "$".</summary>
        public string DataSymbol { get; set; } = "";
        public Color AlternatingBackgroundColor { get; set; } = Color.Empty;
        public Color AxisLabelColor { get; set; } = Color.Black;
        public Color AxisTitleColor { get; set; } = Color.Black;
        public Color BackgroundColor { get; set; } = Color.White;
        public Color DataColor { get; set; } = Color.SteelBlue;
        public Color DataHighlightColor { get; set; } = Color.LimeGreen;
        public Color DataLabelColor { get; set; } = Color.Black;
        public Color DataOutlineColor { get; set; } = Color.Black;
        public Color GridlineColor { get; set; } = Color.LightGray;
        public Color LineColor { get; set; } = Color.SteelBlue;
        public Color TitleColor { get; set; } = Color.Black;
        public Color TrendlineColor { get; set; } = Color.Red;
        public Font AxisLabelFont { get; set; }
        public Font AxisTitleFont { get; set; }
        public Font DataLabelFont { get; set; }
        public Font TitleFont { get; set; }
        public double LineSize { get; set; } = 1.6;
        public double TrendlineLineSize { get; set; } = 1.0;
        public int DotRadius { get; set; } = 3;
        /// <summary>1 draws a straight trend line, 2 a curve.</summary>
        public int TrendlineOrder { get; set; } = 1;
        /// <summary>Highlights the point under the pointer and shows its InfoText.</summary>
        public bool DataClickEnable { get; set; } = true;
        public bool ShowBarValues { get; set; }
        public bool ShowGridlines { get; set; } = true;
        public bool ShowTickmarks { get; set; } = true;
        public bool ShowTrendline { get; set; }
        public bool ShowXAxisLabels { get; set; } = true;
        public bool ShowYAxisLabels { get; set; } = true;

        /// <summary>
        /// Entries as Draw gave them, nulls and invalid values included. The indexes used by
        /// point_x, shown and last_hovered_item all refer to this array.
        /// </summary>
        GraphValue[] values = new GraphValue[0];
        /// <summary>
        /// OnPaint fills this, so after a Draw it holds the old positions until the next paint.
        /// </summary>
        float[] point_x = new float[0];        // where each entry was drawn, for the pointer
        readonly GraphData state = new GraphData();
        ToolTip tip;

        public SmartGraph()
        {
            // Double buffering avoids flicker on the repaint that each hover change causes.
            // ResizeRedraw repaints on resize, because the whole layout comes from Width and
            // Height.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        /// <summary>Draws these points, replacing the last ones. Null draws an empty graph.</summary>
        public void Draw(GraphValue[] data)
        {
            values = data ?? new GraphValue[0];
            // The hovered index refers to the old array, so it is cleared before the new points
            // are painted.
            state.last_hovered_item = -1;
            Redraw();
        }

        /// <summary>Draws the last points again, after a change of type or style.</summary>
        public void Redraw()
        {
            Invalidate();
        }

        bool valid(GraphValue v)
        {
            // Entries failing this stay out of the value range, the plotted points, the trend line
            // and hover, though they still get an x slot and a tick mark.
            return v != null && v.Value != GraphValue.InvalidValue && !double.IsNaN(v.Value) && !double.IsInfinity(v.Value);
        }

        string text(double v)
        {
            // Groups thousands and keeps up to two decimals: with DataSymbol "$" in a culture that
            // groups with commas, 1234.5 becomes "$1,234.5" and 7 becomes "$7".
            return DataSymbol + v.ToString("#,0.##");
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Font title_font = TitleFont ?? Font, axis_title_font = AxisTitleFont ?? Font, axis_font = AxisLabelFont ?? Font, data_font = DataLabelFont ?? Font;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Clear(BackgroundColor.IsEmpty ? BackColor : BackgroundColor);

            // Titles take the edges; the plot gets what is left.
            float top = 3, bottom = Height - 3, left = 3, right = Width - 8;
            StringFormat centre = new StringFormat { Alignment = StringAlignment.Center };
            if (!string.IsNullOrEmpty(Title))
            {
                using (Brush b = new SolidBrush(TitleColor))
                    g.DrawString(Title, title_font, b, new RectangleF(0, top, Width, title_font.Height), centre);
                top += title_font.Height + 2;
            }
            using (Brush b = new SolidBrush(AxisTitleColor))
            {
                if (!string.IsNullOrEmpty(XAxisTitle))
                {
                    bottom -= axis_title_font.Height;
                    g.DrawString(XAxisTitle, axis_title_font, b, new RectangleF(0, bottom, Width, axis_title_font.Height), centre);
                }
                if (!string.IsNullOrEmpty(YAxisTitle))
                {
                    GraphicsState saved = g.Save();
                    g.TranslateTransform(left, (top + bottom) / 2);
                    g.RotateTransform(-90);
                    // After the -90 degree turn about the left edge at the plot's vertical middle,
                    // x runs upward. A rectangle starting at minus half the plot height and one
                    // plot height wide therefore centres the title along the plot, read bottom to
                    // top.
                    g.DrawString(YAxisTitle, axis_title_font, b, new RectangleF(-(bottom - top) / 2, 0, bottom - top, axis_title_font.Height), centre);
                    g.Restore(saved);
                    // left moves past the title only after it is drawn, so the title sits in the
                    // edge margin and the axis labels start beyond it.
                    left += axis_title_font.Height + 2;
                }
            }
            if (ShowXAxisLabels) bottom -= axis_font.Height + 4;
            // Bar value labels sit above their bars, so this keeps room for the label of a bar
            // that reaches the top.
            if (ShowBarValues && (GraphType == SmartGraphType.StepGraph || GraphType == SmartGraphType.LineBar)) top += data_font.Height;

            // Value range: from zero or below to the largest value, in steps of 1, 2 or 5 x 10^n.
            List<int> shown = new List<int>();
            for (int i = 0; i < values.Length; i++) if (valid(values[i])) shown.Add(i);
            // Both ends start at zero, so the range always includes zero. All-positive data starts
            // at 0, all-negative data ends at 0, and the zero line drawn later always falls inside
            // the plot.
            double low = 0, high = 0;
            foreach (int i in shown) { low = Math.Min(low, values[i].Value); high = Math.Max(high, values[i].Value); }
            // With no valid points, or all of them zero, the range would be empty and the
            // logarithm below would fail, so it becomes 0..1.
            if (high == low) high = low + 1;
            int steps = Math.Max(1, (int)(bottom - top) / 30);
            // The step starts as the power of ten at or below range/steps, then takes the first
            // multiplier of 1, 2, 5 or 10 that fits the range in steps gridlines. 10 always fits,
            // because range/steps is under ten times that power. Example: values 0..37 on a
            // 200-pixel plot give steps = 6 and 37/6 = 6.17, so the power is 1. That makes 37,
            // 18.5 and 7.4 steps, all too many, while 3.7 fits. The step is 10 and the range
            // becomes 0..40.
            double step = Math.Pow(10, Math.Floor(Math.Log10((high - low) / steps)));
            foreach (double m in new double[] { 1, 2, 5, 10 })
                if ((high - low) / (step * m) <= steps) { step *= m; break; }
            low = Math.Floor(low / step) * step;
            high = Math.Ceiling(high / step) * step;

            float labels_left = left;
            if (ShowYAxisLabels)
            {
                float widest = 0;
                // The half-step slack keeps the last gridline at high despite floating-point drift
                // from adding step repeatedly; the drawing loop below uses the same bound.
                for (double v = low; v <= high + step / 2; v += step) widest = Math.Max(widest, g.MeasureString(text(v), axis_font).Width);
                left += widest + 4;
            }
            // When the control is too small for a plot, only the titles are drawn, and point_x
            // keeps its positions from the previous paint.
            if (right - left < 2 || bottom - top < 2) return;
            // Maps low to bottom and high to top, since pixel y grows downward.
            Func<double, float> y_of = v => (float)(bottom - (v - low) / (high - low) * (bottom - top));

            // Places along the x axis: by date when every entry has one, else by place in the array.
            float slot = (right - left) / Math.Max(values.Length, 1);
            point_x = new float[values.Length];
            DateTime first = DateTime.MaxValue, last = DateTime.MinValue;
            bool dated = true;
            foreach (GraphValue v in values)
            {
                // The dated layout needs every entry to be non-null with a set Date. A single null
                // or default date switches the whole graph to array order.
                dated &= v != null && v.Date != default(DateTime);
                if (v == null) continue;
                if (v.Date < first) first = v.Date;
                if (v.Date > last) last = v.Date;
            }
            // If all dates were equal, the span below would be zero and the division would fail,
            // so that case also falls back to array order.
            dated &= last > first;
            for (int i = 0; i < values.Length; i++)
                point_x[i] = left + slot / 2 + (dated ? (float)((values[i].Date - first).TotalSeconds / (last - first).TotalSeconds) * (right - left - slot) : i * slot);

            // Background bands, gridlines, axes, tick marks and axis labels.
            using (Brush band = new SolidBrush(AlternatingBackgroundColor))
            using (Pen grid = new Pen(GridlineColor))
            using (Pen axis = new Pen(AxisLabelColor))
            using (Brush label = new SolidBrush(AxisLabelColor))
            {
                StringFormat to_left = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
                int n = 0;
                for (double v = low; v <= high + step / 2; v += step, n++)
                {
                    float y = y_of(v);
                    // Every second gap between gridlines, starting with the one just above low, is
                    // filled down to the previous gridline when AlternatingBackgroundColor is set.
                    if (n % 2 == 1 && !AlternatingBackgroundColor.IsEmpty) g.FillRectangle(band, left, y, right - left, y_of(v - step) - y);
                    if (ShowGridlines) g.DrawLine(grid, left, y, right, y);
                    if (ShowTickmarks) g.DrawLine(axis, left - 4, y, left, y);
                    // Each value label is right-aligned in the column left of the tick marks and
                    // centred on its gridline by a box two lines tall.
                    if (ShowYAxisLabels) g.DrawString(text(v), axis_font, label, new RectangleF(labels_left, y - axis_font.Height, left - 4 - labels_left, 2 * axis_font.Height), to_left);
                }
                g.DrawLine(axis, left, top, left, bottom);
                g.DrawLine(axis, left, y_of(0), right, y_of(0));
                float label_end = float.MinValue;
                for (int i = 0; i < values.Length; i++)
                {
                    if (ShowTickmarks) g.DrawLine(axis, point_x[i], bottom, point_x[i], bottom + 4);
                    if (!ShowXAxisLabels || values[i] == null || string.IsNullOrEmpty(values[i].Label)) continue;
                    float w = g.MeasureString(values[i].Label, axis_font).Width;
                    // A label that would overlap the previous drawn label plus its 4-pixel gap is
                    // skipped, so crowded axes show only the labels that fit, working left to
                    // right.
                    if (point_x[i] - w / 2 < label_end) continue;    // no room beside the last label
                    g.DrawString(values[i].Label, axis_font, label, point_x[i] - w / 2, bottom + 4);
                    label_end = point_x[i] + w / 2 + 4;
                }
            }

            // The data.
            bool bars = GraphType == SmartGraphType.StepGraph || GraphType == SmartGraphType.LineBar;
            bool line = GraphType != SmartGraphType.StepGraph;
            // points[k] belongs to values[shown[k]]. Only valid entries are plotted, so lines join
            // across the skipped ones.
            PointF[] points = shown.ConvertAll(i => new PointF(point_x[i], y_of(values[i].Value))).ToArray();
            using (Brush fill = new SolidBrush(DataColor))
            using (Brush highlight = new SolidBrush(DataHighlightColor))
            using (Brush label = new SolidBrush(DataLabelColor))
            using (Pen outline = new Pen(DataOutlineColor))
            using (Pen pen = new Pen(LineColor, (float)LineSize))
            {
                for (int k = 0; k < points.Length; k++)
                {
                    // last_hovered_item is an index into values, which is why it is compared with
                    // shown[k] and not k.
                    Brush brush = shown[k] == state.last_hovered_item ? highlight : fill;
                    if (bars)
                    {
                        // StepGraph bars take the whole slot, so neighbours touch and form steps;
                        // LineBar bars take 60% of it, leaving gaps.
                        float w = GraphType == SmartGraphType.StepGraph ? slot : slot * 0.6f;
                        // Each bar spans from the zero line to its value, on whichever side of
                        // zero that value lies.
                        RectangleF r = RectangleF.FromLTRB(points[k].X - w / 2, Math.Min(points[k].Y, y_of(0)), points[k].X + w / 2, Math.Max(points[k].Y, y_of(0)));
                        g.FillRectangle(brush, r.X, r.Y, r.Width, r.Height);
                        g.DrawRectangle(outline, r.X, r.Y, r.Width, r.Height);
                        // A negative bar's label goes under its lower end, and a positive one's
                        // goes above its top.
                        float label_y = values[shown[k]].Value < 0 ? r.Bottom : r.Y - data_font.Height;
                        if (ShowBarValues) g.DrawString(text(values[shown[k]].Value), data_font, label, new RectangleF(r.X - slot, label_y, r.Width + 2 * slot, data_font.Height), centre);
                    }
                }
                // Bars are painted first so that a LineBar line and its dots lie over them. A line
                // needs at least two points.
                if (line && points.Length > 1)
                {
                    if (GraphType == SmartGraphType.Smooth || GraphType == SmartGraphType.SmoothGraph) g.DrawCurve(pen, points);
                    else g.DrawLines(pen, points);
                }
                int d = DotRadius;
                // A DotRadius of 0 or less draws no markers.
                for (int k = 0; k < points.Length && d > 0; k++)
                {
                    Brush brush = shown[k] == state.last_hovered_item ? highlight : fill;
                    if (GraphType == SmartGraphType.SmoothGraph || GraphType == SmartGraphType.LineBar)
                    {
                        g.FillEllipse(brush, points[k].X - d, points[k].Y - d, 2 * d, 2 * d);
                        g.DrawEllipse(outline, points[k].X - d, points[k].Y - d, 2 * d, 2 * d);
                    }
                    else if (GraphType == SmartGraphType.LineBox)
                    {
                        g.FillRectangle(brush, points[k].X - d, points[k].Y - d, 2 * d, 2 * d);
                        g.DrawRectangle(outline, points[k].X - d, points[k].Y - d, 2 * d, 2 * d);
                    }
                }
            }

            // Least-squares polynomial of TrendlineOrder through the drawn points.
            int order = Math.Min(Math.Max(TrendlineOrder, 1), points.Length - 1);
            // order is capped at one less than the number of points. With one point or none, no
            // trend line is drawn; two points allow only a straight one, whatever TrendlineOrder
            // asks for.
            if (!ShowTrendline || order < 1) return;
            // The fit runs on pixel coordinates, so the polynomial yields screen y directly.
            double[] c = fit(points, order, left, right - left);
            PointF[] trend = new PointF[41];
            for (int k = 0; k < trend.Length; k++)
            {
                // Takes 41 samples from the first drawn point to the last, evaluated by Horner's
                // rule on the same 0..1 scale as the fit.
                float x = points[0].X + (points[points.Length - 1].X - points[0].X) * k / (trend.Length - 1);
                double u = (x - left) / (right - left), y = 0;
                for (int p = order; p >= 0; p--) y = y * u + c[p];
                trend[k] = new PointF(x, (float)y);
            }
            // Outside the data a curve can leave the plot, so it is clipped to the plot rectangle.
            g.SetClip(RectangleF.FromLTRB(left, top, right, bottom));
            using (Pen pen = new Pen(TrendlineColor, (float)TrendlineLineSize))
                g.DrawLines(pen, trend);
            g.ResetClip();
        }

        /// <summary>
        /// Coefficients c[0..order] of y = sum c[p] u^p, u being x scaled to 0..1 over the plot,
        /// solved from the normal equations by Gaussian elimination.
        /// </summary>
        static double[] fit(PointF[] points, int order, float left, float width)
        {
            // Example: with order 1 and points at u = 0 and 1 with y = 10 and 30, the system is
            // 2c0 + c1 = 40 and c0 + c1 = 30. That gives c0 = 10 and c1 = 20, the line through
            // both points.
            int n = order + 1;
            double[,] a = new double[n, n + 1];
            foreach (PointF pt in points)
            {
                // Scaling x to 0..1 keeps the powers of u small, so higher orders do not swamp the
                // sums.
                double u = (pt.X - left) / width;
                for (int r = 0; r < n; r++)
                {
                    for (int col = 0; col < n; col++) a[r, col] += Math.Pow(u, r + col);
                    a[r, n] += Math.Pow(u, r) * pt.Y;
                }
            }
            for (int r = 0; r < n; r++)
            {
                int best = r;
                // The row with the largest entry in column r is swapped up before elimination, to
                // limit rounding error.
                for (int q = r + 1; q < n; q++) if (Math.Abs(a[q, r]) > Math.Abs(a[best, r])) best = q;
                for (int col = 0; col <= n; col++) { double t = a[r, col]; a[r, col] = a[best, col]; a[best, col] = t; }
                // A zero pivot, as when every point shares one x, skips that column, and its
                // coefficient comes out as 0.
                if (a[r, r] == 0) continue;
                // Every other row is cleared, not just the rows below, so the matrix ends diagonal
                // and each coefficient is read off without back substitution.
                for (int q = 0; q < n; q++)
                {
                    if (q == r) continue;
                    double f = a[q, r] / a[r, r];
                    for (int col = r; col <= n; col++) a[q, col] -= f * a[r, col];
                }
            }
            double[] c = new double[n];
            for (int r = 0; r < n; r++) c[r] = a[r, r] == 0 ? 0 : a[r, n] / a[r, r];
            return c;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!DataClickEnable) return;
            // Finds the nearest valid entry by x alone; on a tie the earlier one wins. Both
            // lengths bound the loop because a Draw may have replaced values since point_x was
            // filled.
            int nearest = -1;
            for (int i = 0; i < point_x.Length && i < values.Length; i++)
                if (valid(values[i]) && (nearest < 0 || Math.Abs(point_x[i] - e.X) < Math.Abs(point_x[nearest] - e.X))) nearest = i;
            // When the hovered entry has not changed, there is no tooltip update and no repaint.
            if (nearest == state.last_hovered_item) return;
            state.last_hovered_item = nearest;
            // The tooltip is made on the first hover change and is freed in Dispose.
            if (tip == null) tip = new ToolTip();
            tip.SetToolTip(this, nearest < 0 ? "" : values[nearest].InfoText ?? "");
            Redraw();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Leaving the control clears the highlight, repainting only if something was
            // highlighted.
            if (state.last_hovered_item < 0) return;
            state.last_hovered_item = -1;
            Redraw();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { if (tip != null) tip.Dispose(); state.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
