// Stand-in for System.Windows.Forms.DataVisualization.Charting (the framework's chart control): the chart's
// elements, with only the members the program uses.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Bar = 7,
        Column = 10,
        Spline = 4
    }

    public enum ChartValueType
    {
        Double = 1,
        String = 7
    }

    public enum Docking
    {
        Bottom = 2
    }

    public enum AxisArrowStyle
    {
        None = 0,
        SharpTriangle = 2
    }

    public class Axis
    {
        public AxisArrowStyle ArrowStyle { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Color BackColor { get; set; } = Color.Transparent;
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    /// <summary>One value of a series: its label on the X axis, its X position and its Y values.</summary>
    public class DataPoint
    {
        public string AxisLabel { get; set; }
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class Series
    {
        public string Name { get; set; }
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public Color Color { get; set; } = Color.Empty;
        public int BorderWidth { get; set; } = 1;
        public string XValueMember { get; set; }
        public string YValueMembers { get; set; }
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public Collection<DataPoint> Points { get; } = new Collection<DataPoint>();

        /// <summary>True when the X values are dates or numbers placed on a scale, false when they are labels.</summary>
        internal bool IsXScaled;

        internal void AddXY(object x, object y)
        {
            DataPoint point = new DataPoint { YValues = new[] { Convert.ToDouble(y) } };
            if (x is DateTime && XValueType != ChartValueType.String)
            {
                IsXScaled = true;
                point.XValue = ((DateTime)x).ToOADate();
                point.AxisLabel = ((DateTime)x).ToShortDateString();
            }
            else
            {
                point.XValue = Points.Count + 1;
                point.AxisLabel = Convert.ToString(x);
            }
            Points.Add(point);
        }
    }

    public class Legend
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public Color BackColor { get; set; } = Color.Transparent;
        public string DockedToChartArea { get; set; }
        /// <summary>
        /// Legends dock at the bottom by default in this stub, unlike the framework's chart
        /// control, where a new Legend docks on the right.
        /// </summary>
        public Docking Docking { get; set; } = Docking.Bottom;
        public bool IsDockedInsideChartArea { get; set; }
    }

    public class Title
    {
        public string Text { get; set; }
        public Font Font { get; set; } = Control.DefaultFont;
    }

    public class SeriesCollection : Collection<Series> { }

    public class ChartAreaCollection : Collection<ChartArea> { }

    public class LegendCollection : Collection<Legend> { }

    public class TitleCollection : Collection<Title> { }
}
