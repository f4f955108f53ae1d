// Stand-in for LiveCharts (v0 API): the chart data types. The series hold what is set on them;
// LiveCharts.WinForms.PieChart draws them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace LiveCharts
{
    public interface IChartValues : IList, INotifyCollectionChanged
    {
    }

    /// <summary>
    /// Values of a series; changing one raises CollectionChanged, so a chart redraws.
    /// </summary>
    public class ChartValues<T> : ObservableCollection<T>, IChartValues
    {
    }

    public class SeriesCollection : List<Wpf.PieSeries>
    {
    }

    /// <summary>
    /// One value of a series: Y is the value, Participation its share of all series (0 to 1).
    /// </summary>
    public class ChartPoint
    {
        public double Y { get; set; }
        public double Participation { get; set; }
    }

    public enum LegendLocation
    {
        None,
        Bottom
    }
}
