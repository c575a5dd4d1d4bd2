// Stand-in for the chart elements of System.Windows.Forms.DataVisualization, the chart assembly
// that Mono lacks: only the members the main form sets, read by Chart when it binds and paints.
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartArea
    {
        public string Name { get; set; }
        public AreaAlignmentOrientations AlignmentOrientation { get; set; }
        public Area3DStyle Area3DStyle { get; } = new Area3DStyle();
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Area3DStyle
    {
        public bool Enable3D { get; set; }
        public bool IsRightAngleAxes { get; set; }
        public int PointDepth { get; set; }
        public int Rotation { get; set; }
    }

    public class Axis
    {
        public string Title { get; set; }
        public ScaleBreakStyle ScaleBreakStyle { get; } = new ScaleBreakStyle();
    }

    public class ScaleBreakStyle
    {
        public double Spacing { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; }
        public LegendSeparatorStyle HeaderSeparator { get; set; }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public string LabelFormat { get; set; }
        public string XValueMember { get; set; }
        public string YValueMembers { get; set; }
        public List<DataPoint> Points { get; } = new List<DataPoint>();
    }

    /// <summary>
    /// Here XValue is a string label and there is a single YValue, whereas the library's DataPoint
    /// has a double XValue and a YValues array.
    /// </summary>
    public class DataPoint
    {
        public DataPoint(string xValue, double yValue)
        {
            XValue = xValue;
            YValue = yValue;
        }

        public string XValue { get; private set; }
        public double YValue { get; private set; }
    }

    public class Title
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public Font Font { get; set; }
    }

    public enum SeriesChartType { StackedColumn, Area, Pie, Doughnut, Radar, Funnel, Pyramid }

    public enum ChartImageFormat { Png }

    public enum ChartColorPalette { None }

    public enum AreaAlignmentOrientations { All }

    public enum LegendSeparatorStyle { DoubleLine }
}
