/*
 * STAND-IN for Steema TeeChart, the commercial charting package HWork was built with, which no
 * package registry here serves. It holds only the members HWork's form and CommandManager use:
 * the appearance settings are kept and otherwise ignored, a Line keeps the points Add gives it
 * (Clear empties them), and TChart draws its series as a plain polyline over the time axis, with
 * the left axis fixed where the form fixes it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Styles;

namespace Steema.TeeChart.Drawing
{
    public class ChartShadow { public bool Visible; }
    public class ChartFont { public bool Bold; public ChartShadow Shadow = new ChartShadow(); }
    public class ChartPen { public bool Visible = true; public Color Color; }
    public class ChartBrush { public Color Color; }
}

namespace Steema.TeeChart
{
    using Steema.TeeChart.Drawing;

    /// <summary>
    /// A text part of the chart: header, footer, titles and labels.
    /// </summary>
    public class TextPart
    {
        public ChartFont Font = new ChartFont();
        public ChartShadow Shadow = new ChartShadow();
        public ChartPen Pen = new ChartPen();
        public bool Visible = true;
        public bool AdjustFrame;
        public string[] Lines;
        public string DateTimeFormat;
    }

    public class Grid { public double ZPosition; }

    public class Axis
    {
        public bool Automatic = true;
        public bool AutomaticMaximum = true;
        public bool AutomaticMinimum = true;
        public double Maximum;
        public double Minimum;
        public bool Visible = true;
        public Grid Grid = new Grid();
        public TextPart Labels = new TextPart();
        public TextPart Title = new TextPart();
    }

    public class Axes
    {
        public Axis Bottom = new Axis(), Depth = new Axis(), DepthTop = new Axis(),
            Left = new Axis(), Right = new Axis(), Top = new Axis();
    }

    public class Aspect
    {
        public double ElevationFloat, RotationFloat;
        public bool Orthogonal, View3D, ZoomText;
    }

    public class Legend
    {
        public ChartFont Font = new ChartFont();
        public TextPart Title = new TextPart();
        public bool Visible = true;
    }

    public class ImageBevel { public int Width; }
    public class Panel { public ImageBevel ImageBevel = new ImageBevel(); public ChartShadow Shadow = new ChartShadow(); }
    public class Wall { public bool AutoHide; public ChartShadow Shadow = new ChartShadow(); }
    public class Walls { public Wall Back = new Wall(), Bottom = new Wall(), Left = new Wall(), Right = new Wall(); }

    public class SeriesCollection : List<Line>
    {
        internal TChart Chart;
        public new void Add(Line line) { base.Add(line); line.Chart = Chart; }
    }

    public class TChart : Control
    {
        public Aspect Aspect = new Aspect();
        public Axes Axes = new Axes();
        public TextPart Header = new TextPart(), Footer = new TextPart(),
            SubHeader = new TextPart(), SubFooter = new TextPart();
        public Legend Legend = new Legend();
        public Panel Panel = new Panel();
        public Walls Walls = new Walls();
        public SeriesCollection Series = new SeriesCollection();

        public TChart()
        {
            Series.Chart = this;
            BackColor = Color.White;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// The only things drawn here are a gray frame, the top and bottom y values and one
        /// polyline per series. The header, footer, legend, walls, 3D aspect and every axis setting
        /// except the left axis's fixed minimum and maximum are stored but not read. TeeChart
        /// renders all of these.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle area = new Rectangle(40, 5, Math.Max(1, Width - 50), Math.Max(1, Height - 25));
            e.Graphics.DrawRectangle(Pens.Gray, area);
            List<PointF> all = new List<PointF>();
            foreach (Line line in Series)
                lock (line.Points) all.AddRange(line.Points);
            if (all.Count == 0) return;

            double xmin = double.MaxValue, xmax = double.MinValue, ymin = double.MaxValue, ymax = double.MinValue;
            foreach (PointF p in all)
            {
                xmin = Math.Min(xmin, p.X); xmax = Math.Max(xmax, p.X);
                ymin = Math.Min(ymin, p.Y); ymax = Math.Max(ymax, p.Y);
            }
            if (!Axes.Left.AutomaticMinimum) ymin = Axes.Left.Minimum;
            if (!Axes.Left.AutomaticMaximum) ymax = Axes.Left.Maximum;
            if (xmax <= xmin) xmax = xmin + 1;
            if (ymax <= ymin) ymax = ymin + 1;
            e.Graphics.DrawString(ymax.ToString("G4"), Font, Brushes.Black, 0, area.Top);
            e.Graphics.DrawString(ymin.ToString("G4"), Font, Brushes.Black, 0, area.Bottom - Font.Height);

            foreach (Line line in Series)
            {
                PointF[] pts;
                lock (line.Points) pts = line.Points.ToArray();
                for (int i = 0; i < pts.Length; i++)
                    pts[i] = new PointF((float)(area.Left + (pts[i].X - xmin) / (xmax - xmin) * area.Width),
                                        (float)(area.Bottom - (pts[i].Y - ymin) / (ymax - ymin) * area.Height));
                using (Pen pen = new Pen(line.LinePen.Color == Color.Empty ? Color.Blue : line.LinePen.Color))
                {
                    if (pts.Length > 1) e.Graphics.DrawLines(pen, pts);
                    else e.Graphics.DrawRectangle(pen, pts[0].X - 1, pts[0].Y - 1, 2, 2);
                }
            }
        }
    }
}

namespace Steema.TeeChart.Styles
{
    using Steema.TeeChart.Drawing;

    public enum ArrowHeadStyles { None }
    public enum PointerStyles { Rectangle }
    public enum ValueListOrder { None, Ascending }

    public class ValueList { public string DataMember; public bool DateTime; public ValueListOrder Order; }

    public class Callout
    {
        public ArrowHeadStyles ArrowHead;
        public int ArrowHeadSize, Distance, Length;
        public ChartBrush Brush = new ChartBrush();
        public bool Draw3D;
        public PointerStyles Style;
    }

    public class Marks { public Callout Callout = new Callout(); public ChartFont Font = new ChartFont(); }

    public class Pointer
    {
        public ChartBrush Brush = new ChartBrush();
        public bool Dark3D, Draw3D;
        public PointerStyles Style;
    }

    /// <summary>
    /// A line series: the points it was given, x in seconds of the day.
    /// </summary>
    public class Line
    {
        internal TChart Chart;
        public readonly List<PointF> Points = new List<PointF>();
        public ChartBrush Brush = new ChartBrush();
        public ChartPen LinePen = new ChartPen();
        public Marks Marks = new Marks();
        public Pointer Pointer = new Pointer();
        public bool ShowInLegend = true;
        public string Title;
        public ValueList XValues = new ValueList(), YValues = new ValueList();

        /// <summary>
        /// TeeChart keeps a DateTime x as a double date that includes the day. Here the day is
        /// dropped, so a point added after midnight is placed left of earlier ones.
        /// </summary>
        public void Add(DateTime x, double y)
        {
            // Seconds of the day keep the float x exact enough for a time axis.
            lock (Points) Points.Add(new PointF((float)x.TimeOfDay.TotalSeconds, (float)y));
            if (Chart != null) Chart.Invalidate();
        }

        public void Clear()
        {
            lock (Points) Points.Clear();
            if (Chart != null) Chart.Invalidate();
        }
    }
}
