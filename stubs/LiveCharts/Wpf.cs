// Stand-in for LiveCharts.Wpf (LiveCharts v0 API): pie series, legend and tooltip settings.
using System;
using System.Windows.Controls;
using System.Windows.Media;

namespace LiveCharts.Wpf
{
    public class PieSeries
    {
        public string Title { get; set; }
        public IChartValues Values { get; set; }
        public bool DataLabels { get; set; }
        public Func<ChartPoint, string> LabelPoint { get; set; }
        public Brush Fill { get; set; }
    }

    /// <summary>
    /// Legend of a chart; BulletSize is the side of each series' colour square in pixels.
    /// </summary>
    public class DefaultLegend : UserControl
    {
        public double BulletSize { get; set; } = 15;
    }

    public class DefaultTooltip : UserControl
    {
        public double BulletSize { get; set; } = 15;
    }
}
