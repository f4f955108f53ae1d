// Stand-in for LiveCharts.WinForms (LiveCharts v0 API): a pie chart drawn with GDI+. Each series
// is a slice sized by the sum of its values, in its Fill colour; with LegendLocation.Bottom a
// legend of the series titles runs under the pie. The chart redraws when a series value changes.
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LiveCharts.WinForms
{
    public class PieChart : Control
    {
        private SeriesCollection _series = new SeriesCollection();
        private LegendLocation _legendLocation;

        public System.Windows.Controls.UserControl DefaultLegend { get; set; } = new Wpf.DefaultLegend();
        public System.Windows.Controls.UserControl DataTooltip { get; set; } = new Wpf.DefaultTooltip();

        public PieChart()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>
        /// Only series already in the collection when it is assigned are watched for value changes.
        /// LiveCharts' own SeriesCollection tells the chart about series added later; here a series
        /// added afterwards shows only on the next repaint.
        /// </summary>
        public SeriesCollection Series
        {
            get { return _series; }
            set
            {
                foreach (var s in _series)
                    s.Values.CollectionChanged -= Values_CollectionChanged;
                _series = value;
                foreach (var s in _series)
                    s.Values.CollectionChanged += Values_CollectionChanged;
                Invalidate();
            }
        }

        public LegendLocation LegendLocation
        {
            get { return _legendLocation; }
            set { _legendLocation = value; Invalidate(); }
        }

        private void Values_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Values may change on any thread; the redraw is queued on the UI thread.
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(Invalidate));
        }

        private static Color ToColor(System.Windows.Media.Brush brush)
        {
            var c = (brush as System.Windows.Media.SolidColorBrush)?.Color ?? System.Windows.Media.Colors.Gray;
            return Color.FromArgb(c.A, c.R, c.G, c.B);
        }

        /// <summary>
        /// Only the slices and the bottom legend are drawn. LiveCharts also shows a slice's label
        /// from LabelPoint when DataLabels is set, shows DataTooltip on hover, and animates
        /// changes; this stub does none of these.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            float bullet = (float)((Wpf.DefaultLegend)DefaultLegend).BulletSize;
            float legendHeight = LegendLocation == LegendLocation.Bottom ? Math.Max(Font.Height, bullet) + 6 : 0;

            double[] sums = _series.Select(s => s.Values.Cast<object>().Sum(v => Convert.ToDouble(v))).ToArray();
            double total = sums.Sum();
            float diameter = Math.Min(ClientSize.Width, ClientSize.Height - legendHeight) - 20;
            if (total > 0 && diameter > 0)
            {
                var pie = new RectangleF((ClientSize.Width - diameter) / 2, (ClientSize.Height - legendHeight - diameter) / 2, diameter, diameter);
                float start = -90;
                for (int i = 0; i < sums.Length; i++)
                {
                    float sweep = (float)(sums[i] / total * 360);
                    using (var brush = new SolidBrush(ToColor(_series[i].Fill)))
                        g.FillPie(brush, pie.X, pie.Y, pie.Width, pie.Height, start, sweep);
                    start += sweep;
                }
            }

            if (LegendLocation == LegendLocation.Bottom)
            {
                float width = _series.Sum(s => bullet + 4 + g.MeasureString(s.Title, Font).Width + 12);
                float x = (ClientSize.Width - width) / 2, y = ClientSize.Height - legendHeight + 3;
                using (var text = new SolidBrush(ForeColor))
                    foreach (var s in _series)
                    {
                        using (var brush = new SolidBrush(ToColor(s.Fill)))
                            g.FillRectangle(brush, x, y + (legendHeight - 6 - bullet) / 2, bullet, bullet);
                        x += bullet + 4;
                        g.DrawString(s.Title, Font, text, x, y + (legendHeight - 6 - Font.Height) / 2);
                        x += g.MeasureString(s.Title, Font).Width + 12;
                    }
            }
        }
    }
}
