// Stand-in for the maker's display control library: a digital display laid out in cells, each a
// DrawingZone whose drawer paints it. Only the members that this project uses.
namespace GUILibrary.Controls.Monitoring
{
    using System.Drawing;
    using System.Windows.Forms;
    using GUILibrary.Controls.Monitoring.DigitalDisplay;
    using GUILibrary.Controls.Monitoring.DigitalDisplay.Strategy;
    using GUILibraryInterfaces.Common.PropertyModel;

    /// <summary>
    /// A display of NbDigit digits. Its DyamicNestedZone lays out one row of 2 x NbDigit + 1 cells
    /// between a top band and a bottom band: even columns are separators InterZoneWidth wide, odd
    /// columns the digits, which share the rest of the width.
    /// </summary>
    public abstract class PSDigitalDisplay : UserControl
    {
        private byte nbDigit;
        private int interZoneWidth;

        protected PSDigitalDisplay()
        {
            this.DyamicNestedZone = new TableLayoutPanel();
            this.DyamicNestedZone.Dock = DockStyle.Fill;
            this.DyamicNestedZone.Margin = new Padding(0);
            this.DyamicNestedZone.RowCount = 1;
            this.DyamicNestedZone.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            this.Controls.Add(this.DyamicNestedZone);
        }

        public TableLayoutPanel DyamicNestedZone { get; private set; }

        public PropertyBinding PSUnitCaption { get; } = new PropertyBinding();

        public PropertyBinding PSValue { get; } = new PropertyBinding();

        public string CaptionUnit { get; set; }

        public string Value { get; set; }

        public object PropertyObjectType { get; set; }

        public DrawDigitMode SegmentDrawMode { get; set; }

        public Color SegmentColor { get; set; }

        public int SegmentInactiveAlpha { get; set; }

        public int SegmentThickness { get; set; }

        public int SegmentSpaceWidth { get; set; }

        public int TopZoneHeight
        {
            get
            {
                return this.Padding.Top;
            }
            set
            {
                this.Padding = new Padding(0, value, 0, this.Padding.Bottom);
            }
        }

        public int BottomZoneHeight
        {
            get
            {
                return this.Padding.Bottom;
            }
            set
            {
                this.Padding = new Padding(0, this.Padding.Top, 0, value);
            }
        }

        public byte NbDigit
        {
            get
            {
                return this.nbDigit;
            }
            set
            {
                this.nbDigit = value;
                this.BuildNestedZone();
            }
        }

        public int InterZoneWidth
        {
            get
            {
                return this.interZoneWidth;
            }
            set
            {
                this.interZoneWidth = value;
                this.BuildNestedZone();
            }
        }

        /// <summary>
        /// When implemented must paint nested zone: give each cell of DyamicNestedZone its drawer.
        /// </summary>
        protected abstract void PaintNestedZone();

        /// <summary>
        /// Paints the background, lets PaintNestedZone set the drawers, then draws each cell's
        /// bitmap in its cell.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.PaintNestedZone();
            foreach (DrawingZone zone in this.DyamicNestedZone.Controls)
            {
                if (zone.DrawerObject != null)
                {
                    using (Bitmap bitmap = zone.DrawerObject.GetBitmap())
                    {
                        e.Graphics.DrawImage(bitmap, this.DyamicNestedZone.Left + zone.Left, this.DyamicNestedZone.Top + zone.Top);
                    }
                }
            }
        }

        private void BuildNestedZone()
        {
            this.DyamicNestedZone.Controls.Clear();
            this.DyamicNestedZone.ColumnStyles.Clear();
            this.DyamicNestedZone.ColumnCount = 2 * this.nbDigit + 1;
            for (int column = 0; column < this.DyamicNestedZone.ColumnCount; column++)
            {
                this.DyamicNestedZone.ColumnStyles.Add(column % 2 == 0
                                                       ? new ColumnStyle(SizeType.Absolute, this.interZoneWidth)
                                                       : new ColumnStyle(SizeType.Percent, 100f / this.nbDigit));
                DrawingZone zone = new DrawingZone();
                zone.Dock = DockStyle.Fill;
                zone.Margin = new Padding(0);
                this.DyamicNestedZone.Controls.Add(zone, column, 0);
            }
        }
    }
}
