// Stands in for Telerik's RadChartView (Telerik.WinControls.UI, Telerik.Charting): the bar series,
// the axis titles and the legend are drawn with GDI+ in OnPaint.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.Charting;

namespace Telerik.Charting
{
    /// <summary>
    /// Series, points and axes are plain data that RadChartView reads again on each repaint. This
    /// enum has only None, where Telerik's also has Cluster, Stack and Stack100, and the bars are
    /// always drawn side by side whatever CombineMode holds.
    /// </summary>
    public enum ChartSeriesCombineMode { None }
    public enum AxisLabelFitMode { None, Rotate }

    public class CategoricalDataPoint
    {
        public CategoricalDataPoint(double value, object category) { Value = value; Category = category; }
        public double Value { get; set; }
        public object Category { get; set; }
    }
}

namespace Telerik.WinControls.UI
{
    public class CartesianArea { }

    public class BarSeries
    {
        /// <summary>
        /// The value and category member names are ignored here. In Telerik they name the fields
        /// that a bound data source is read from; here points come only from DataPoints.
        /// </summary>
        public BarSeries(string valueMember, string categoryMember) { Legend = new LegendItem { Element = this }; }
        internal LegendItem Legend;
        public string Name { get; set; }
        public ChartSeriesCombineMode CombineMode { get; set; }
        public List<CategoricalDataPoint> DataPoints { get; } = new List<CategoricalDataPoint>();
    }

    public class CartesianAxis
    {
        public AxisLabelFitMode LabelFitMode { get; set; }
        public string Title { get; set; }
    }

    public class LegendItem
    {
        public object Element { get; internal set; }
        public string Title { get; set; }
    }

    /// <summary>The chart element, its legend element and the legend's provider, all in one.</summary>
    public class ChartLegend
    {
        RadChartView chart;
        internal ChartLegend(RadChartView chart) { this.chart = chart; }
        public ChartLegend LegendElement { get { return this; } }
        public ChartLegend Provider { get { return this; } }
        public IEnumerable<LegendItem> LegendInfos { get { return chart.Series.Select(s => s.Legend); } }
    }

    /// <summary>Bars of each category side by side, value axis from 0 to the largest value; setting ShowLegend redraws.</summary>
    public class RadChartView : Control, ISupportInitialize
    {
        static readonly Color[] colors = { Color.SteelBlue, Color.DarkOrange, Color.SeaGreen, Color.IndianRed, Color.MediumPurple, Color.Goldenrod };
        bool showLegend;

        public RadChartView()
        {
            ChartElement = new ChartLegend(this);
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
        }
        public CartesianArea AreaDesign { get; set; }
        public bool ShowGrid { get; set; }
        public bool ShowLegend { get { return showLegend; } set { showLegend = value; Invalidate(); } }
        public List<BarSeries> Series { get; } = new List<BarSeries>();
        public CartesianAxis[] Axes { get; } = { new CartesianAxis(), new CartesianAxis() };
        public ChartLegend ChartElement { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            List<CategoricalDataPoint> points = Series.SelectMany(s => s.DataPoints).ToList();
            List<object> categories = points.Select(p => p.Category).Distinct().ToList();
            double max = Math.Max(points.Select(p => p.Value).DefaultIfEmpty(0).Max(), 1);
            Rectangle plot = new Rectangle(70, 10, Width - (ShowLegend ? 200 : 80), Height - 120);
            if (plot.Width <= 0 || plot.Height <= 0) return;
            StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
            for (int i = 0; i <= 5; i++)
            {
                float y = plot.Bottom - plot.Height * i / 5f;
                if (ShowGrid) g.DrawLine(Pens.LightGray, plot.Left, y, plot.Right, y);
                g.DrawString((max * i / 5).ToString("0.##"), Font, Brushes.Black, plot.Left - 4, y, right);
            }
            float width = plot.Width / (float)Math.Max(categories.Count, 1), bar = width * 0.8f / Math.Max(Series.Count, 1);
            for (int s = 0; s < Series.Count; s++)
                using (Brush brush = new SolidBrush(colors[s % colors.Length]))
                    foreach (CategoricalDataPoint p in Series[s].DataPoints)
                    {
                        float h = (float)(p.Value / max * plot.Height);
                        g.FillRectangle(brush, plot.Left + categories.IndexOf(p.Category) * width + width * 0.1f + s * bar, plot.Bottom - h, bar, h);
                    }
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            for (int c = 0; c < categories.Count; c++)
            {
                g.TranslateTransform(plot.Left + (c + 0.5f) * width, plot.Bottom + 4);
                if (Axes[0].LabelFitMode == AxisLabelFitMode.Rotate) g.RotateTransform(45);
                g.DrawString(Convert.ToString(categories[c]), Font, Brushes.Black, 0, 0);
                g.ResetTransform();
            }
            if (Axes[0].Title != null) g.DrawString(Axes[0].Title, Font, Brushes.Black, plot.Left + plot.Width / 2, Height - 20);
            if (Axes[1].Title != null)
            {
                g.TranslateTransform(4, plot.Top + plot.Height / 2 + 30);
                g.RotateTransform(-90);
                g.DrawString(Axes[1].Title, Font, Brushes.Black, 0, 0);
                g.ResetTransform();
            }
            if (!ShowLegend) return;
            for (int s = 0; s < Series.Count; s++)
            {
                using (Brush brush = new SolidBrush(colors[s % colors.Length]))
                    g.FillRectangle(brush, plot.Right + 20, plot.Top + 20 * s, 12, 12);
                g.DrawString(Series[s].Legend.Title ?? "", Font, Brushes.Black, plot.Right + 36, plot.Top + 20 * s);
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
