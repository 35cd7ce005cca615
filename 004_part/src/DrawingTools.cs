using System;
using System.Drawing;

namespace Sample
{
    /// <summary>
    /// One bar of a chart: its height, the label under it and its colour.
    /// </summary>
    public struct BarData
    {
        public int Value;
        public string Label;
        public Color Color;
    }

    public static class DrawingTools
    {
        /// <summary>
        /// Draws a bar chart into the rectangle: the caption on top, each bar with its value above
        /// and its label below, the X title under the labels and the Y title upright on the left.
        /// The tallest bar fills the height.
        /// </summary>
        public static void DrawBarChart(Bitmap bitmap, Rectangle rect, Font font, BarData[] bars,
            string xTitle, string yTitle, string caption)
        {
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.FillRectangle(Brushes.White, rect);
                int line = (int)Math.Ceiling(font.GetHeight(g)) + 2;
                Rectangle plot = Rectangle.FromLTRB(rect.Left + 2 * line, rect.Top + 2 * line, rect.Right - line, rect.Bottom - 2 * line - 4);
                StringFormat centered = new StringFormat();
                centered.Alignment = StringAlignment.Center;

                g.DrawString(caption, font, Brushes.Black, new RectangleF(rect.Left, rect.Top + 2, rect.Width, line), centered);
                g.DrawString(xTitle, font, Brushes.Black, new RectangleF(plot.Left, plot.Bottom + line + 2, plot.Width, line), centered);
                g.TranslateTransform(rect.Left + 2, plot.Bottom);
                g.RotateTransform(-90);
                g.DrawString(yTitle, font, Brushes.Black, new RectangleF(0, 0, plot.Height, line), centered);
                g.ResetTransform();
                g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
                g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);

                if (bars.Length == 0 || plot.Width <= 0 || plot.Height <= line)
                {
                    return;
                }
                int max = 1;
                foreach (BarData bar in bars)
                {
                    max = Math.Max(max, bar.Value);
                }
                float slot = (float)plot.Width / bars.Length;
                for (int i = 0; i < bars.Length; i++)
                {
                    float height = (float)(plot.Height - line) * Math.Max(0, bars[i].Value) / max;
                    RectangleF barRect = new RectangleF(plot.Left + i * slot + slot / 4, plot.Bottom - height, slot / 2, height);
                    using (Brush brush = new SolidBrush(bars[i].Color))
                    {
                        g.FillRectangle(brush, barRect);
                    }
                    g.DrawString(bars[i].Value.ToString(), font, Brushes.Black, new RectangleF(plot.Left + i * slot, barRect.Top - line, slot, line), centered);
                    g.DrawString(bars[i].Label, font, Brushes.Black, new RectangleF(plot.Left + i * slot, plot.Bottom + 2, slot, line), centered);
                }
            }
        }

        /// <summary>
        /// A copy of the image, as large as fits in the size with its proportions kept.
        /// </summary>
        public static Image ScaleImage(Image image, Size size)
        {
            float scale = Math.Min((float)size.Width / image.Width, (float)size.Height / image.Height);
            Bitmap result = new Bitmap(Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale)));
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, result.Width, result.Height);
            }
            return result;
        }

        /// <summary>
        /// Draws the name and, right after it, the value in bold; returns the size of the line.
        /// </summary>
        public static SizeF DrawNamedValue(Graphics g, string name, string value, Font font, Brush brush, PointF point)
        {
            SizeF nameSize = g.MeasureString(name, font);
            g.DrawString(name, font, brush, point);
            using (Font bold = new Font(font, FontStyle.Bold))
            {
                SizeF valueSize = g.MeasureString(value, bold);
                g.DrawString(value, bold, brush, point.X + nameSize.Width, point.Y);
                return new SizeF(nameSize.Width + valueSize.Width, Math.Max(nameSize.Height, valueSize.Height));
            }
        }
    }
}
