// Stand-in for the chart control of System.Windows.Forms.DataVisualization, the chart assembly
// that Mono lacks: it binds the first series to DataSource and paints the titles and one
// labelled bar per point, on screen and into a PNG file.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public List<Legend> Legends { get; } = new List<Legend>();
        public List<Series> Series { get; } = new List<Series>();
        public List<Title> Titles { get; } = new List<Title>();
        public ChartColorPalette Palette { get; set; }
        public object DataSource { get; set; }

        public Chart()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Reads each item of DataSource through XValueMember and YValueMembers into the points of
        /// the first series.
        /// </summary>
        public void DataBind()
        {
            // Binds only Series[0] and reads YValueMembers as a single property name, whereas the
            // library binds every series and accepts a comma-separated list.
            Series series = Series[0];
            series.Points.Clear();
            foreach (object item in (IEnumerable)DataSource ?? new object[0])
            {
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
                series.Points.Add(new DataPoint(Convert.ToString(properties[series.XValueMember].GetValue(item)),
                                                Convert.ToDouble(properties[series.YValueMembers].GetValue(item))));
            }
            Invalidate();
        }

        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1)))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                    Draw(graphics);
                bitmap.Save(imageFileName, ImageFormat.Png);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics);
        }

        /// <summary>
        /// Paints only the first series, as labelled horizontal bars whatever its ChartType, and
        /// ignores ChartAreas, Legends, Palette and axis titles; the library chart instead draws
        /// each series in its own area by its ChartType.
        /// </summary>
        private void Draw(Graphics graphics)
        {
            graphics.Clear(BackColor);
            float top = 4;
            foreach (Title title in Titles)
            {
                Font font = title.Font ?? Font;
                graphics.DrawString(title.Text, font, Brushes.Black, 4, top);
                top += font.GetHeight(graphics) + 4;
            }
            if (Series.Count == 0 || Series[0].Points.Count == 0)
                return;

            Series series = Series[0];
            double max = Math.Max(series.Points.Max(point => point.YValue), 1);
            float rowHeight = Math.Max(1, Math.Min(Font.GetHeight(graphics) + 6, (Height - top - 4) / series.Points.Count));
            for (int i = 0; i < series.Points.Count; i++)
            {
                DataPoint point = series.Points[i];
                RectangleF bar = new RectangleF(4, top + i * rowHeight, (float)((Width - 8) * point.YValue / max), rowHeight - 2);
                graphics.FillRectangle(Brushes.LightSteelBlue, bar);
                graphics.DrawString(string.Format(series.LabelFormat ?? "{0}", point.XValue, point.YValue), Font, Brushes.Black, bar.Location);
            }
        }
    }
}
