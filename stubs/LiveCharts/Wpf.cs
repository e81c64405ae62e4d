/*
 * Stand-in for the LiveCharts.Wpf series and axis types the fee report sets up (ColumnSeries,
 * PieSeries, Axis, Separator): they only hold what is set; the charts in LiveCharts.WinForms
 * paint them.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Media;

namespace LiveCharts.Wpf
{
    public abstract class Series
    {
        public string Title { get; set; }
        public IChartValues Values { get; set; }
        public Brush Fill { get; set; }
        public bool DataLabels { get; set; }
        public Func<ChartPoint, string> LabelPoint { get; set; }
    }

    public class ColumnSeries : Series
    {
        // Space between the columns of one group, and the widest a column gets.
        public double ColumnPadding { get; set; } = 2;
        public double MaxColumnWidth { get; set; } = 35;
    }

    public class PieSeries : Series
    {
        // Width of the slice's outline; set, not drawn (the fee report sets 0, no outline).
        public double StrokeThickness { get; set; }
    }

    public class Separator
    {
        // Distance between grid lines in axis units; set, not read: the chart chooses the Y step.
        public double Step { get; set; }
        public bool IsEnabled { get; set; } = true;
    }

    public class Axis
    {
        public string Title { get; set; }
        // NaN lets the chart start the axis at the lowest value (or 0).
        public double MinValue { get; set; } = double.NaN;
        public Func<double, string> LabelFormatter { get; set; }
        public Separator Separator { get; set; } = new Separator();
        // Set, not read: the chart labels its Y axis and leaves the X axis bare.
        public bool ShowLabels { get; set; }
    }

    public class AxesCollection : ObservableCollection<Axis>
    {
    }
}
