// Stand-in for the maker's display control library: a cell of a digital display and the drawer
// that paints it.
namespace GUILibrary.Controls.Monitoring.DigitalDisplay
{
    using System.Windows.Forms;
    using GUILibrary.Controls.Monitoring.DigitalDisplay.Context;

    /// <summary>
    /// A cell of a digital display, painted by its drawer.
    /// </summary>
    public class DrawingZone : Control
    {
        private Drawer drawerObject;

        /// <summary>
        /// The drawer of this cell; it is handed the cell so that it can read its size.
        /// </summary>
        public Drawer DrawerObject
        {
            get
            {
                return this.drawerObject;
            }
            set
            {
                this.drawerObject = value;
                value.drawingZone = this;
            }
        }
    }
}

namespace GUILibrary.Controls.Monitoring.DigitalDisplay.Context
{
    using System.Drawing;

    /// <summary>
    /// Paints the content of one DrawingZone.
    /// </summary>
    public abstract class Drawer
    {
        protected internal DigitalDisplay.DrawingZone drawingZone;

        /// <summary>
        /// Returns a new bitmap of the zone's size; the caller owns it.
        /// </summary>
        public abstract Bitmap GetBitmap();
    }
}
