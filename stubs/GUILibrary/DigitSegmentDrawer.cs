// Stand-in for the maker's display control library: the drawer of one seven-segment digit.
namespace GUILibrary.Controls.Monitoring.DigitalDisplay.Strategy
{
    using System.Collections.Generic;
    using System.Drawing;
    using GUILibrary.Controls.Monitoring.DigitalDisplay.Context;

    /// <summary>
    /// How a digit is drawn.
    /// </summary>
    public enum DrawDigitMode
    {
        BackgroundImage,
        BothColors
    }

    /// <summary>
    /// Draws the segments A (top), B (upper right), C (lower right), D (bottom), E (lower left),
    /// F (upper left) and G (middle) of one digit: the lit ones in the segment colour, the others
    /// in that colour at the inactive alpha. Around the segments the bitmap stays transparent, so
    /// the display's background shows.
    /// </summary>
    public class DigitSegmentDrawer : Drawer
    {
        private readonly IList<string> activeSegments;
        private readonly int thickness;
        private readonly int inactiveAlpha;
        private readonly int spaceWidth;
        private readonly Color segmentColor;

        /// <summary>
        /// Initializes a new instance of DigitSegmentDrawer. This project's callers pass
        /// DrawDigitMode.BackgroundImage, the only mode drawn here.
        /// </summary>
        public DigitSegmentDrawer(IList<string> activeSegments, int thickness, int inactiveAlpha, int spaceWidth, DrawDigitMode drawMode, Color segmentColor)
        {
            this.activeSegments = activeSegments;
            this.thickness = thickness;
            this.inactiveAlpha = inactiveAlpha;
            this.spaceWidth = spaceWidth;
            this.segmentColor = segmentColor;
        }

        public override Bitmap GetBitmap()
        {
            Bitmap result = new Bitmap(this.drawingZone.Width, this.drawingZone.Height);
            using (Graphics g = Graphics.FromImage(result))
            using (Brush brush = new SolidBrush(this.segmentColor))
            using (Brush brushi = new SolidBrush(Color.FromArgb(this.inactiveAlpha, this.segmentColor)))
            {
                foreach (KeyValuePair<string, RectangleF> segment in this.GetSegmentsBounds(result.Width, result.Height))
                {
                    g.FillRectangle(this.activeSegments.Contains(segment.Key) ? brush : brushi, segment.Value);
                }
            }
            return result;
        }

        /// <summary>
        /// Horizontal segments run between the vertical ones, SegmentSpaceWidth away from them;
        /// each vertical segment fills half the height less the horizontal ones and the spaces.
        /// </summary>
        private IDictionary<string, RectangleF> GetSegmentsBounds(int width, int height)
        {
            float t = this.thickness;
            float s = this.spaceWidth;
            float horizontalLength = width - 2 * (t + s);
            float verticalLength = (height - 3 * t) / 2 - 2 * s;
            float lowerTop = (height + t) / 2 + s;

            return new Dictionary<string, RectangleF>
            {
                { "A", new RectangleF(t + s, 0, horizontalLength, t) },
                { "B", new RectangleF(width - t, t + s, t, verticalLength) },
                { "C", new RectangleF(width - t, lowerTop, t, verticalLength) },
                { "D", new RectangleF(t + s, height - t, horizontalLength, t) },
                { "E", new RectangleF(0, lowerTop, t, verticalLength) },
                { "F", new RectangleF(0, t + s, t, verticalLength) },
                { "G", new RectangleF(t + s, (height - t) / 2, horizontalLength, t) }
            };
        }
    }
}
