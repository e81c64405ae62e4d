/*
 * Stand-in for the LiveCharts core types the fee report uses (SeriesCollection, ChartValues<T>,
 * ChartPoint, LegendLocation), plus Mappers (LiveCharts.Configurations) and IChartView
 * (LiveCharts.Definitions.Charts), which the charts of this stand-in paint through.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using LiveCharts.Wpf;

namespace LiveCharts
{
    public enum LegendLocation
    {
        None,
        Bottom
    }

    public interface IChartValues : IList
    {
    }

    public class ChartValues<T> : List<T>, IChartValues
    {
    }

    public class SeriesCollection : Collection<Series>
    {
    }

    // The point handed to a series' LabelPoint.
    public class ChartPoint
    {
        public ChartPoint(double y)
        {
            Y = y;
        }

        public double Y { get; }
    }
}

namespace LiveCharts.Configurations
{
    // Turns a value of a ChartValues<T> (double, decimal, int, ...) into the number the chart plots.
    public static class Mappers
    {
        public static double Valor(object valor)
        {
            return Convert.ToDouble(valor, CultureInfo.InvariantCulture);
        }
    }
}

namespace LiveCharts.Definitions.Charts
{
    // What a chart holds in common: its series.
    public interface IChartView
    {
        SeriesCollection Series { get; set; }
    }
}
