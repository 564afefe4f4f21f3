// Stand-in for NationalInstruments Measurement Studio, which can't be had here: only the members this
// program calls (garvezaGraphCtl, magAlignFrm, LinearFit), drawing real plots with System.Drawing.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NationalInstruments.Analysis.Math
{
    public enum FitMethod { LeastSquare }
    public static class CurveFit
    {
        // Returns fitted values; residue = mean squared error of the fit (LinearFit.cs takes its sqrt as RMS).
        public static double[] LinearFit(double[] x, double[] y, FitMethod fitMethod, out double slope, out double intercept, out double residue)
        {
            if (x == null || y == null) throw new ArgumentNullException();
            if (x.Length != y.Length || x.Length < 2) throw new ArgumentException("x and y must have the same length >= 2");
            int n = x.Length; double mx = 0, my = 0;
            for (int i = 0; i < n; i++) { mx += x[i]; my += y[i]; }
            mx /= n; my /= n;
            double sxx = 0, sxy = 0;
            for (int i = 0; i < n; i++) { sxx += (x[i] - mx) * (x[i] - mx); sxy += (x[i] - mx) * (y[i] - my); }
            slope = sxy / sxx; intercept = my - slope * mx;
            double[] fit = new double[n]; double se = 0;
            for (int i = 0; i < n; i++) { fit[i] = slope * x[i] + intercept; se += (fit[i] - y[i]) * (fit[i] - y[i]); }
            residue = se / n;
            return fit;
        }
    }
}

namespace NationalInstruments.UI
{
    public struct Range
    {
        public Range(double minimum, double maximum) { Minimum = minimum; Maximum = maximum; }
        public double Minimum { get; }
        public double Maximum { get; }
        public double Interval { get { return Maximum - Minimum; } }
    }
    public enum FormatStringMode { Numeric, DateTime }
    public class FormatString
    {
        public FormatString(FormatStringMode mode, string format) { Mode = mode; Format = format; }
        public FormatStringMode Mode { get; }
        public string Format { get; }
        public string FormatDouble(double v)
        {
            // In DateTime mode this stub ignores Format and writes v as whole minutes and
            // two-digit seconds, with negative values clamped to zero, whereas Measurement Studio
            // applies the format string to a date-time value.
            if (Mode == FormatStringMode.DateTime)
            {
                TimeSpan t = TimeSpan.FromSeconds(Math.Max(0, v));
                return string.Format("{0}:{1:00}", (int)t.TotalMinutes, t.Seconds);
            }
            return v.ToString(Format);
        }
    }
    public enum AxisMode { Fixed, StripChart }
    public enum ScaleInteractionMode { None }
    public enum GraphInteractionModes { DragAnnotationCaption }
    public enum PointStyle { None, Plus }
    public enum CursorSnapMode { NearestPoint }
    public enum CursorCrosshairMode { None, Full }
    public enum ColorPrecedence { UserDefinedColor }
    public sealed class NumericFormatMode
    {
        private NumericFormatMode() { }
        /// <summary>
        /// The stub ignores digitsOfPrecision and returns a mode that carries no setting, while the
        /// library's mode formats values with that many digits.
        /// </summary>
        public static NumericFormatMode CreateSimpleDoubleMode(int digitsOfPrecision) { return new NumericFormatMode(); }
    }
    public class ScaleMajorDivisions { public bool GridVisible { get; set; } public FormatString LabelFormat { get; set; } }
    public class ScaleMinorDivisions { public bool TickVisible { get; set; } public bool GridVisible { get; set; } }

    public abstract class Axis
    {
        private Range range = new Range(0, 10);
        internal Control Owner;
        public Range Range { get { return range; } set { range = value; Invalidate(); } }
        public AxisMode Mode { get; set; }
        public string Caption { get { return caption; } set { caption = value; Invalidate(); } }
        private string caption = "";
        public Font CaptionFont { get; set; }
        public ScaleInteractionMode InteractionMode { get; set; }
        public ScaleMajorDivisions MajorDivisions { get; } = new ScaleMajorDivisions();
        public ScaleMinorDivisions MinorDivisions { get; } = new ScaleMinorDivisions();
        public int MinimumWidth { get; set; }
        public NumericFormatMode EditRangeNumericFormatMode { get; set; }
        internal void Invalidate() { if (Owner != null) Owner.Invalidate(); }
        internal void Follow(double v)   // StripChart: keep the newest point in view
        {
            if (Mode != AxisMode.StripChart) return;
            double span = range.Interval;
            if (v > range.Maximum) range = new Range(v - span, v);
            else if (v < range.Minimum) range = new Range(v, v + span);
        }
    }
    public class XAxis : Axis { }
    public class YAxis : Axis { public YAxis() { Mode = AxisMode.Fixed; } }

    public abstract class XYPlot
    {
        internal readonly List<double> Xs = new List<double>(), Ys = new List<double>();
        internal Control Owner;
        public XAxis XAxis { get; set; }
        public YAxis YAxis { get; set; }
        public Color LineColor { get; set; } = Color.Red;
        public Color PointColor { get; set; } = Color.Red;
        public ColorPrecedence LineColorPrecedence { get; set; }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        private bool visible = true;
        public int HistoryCapacity { get; set; } = 1000;
        public bool CanScaleXAxis { get; set; } = true;
        public bool CanScaleYAxis { get; set; } = true;
        public bool ProcessSpecialValues { get; set; }
        public FormatString ToolTipXFormat { get; set; }
        public FormatString ToolTipYFormat { get; set; }
        public int HistoryCount { get { return Xs.Count; } }
        public double[] GetXData() { return Xs.ToArray(); }
        public double[] GetYData() { return Ys.ToArray(); }
        public void GetDataPoint(int index, out double x, out double y) { x = Xs[index]; y = Ys[index]; }
        public void ClearData() { Xs.Clear(); Ys.Clear(); Changed(); }
        protected void Add(double x, double y)
        {
            Xs.Add(x); Ys.Add(y);
            int over = Xs.Count - HistoryCapacity;
            if (over > 0) { Xs.RemoveRange(0, over); Ys.RemoveRange(0, over); }
        }
        protected void Changed()
        {
            if (Xs.Count > 0 && CanScaleXAxis && XAxis != null) XAxis.Follow(Xs[Xs.Count - 1]);
            if (Owner != null) Owner.Invalidate();
        }
        public void PlotXYAppend(double x, double y) { Add(x, y); Changed(); }
    }
    public class WaveformPlot : XYPlot
    {
        public double DefaultStart { get; set; }
        public void PlotYAppend(double[] yData, double increment)
        {
            double x = Xs.Count > 0 ? Xs[Xs.Count - 1] + increment : DefaultStart;
            for (int i = 0; i < yData.Length; i++) { Add(x, yData[i]); x += increment; }
            Changed();
        }
        public void PlotY(double[] yData, double start, double increment)
        {
            Xs.Clear(); Ys.Clear();
            for (int i = 0; i < yData.Length; i++) Add(start + i * increment, yData[i]);
            Changed();
        }
    }
    public class ScatterPlot : XYPlot { }

    public class LegendItem
    {
        public XYPlot Source { get; set; }
        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
    }
    public class XYCursor : Component, ISupportInitialize
    {
        public Color Color { get; set; } = Color.Olive;
        public XYPlot Plot { get; set; }
        public Size PointSize { get; set; }
        public PointStyle PointStyle { get; set; }
        public CursorSnapMode SnapMode { get; set; }
        public CursorCrosshairMode VerticalCrosshairMode { get; set; }
        public CursorCrosshairMode HorizontalCrosshairMode { get; set; } = CursorCrosshairMode.Full;
        internal Control Owner;
        public bool Visible { get { return visible; } set { visible = value; if (Owner != null) Owner.Invalidate(); } }
        private bool visible = true;
        public double YPosition { get { return y; } set { y = value; if (Owner != null) Owner.Invalidate(); } }
        private double y;
        public double XPosition { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class ItemCollection<T> : Collection<T>
    {
        private readonly Action<T> attach;
        internal ItemCollection(Action<T> attach) { this.attach = attach; }
        public void AddRange(T[] items) { foreach (T t in items) Add(t); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); if (attach != null) attach(item); }
    }
}

namespace NationalInstruments.UI.WindowsForms
{
    public abstract class XYGraph : Control, ISupportInitialize
    {
        private int updateDepth;
        private readonly Stack<Range[]> zoomStack = new Stack<Range[]>();
        protected XYGraph()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            XAxes = new ItemCollection<XAxis>(a => a.Owner = this);
            YAxes = new ItemCollection<YAxis>(a => a.Owner = this);
            Cursors = new ItemCollection<XYCursor>(c => c.Owner = this);
        }
        public string Caption { get { return caption; } set { caption = value ?? ""; Invalidate(); } }
        private string caption = "";
        /// <summary>
        /// OnPaint never reads CaptionBackColor, so the caption is drawn on BackColor, whereas
        /// Measurement Studio fills the caption area with this color.
        /// </summary>
        public Color CaptionBackColor { get; set; } = SystemColors.Control;
        public Font CaptionFont { get; set; }
        public Color CaptionForeColor { get; set; } = SystemColors.ControlText;
        public Color PlotAreaColor { get; set; } = Color.Black;
        public GraphInteractionModes InteractionMode { get; set; }
        public ItemCollection<XAxis> XAxes { get; }
        public ItemCollection<YAxis> YAxes { get; }
        public ItemCollection<XYCursor> Cursors { get; }
        protected abstract IEnumerable<XYPlot> AllPlots { get; }
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() { updateDepth++; }
        public void EndUpdate() { if (updateDepth > 0 && --updateDepth == 0) Invalidate(); }
        protected int LeftMargin { get { int w = 0; foreach (YAxis a in YAxes) w = Math.Max(w, a.MinimumWidth); return Math.Max(w, 50); } }
        public Rectangle PlotAreaBounds
        {
            get
            {
                int top = Caption.Length > 0 ? 22 : 8;
                int bottom = 22 + (HasXCaption ? 16 : 0);
                return new Rectangle(LeftMargin, top, Math.Max(1, Width - LeftMargin - 10), Math.Max(1, Height - top - bottom));
            }
        }
        private bool HasXCaption { get { foreach (XAxis a in XAxes) if (!string.IsNullOrEmpty(a.Caption)) return true; return false; } }
        public void ZoomXY(XYPlot plot, double x, double y, double width, double height)
        {
            zoomStack.Push(new[] { plot.XAxis.Range, plot.YAxis.Range });
            zoomPlot = plot;
            plot.XAxis.Range = new Range(x, x + width);
            plot.YAxis.Range = new Range(y, y + height);
        }
        private XYPlot zoomPlot;
        public void UndoZoomPan()
        {
            if (zoomStack.Count == 0 || zoomPlot == null) return;
            Range[] first = null;
            while (zoomStack.Count > 0) first = zoomStack.Pop();
            zoomPlot.XAxis.Range = first[0]; zoomPlot.YAxis.Range = first[1];
        }
        public void ClearData() { foreach (XYPlot p in AllPlots) p.ClearData(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            if (updateDepth > 0) return;
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            Rectangle pa = PlotAreaBounds;
            Font f = Font;
            using (SolidBrush b = new SolidBrush(PlotAreaColor)) g.FillRectangle(b, pa);
            if (Caption.Length > 0) TextRenderer.DrawText(g, Caption, CaptionFont ?? f, new Rectangle(0, 2, Width, 18), CaptionForeColor, TextFormatFlags.HorizontalCenter);
            XAxis xa = XAxes.Count > 0 ? XAxes[0] : null; YAxis ya = YAxes.Count > 0 ? YAxes[0] : null;
            if (xa == null || ya == null) return;
            Func<double, float> px = v => pa.Left + (float)((v - xa.Range.Minimum) / xa.Range.Interval * pa.Width);
            Func<double, float> py = v => pa.Bottom - (float)((v - ya.Range.Minimum) / ya.Range.Interval * pa.Height);
            Color grid = PlotAreaColor.GetBrightness() > 0.5f ? Color.LightGray : Color.DimGray;
            using (Pen gp = new Pen(grid)) using (Pen tp = new Pen(ForeColor))
            {
                for (int i = 0; i <= 5; i++)
                {
                    double xv = xa.Range.Minimum + xa.Range.Interval * i / 5, yv = ya.Range.Minimum + ya.Range.Interval * i / 5;
                    float xp = px(xv), yp = py(yv);
                    if (xa.MajorDivisions.GridVisible) g.DrawLine(gp, xp, pa.Top, xp, pa.Bottom);
                    if (ya.MajorDivisions.GridVisible) g.DrawLine(gp, pa.Left, yp, pa.Right, yp);
                    g.DrawLine(tp, xp, pa.Bottom, xp, pa.Bottom + 4); g.DrawLine(tp, pa.Left - 4, yp, pa.Left, yp);
                    string xs = xa.MajorDivisions.LabelFormat != null ? xa.MajorDivisions.LabelFormat.FormatDouble(xv) : xv.ToString("G4");
                    TextRenderer.DrawText(g, xs, f, new Point((int)xp - 15, pa.Bottom + 5), ForeColor);
                    string ys = yv.ToString("G4");
                    Size sz = TextRenderer.MeasureText(ys, f);
                    TextRenderer.DrawText(g, ys, f, new Point(pa.Left - 6 - sz.Width, (int)yp - sz.Height / 2), ForeColor);
                }
                g.DrawRectangle(tp, pa);
            }
            if (!string.IsNullOrEmpty(xa.Caption)) TextRenderer.DrawText(g, xa.Caption, xa.CaptionFont ?? f, new Rectangle(pa.Left, Height - 16, pa.Width, 16), ForeColor, TextFormatFlags.HorizontalCenter);
            if (!string.IsNullOrEmpty(ya.Caption))
            {
                var st = g.Save(); g.TranslateTransform(2, pa.Top + pa.Height / 2); g.RotateTransform(-90);
                using (SolidBrush b = new SolidBrush(ForeColor)) using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center })
                    g.DrawString(ya.Caption, ya.CaptionFont ?? f, b, 0, 0, sf);
                g.Restore(st);
            }
            g.SetClip(pa);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (XYPlot p in AllPlots)
            {
                if (!p.Visible || p.Xs.Count < 2) continue;
                XAxis pxa = p.XAxis ?? xa; YAxis pya = p.YAxis ?? ya;
                var pts = new List<PointF>(p.Xs.Count);
                for (int i = 0; i < p.Xs.Count; i++)
                {
                    float X = pa.Left + (float)((p.Xs[i] - pxa.Range.Minimum) / pxa.Range.Interval * pa.Width);
                    float Y = pa.Bottom - (float)((p.Ys[i] - pya.Range.Minimum) / pya.Range.Interval * pa.Height);
                    if (float.IsNaN(X) || float.IsNaN(Y) || Math.Abs(X) > 1e6f || Math.Abs(Y) > 1e6f) continue;
                    pts.Add(new PointF(X, Y));
                }
                // Each plot is drawn only as an anti-aliased polyline in LineColor, and PointColor
                // is never read, whereas Measurement Studio also draws point markers in the plot's
                // point color.
                if (pts.Count > 1) using (Pen pen = new Pen(p.LineColor)) g.DrawLines(pen, pts.ToArray());
            }
            // Each visible cursor is drawn only as a full-width horizontal line at YPosition; the
            // crosshair modes, PointStyle, PointSize, SnapMode and XPosition are ignored, while
            // Measurement Studio draws the cursor by those settings.
            foreach (XYCursor c in Cursors)
                if (c.Visible) using (Pen cp = new Pen(c.Color)) { float yp = py(c.YPosition); g.DrawLine(cp, pa.Left, yp, pa.Right, yp); }
            g.ResetClip();
        }
    }
    public class WaveformGraph : XYGraph
    {
        public WaveformGraph() { Plots = new ItemCollection<WaveformPlot>(p => p.Owner = this); }
        public ItemCollection<WaveformPlot> Plots { get; }
        protected override IEnumerable<XYPlot> AllPlots { get { foreach (var p in Plots) yield return p; } }
    }
    public class ScatterGraph : XYGraph
    {
        public ScatterGraph() { Plots = new ItemCollection<ScatterPlot>(p => p.Owner = this); }
        public ItemCollection<ScatterPlot> Plots { get; }
        protected override IEnumerable<XYPlot> AllPlots { get { foreach (var p in Plots) yield return p; } }
        public void PlotXYAppend(double x, double y) { if (Plots.Count > 0) Plots[0].PlotXYAppend(x, y); }
    }
    public class Legend : Control, ISupportInitialize
    {
        public Legend() { Items = new ItemCollection<LegendItem>(i => Invalidate()); SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true); }
        public ItemCollection<LegendItem> Items { get; }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            int y = 4;
            foreach (LegendItem it in Items)
            {
                if (!it.Visible) continue;
                using (Pen p = new Pen(it.Source != null ? it.Source.LineColor : ForeColor, 2)) e.Graphics.DrawLine(p, 4, y + 8, 24, y + 8);
                TextRenderer.DrawText(e.Graphics, it.Text, Font, new Point(28, y + 1), ForeColor);
                y += 20;
            }
            base.OnPaint(e);
        }
    }
}
