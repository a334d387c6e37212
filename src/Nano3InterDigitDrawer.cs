/*
 * Draws the dot separators between digits as a bitmap sized to the owning drawing zone.
 * GetPointsBounds splits the zone height into three equal horizontal bands. GetBitmap then centres
 * a 5 by 5 square in one, two or all three of these bands, according to
 * Nano3InterDigitNumberOfPoints. Each square is filled with the full point colour when its
 * Nano3InterDigitActivePoints flag is set, and with the same colour at the inactive alpha
 * otherwise. All settings are fixed by the constructor, so a changed state needs a new drawer.
 */
namespace DeviceView.TabsPanel.MonitoringPanel.SubPanels
{
    using GUILibrary.Controls.Monitoring.DigitalDisplay.Context;
    using GUILibrary.Controls.Monitoring.DigitalDisplay.Strategy;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Enumeration of virgule position
    /// </summary>
    public enum Nano3InterDigitActivePoints
    {
        /// <summary>
        /// These are bit flags combined with |: each point has its own bit (1, 2, 4), and All is
        /// the three together, so tests use (value &amp; flag) == flag.
        /// </summary>
        None = 0,
        TopPoint = 1,
        MiddlePoint = 2,
        BottomPoint = 4,
        All = 7
    }

    /// <summary>
    /// Number of point in InterDigit tab
    /// </summary>
    public enum Nano3InterDigitNumberOfPoints
    {
        /// <summary>
        /// Selects which branch of GetBitmap runs; any other value matches no case, and the bitmap
        /// is returned with nothing drawn.
        /// </summary>
        OnePoint = 0,
        TwoPoints = 1,
        ThreePoints = 2
    }

    /// <summary>
    /// Drawer for InterDigit With A Virgule InterDigitStrategy
    /// </summary>
    public class Nano3InterDigitDrawer : Drawer
    {
        #region Fields
        /// <summary>
        /// Alpha for unlit points, passed to Color.FromArgb, which throws ArgumentException for
        /// values outside 0 to 255.
        /// </summary>
        private int inactiveAlpha;
        private Nano3InterDigitNumberOfPoints nbPoints;

        private Color pointsColor;

        /// <summary>
        /// The All default is replaced by the constructor argument in every instance.
        /// </summary>
        private Nano3InterDigitActivePoints activePoints = Nano3InterDigitActivePoints.All;

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of Nano3InterDigitDrawer.
        /// </summary>
        public Nano3InterDigitDrawer(Nano3InterDigitNumberOfPoints nbPoints, Nano3InterDigitActivePoints activePoints, Color pointsColor, int inactiveAlpha)
        {
            this.nbPoints = nbPoints;
            this.activePoints = activePoints;
            this.pointsColor = pointsColor;
            this.inactiveAlpha = inactiveAlpha;
        }
        #endregion

        #region Methods

        #region Public Methods
        /// <summary>
        /// Gets bitmap.
        /// </summary>
        /// <returns>the bitmap with the drawn points</returns>
        public override Bitmap GetBitmap()
        {
            // Sized from drawingZone, which must be non-null here; a zero width or height makes
            // the Bitmap constructor throw ArgumentException. The caller owns the returned bitmap
            // and must dispose it.
            Bitmap result = new Bitmap(drawingZone.Width,
                                                drawingZone.Height);
            Graphics g = Graphics.FromImage(result);
            try
            {
                Color activeColor;
                Color inactiveColor;

                activeColor = this.pointsColor;
                // Keeps the RGB of the active colour and replaces only the alpha, so unlit points
                // appear as faint copies instead of vanishing. With alpha 60 and pure red, the
                // unlit fill is ARGB (60, 255, 0, 0).
                inactiveColor = Color.FromArgb(this.inactiveAlpha,
                                               this.pointsColor);

                using (Brush brush=new SolidBrush(activeColor))
                using (Brush brushi=new SolidBrush(inactiveColor))
                {
                    RectangleF bounds = new RectangleF();
                    bounds.Width = 5;
                    bounds.Height = 5;
                    // Centres the square horizontally: for a zone 20 wide, X = 10 - 2.5 = 7.5.
                    bounds.X = drawingZone.Width/2f - bounds.Width/2;

                    RectangleF[] pointsBounds = this.GetPointsBounds(new Rectangle(0, 
                                                                                  0,
                                                                                  drawingZone.Width, 
                                                                                  drawingZone.Height));

                    switch (this.nbPoints)
                    {
                        #region one point
                        case Nano3InterDigitNumberOfPoints.OnePoint:

                            // Centres the square in the bottom band. With height 30 that band
                            // starts at Y 20 and is 10 high, so Y = 20 + 5 - 2.5 = 22.5. A single
                            // point responds only to BottomPoint.
                            bounds.Y = pointsBounds[0].Y +(pointsBounds[0].Height/2 - bounds.Height/2);

                           if ((this.activePoints & Nano3InterDigitActivePoints.BottomPoint)==Nano3InterDigitActivePoints.BottomPoint)        
                           {
                               g.FillRectangle(brush, bounds);
                           }
                            else
                            {
                                g.FillRectangle(brushi, bounds);
                           }

                            break;
                        #endregion

                        #region two points
                        case Nano3InterDigitNumberOfPoints.TwoPoints:

                            bounds.Y = pointsBounds[0].Y + (pointsBounds[0].Height / 2 - bounds.Height / 2);

                            if ((this.activePoints & Nano3InterDigitActivePoints.BottomPoint) == Nano3InterDigitActivePoints.BottomPoint)
                            {
                                g.FillRectangle(brush, bounds);
                            }
                            else
                            {
                                g.FillRectangle(brushi, bounds);
                            }

                            // The second point goes in the top band (pointsBounds[2]), skipping
                            // the middle band, and is driven by MiddlePoint, not TopPoint. Band
                            // 0's height is reused because all three bands are equal.
                            bounds.Y = pointsBounds[2].Y + (pointsBounds[0].Height / 2 - bounds.Height / 2);

                            if ((this.activePoints & Nano3InterDigitActivePoints.MiddlePoint) == Nano3InterDigitActivePoints.MiddlePoint)
                            {
                                g.FillRectangle(brush, bounds);
                            }
                            else
                            {
                                g.FillRectangle(brushi, bounds);
                            }
                      
                            break;
                        #endregion

                        #region three points
                        case Nano3InterDigitNumberOfPoints.ThreePoints:

                            bounds.Y = pointsBounds[0].Y + (pointsBounds[0].Height / 2 - bounds.Height / 2);

                            if ((this.activePoints & Nano3InterDigitActivePoints.BottomPoint) == Nano3InterDigitActivePoints.BottomPoint)
                            {
                                g.FillRectangle(brush, bounds);
                            }
                            else
                            {
                                g.FillRectangle(brushi, bounds);
                            }

                            // Three points fill the bottom, middle and top bands, matched to
                            // BottomPoint, MiddlePoint and TopPoint in that order; with height 30
                            // they land at Y 22.5, 12.5 and 2.5.
                            bounds.Y = pointsBounds[1].Y + (pointsBounds[0].Height / 2 - bounds.Height / 2);

                            if ((this.activePoints & Nano3InterDigitActivePoints.MiddlePoint) == Nano3InterDigitActivePoints.MiddlePoint)
                            {
                                g.FillRectangle(brush, bounds);
                            }
                            else
                            {
                                g.FillRectangle(brushi, bounds);
                            }

                            bounds.Y = pointsBounds[2].Y + (pointsBounds[0].Height / 2 - bounds.Height / 2);

                            if ((this.activePoints & Nano3InterDigitActivePoints.TopPoint) == Nano3InterDigitActivePoints.TopPoint)
                            {
                                g.FillRectangle(brush, bounds);
                            }
                            else
                            {
                                g.FillRectangle(brushi, bounds);
                            }
                          
                            break;
                        #endregion
                    }

                }


            }
            finally
            {
                // The Graphics is released even if drawing throws; the brushes are freed by their
                // using blocks.
                if (g!=null)
                {
                    g.Dispose();
                }
            }
            return result;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Returns bands ordered bottom to top: index 0 is the lowest third and index 2 the top
        /// third, each as wide as the container. For height 30 the Y values are 20, 10 and 0, each
        /// band 10 high.
        /// </summary>
        private RectangleF[] GetPointsBounds(Rectangle container)
        {
            RectangleF[] result = new RectangleF[3];
            result[0] = new RectangleF();
            result[1] = new RectangleF();
            result[2] = new RectangleF();

            result[0].X = 0;
            result[0].Y = container.Height - 1.0f / 3 * container.Height;
            result[0].Width = container.Width;
            result[0].Height = container.Height / 3f;

            result[1].X = 0;
            result[1].Y = container.Height - 2.0f / 3 * container.Height;
            result[1].Width = container.Width;
            result[1].Height = container.Height / 3f;

            result[2].X = 0;
            result[2].Y = 0;
            result[2].Width = container.Width;
            result[2].Height = container.Height / 3f;

            return result;
        }
        #endregion

        #endregion

    }
}
