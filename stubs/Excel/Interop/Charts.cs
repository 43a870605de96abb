// Stand-in for Microsoft Excel (Microsoft.Office.Interop.Excel): the charts of a sheet, each with its type and source range.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class ChartObjects
    {
        internal readonly List<ChartObject> List = new List<ChartObject>();

        internal ChartObjects()
        {
        }

        /// <summary>
        /// Left, Top, Width and Height are ignored here, while Excel places and sizes the chart by
        /// them.
        /// </summary>
        public ChartObject Add(double Left, double Top, double Width, double Height)
        {
            ChartObject chart = new ChartObject();
            List.Add(chart);
            return chart;
        }
    }

    public class ChartObject
    {
        internal ChartObject()
        {
        }

        public Chart Chart { get; } = new Chart();
    }

    public class Chart
    {
        internal Chart()
        {
        }

        public XlChartType ChartType { get; set; } = XlChartType.xlColumnClustered;

        internal Range Source { get; private set; }

        public void SetSourceData(Range Source, object PlotBy)
        {
            this.Source = Source;
        }

        public object Axes(object Type, XlAxisGroup AxisGroup)
        {
            return new Axis();
        }
    }

    public class Axis
    {
        internal Axis()
        {
        }
    }
}
