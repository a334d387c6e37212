/*
 * Renders a four-digit readout from three raw 16-bit words kept in ld1a, ld2a and dot1, which
 * callers set through the LD1A, LD2A and DOT1 properties. The constructor applies the designer
 * settings. Each PaintNestedZone call then runs SetDrawers, which splits every word into bytes,
 * tests the bytes against the segment masks and gives each zone in row 0 of DyamicNestedZone a
 * newly built drawer. Odd columns 1, 3, 5 and 7 get DigitSegmentDrawer instances fed with lists of
 * lit segment letters. Even columns 0 to 8 get Nano3InterDigitDrawer instances for the dots
 * between digits. Nothing is cached, so new register values show on the next nested-zone paint.
 */
namespace DeviceView.TabsPanel.MonitoringPanel.SubPanels
{
    using GUILibrary.Controls.Monitoring;
    using GUILibrary.Controls.Monitoring.DigitalDisplay;
    using GUILibrary.Controls.Monitoring.DigitalDisplay.Context;
    using GUILibrary.Controls.Monitoring.DigitalDisplay.Strategy;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Forms;

    public partial class Nano3DigitalDisplay : PSDigitalDisplay
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Nano3DigitalDisplay"/> class.
        /// </summary>
        public Nano3DigitalDisplay()
        {
            // Applies the designer values to the base control before any painting: four digits,
            // inter-zone width 30, inactive alpha 60 and background-image drawing mode.
            this.InitializeComponent();
        }

        /// <summary>
        /// Handles the paint event.
        /// </summary>
        /// <param name="pe">The <see cref="PaintEventArgs"/> instance containing the event data.</param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // Drawers are not touched here; SetDrawers runs from PaintNestedZone.
            base.OnPaint(pe);
           
        }

        /// <summary>
        /// When implemented must paint nested zone.
        /// </summary>
       protected override void PaintNestedZone()
        {        
                // Rebuilds the drawer of every zone from the current register fields on each call,
                // so one drawer is allocated per zone per call and no earlier drawer state is
                // kept.
                this.SetDrawers();
            
        }

        /// <summary>
        /// Sets the drawers for inter , unit and digit zones.
        /// </summary>
        private void SetDrawers()
        {
            #region Set DrawingZones Drawers

            DrawingZone dz;

            byte[] ld1aBytes;
            byte[] dot1Bytes;
            byte[] ld2aBytes;

            // GetBytes returns the two bytes of each ushort in platform byte order. On a
            // little-endian machine index 0 is the low byte and index 1 the high byte, so ld1a
            // 0x8206 gives ld1aBytes[0] = 0x06 and ld1aBytes[1] = 0x82.
            dot1Bytes = System.BitConverter.GetBytes(this.dot1);
            ld1aBytes = System.BitConverter.GetBytes(this.ld1a);
            ld2aBytes = System.BitConverter.GetBytes(this.ld2a);

            #region Inters
            // Column 0 is the leading three-dot separator, driven by dot1's low byte: L1 (1)
            // lights the top dot, L2 (16) the middle dot and L3 (8) the bottom dot. For example,
            // dot1Bytes[0] = 0x11 sets L1 and L2, giving TopPoint | MiddlePoint. If the position
            // is empty the cast yields null and the DrawerObject assignment throws
            // NullReferenceException.
            dz = (DrawingZone)this.DyamicNestedZone.GetControlFromPosition(0, 0);
            Nano3InterDigitActivePoints firstInterActivePoints = Nano3InterDigitActivePoints.None;
            if ((dot1Bytes[0] & DOT1_SEGMENT_L1) == DOT1_SEGMENT_L1)
            {
                firstInterActivePoints |= Nano3InterDigitActivePoints.TopPoint;
            }
            if ((dot1Bytes[0] & DOT1_SEGMENT_L2) == DOT1_SEGMENT_L2) 
            {
                firstInterActivePoints |= Nano3InterDigitActivePoints.MiddlePoint;
            }
            if ((dot1Bytes[0] & DOT1_SEGMENT_L3) == DOT1_SEGMENT_L3)
            {
                firstInterActivePoints |= Nano3InterDigitActivePoints.BottomPoint;
            }
        
            dz.DrawerObject = new Nano3InterDigitDrawer(Nano3InterDigitNumberOfPoints.ThreePoints,
                                                      firstInterActivePoints,
                                                      this.SegmentColor,
                                                      this.SegmentInactiveAlpha
                                                      );

            // Column 2 gets a single dot that is always drawn in the inactive colour, since no
            // register bit feeds it.
            dz = (DrawingZone)this.DyamicNestedZone.GetControlFromPosition(2, 0);
            dz.DrawerObject = new Nano3InterDigitDrawer(Nano3InterDigitNumberOfPoints.OnePoint,
                                                      Nano3InterDigitActivePoints.None,
                                                      this.SegmentColor,
                                                      this.SegmentInactiveAlpha
                                                      );

            // Column 4 shows two dots, but only the bottom one can light, from the point bit (128)
            // of ld1a's high byte. The top dot, which the drawer keys to MiddlePoint, stays dim
            // here.
            Nano3InterDigitActivePoints interActivePoints = Nano3InterDigitActivePoints.None;
            dz = (DrawingZone)this.DyamicNestedZone.GetControlFromPosition(4,0);
            if ((ld1aBytes[1] & LD1A_SEGMENT_POINT) == LD1A_SEGMENT_POINT)
            {
                interActivePoints |= Nano3InterDigitActivePoints.BottomPoint;
            }
          

            dz.DrawerObject = new Nano3InterDigitDrawer(Nano3InterDigitNumberOfPoints.TwoPoints,
                                                      interActivePoints,
                                                      this.SegmentColor,
                                                      this.SegmentInactiveAlpha);

            // The reset is required because interActivePoints is shared across zones; without it
            // column 4's bottom flag would carry into column 6. Column 6 is a single dot lit by
            // the point bit of ld2a's low byte.
            interActivePoints = Nano3InterDigitActivePoints.None;
            dz = (DrawingZone)this.DyamicNestedZone.GetControlFromPosition(6, 0);
            if ((ld2aBytes[0] & LD2A_SEGMENT_POINT) == LD2A_SEGMENT_POINT)
            {
                interActivePoints |= Nano3InterDigitActivePoints.BottomPoint;
            }

            dz.DrawerObject = new Nano3InterDigitDrawer(Nano3InterDigitNumberOfPoints.OnePoint,
                                                      interActivePoints,
                                                      this.SegmentColor,
                                                      this.SegmentInactiveAlpha);

            // In column 8, UDP (2) in dot1's low byte lights the upper dot, which the two-point
            // drawer keys to MiddlePoint, and DP2 (4) lights the lower dot.
            interActivePoints = Nano3InterDigitActivePoints.None;
            dz = (DrawingZone)this.DyamicNestedZone.GetControlFromPosition(8, 0);
            if ((dot1Bytes[0] & DOT1_SEGMENT_UDP) == DOT1_SEGMENT_UDP)
            {
                interActivePoints |= Nano3InterDigitActivePoints.MiddlePoint;
            }
            if ((dot1Bytes[0] & DOT1_SEGMENT_DP2) == DOT1_SEGMENT_DP2)
            {
                interActivePoints |= Nano3InterDigitActivePoints.BottomPoint;
            }

            dz.DrawerObject = new Nano3InterDigitDrawer(Nano3InterDigitNumberOfPoints.TwoPoints,
                                                      interActivePoints,
                                                      this.SegmentColor,
                                                      this.SegmentInactiveAlpha);
            #endregion

            #region Digits
            // Each digit's lit segments are collected as the letters A to G in that fixed order,
            // and the drawer receives only the letters, not the raw byte. For example,
            // ld1aBytes[0] = 0x06 sets B (2) and C (4), giving {"B","C"}.
            IList<string> litSegments=new List<string>();

            if ((ld1aBytes[0] & LD1A_SEGMENT_A) ==LD1A_SEGMENT_A)
            {
                litSegments.Add("A");
            }
            if ((ld1aBytes[0] & LD1A_SEGMENT_B) ==LD1A_SEGMENT_B)
            {
                litSegments.Add("B");
            }
            if ((ld1aBytes[0] & LD1A_SEGMENT_C) ==LD1A_SEGMENT_C)
            {
                litSegments.Add("C");
            }
            if ((ld1aBytes[0] & LD1A_SEGMENT_D) ==LD1A_SEGMENT_D)
            {
                litSegments.Add("D");
            }
            if ((ld1aBytes[0] & LD1A_SEGMENT_E) ==LD1A_SEGMENT_E)
            {
                litSegments.Add("E");
            }
            if ((ld1aBytes[0] & LD1A_SEGMENT_F) ==LD1A_SEGMENT_F)
            {
                litSegments.Add("F");
            }

            // The first digit's G segment lights from either its own G bit (64) or G1 (128) in
            // dot1's low byte; either source alone is enough.
            if (((ld1aBytes[0] & LD1A_SEGMENT_G) ==LD1A_SEGMENT_G) || ((dot1Bytes[0] & DOT1_SEGMENT_G1)==DOT1_SEGMENT_G1))
            {
                litSegments.Add("G");
            }


            // The first digit goes in column 1. The draw mode is passed as a literal
            // BackgroundImage, so the SegmentDrawMode property does not feed these drawers.
            dz = (DrawingZone)this.DyamicNestedZone.GetControlFromPosition(1, 0);
            dz.DrawerObject = new DigitSegmentDrawer(litSegments,
                                           this.SegmentThickness,
                                           this.SegmentInactiveAlpha,
                                           this.SegmentSpaceWidth,
                                           GUILibrary.Controls.Monitoring.DigitalDisplay.Strategy.DrawDigitMode.BackgroundImage,
                                           this.SegmentColor
                                           );

            
            // A fresh list is created rather than the old one being cleared, so the list already
            // handed to the column 1 drawer is left unchanged. The second digit reads ld1a's high
            // byte, and G2 (64) of dot1 can also light its G segment.
            litSegments = new List<string>();
            if ((ld1aBytes[1] & LD1A_SEGMENT_A) == LD1A_SEGMENT_A)
            {
                litSegments.Add("A");
            }
            if ((ld1aBytes[1] & LD1A_SEGMENT_B) == LD1A_SEGMENT_B)
            {
                litSegments.Add("B");
            }
            if ((ld1aBytes[1] & LD1A_SEGMENT_C) == LD1A_SEGMENT_C)
            {
                litSegments.Add("C");
            }
            if ((ld1aBytes[1] & LD1A_SEGMENT_D) == LD1A_SEGMENT_D)
            {
                litSegments.Add("D");
            }
            if ((ld1aBytes[1] & LD1A_SEGMENT_E) == LD1A_SEGMENT_E)
            {
                litSegments.Add("E");
            }
            if ((ld1aBytes[1] & LD1A_SEGMENT_F) == LD1A_SEGMENT_F)
            {
                litSegments.Add("F");
            }

            if (((ld1aBytes[1] & LD1A_SEGMENT_G) == LD1A_SEGMENT_G) || ((dot1Bytes[0] & DOT1_SEGMENT_G2) == DOT1_SEGMENT_G2))
            {
                litSegments.Add("G");
            }

            // The second digit sits in column 3, between separator columns 2 and 4.
            dz = (DrawingZone)this.DyamicNestedZone.GetControlFromPosition(3, 0);
            dz.DrawerObject = new DigitSegmentDrawer(litSegments,
                                           this.SegmentThickness,
                                           this.SegmentInactiveAlpha,
                                           this.SegmentSpaceWidth,
                                           GUILibrary.Controls.Monitoring.DigitalDisplay.Strategy.DrawDigitMode.BackgroundImage,
                                           this.SegmentColor
                                           );


            // The third digit reads ld2a's low byte; G3 (32) of dot1 can also light its G segment.
            litSegments = new List<string>();
            if ((ld2aBytes[0] & LD2A_SEGMENT_A) == LD2A_SEGMENT_A)
            {
                litSegments.Add("A");
            }
            if ((ld2aBytes[0] & LD2A_SEGMENT_B) == LD2A_SEGMENT_B)
            {
                litSegments.Add("B");
            }
            if ((ld2aBytes[0] & LD2A_SEGMENT_C) == LD2A_SEGMENT_C)
            {
                litSegments.Add("C");
            }
            if ((ld2aBytes[0] & LD2A_SEGMENT_D) == LD2A_SEGMENT_D)
            {
                litSegments.Add("D");
            }
            if ((ld2aBytes[0] & LD2A_SEGMENT_E) == LD2A_SEGMENT_E)
            {
                litSegments.Add("E");
            }
            if ((ld2aBytes[0] & LD2A_SEGMENT_F) == LD2A_SEGMENT_F)
            {
                litSegments.Add("F");
            }

            if (((ld2aBytes[0] & LD2A_SEGMENT_G) == LD2A_SEGMENT_G) || ((dot1Bytes[0] & DOT1_SEGMENT_G3) == DOT1_SEGMENT_G3))
            {
                litSegments.Add("G");
            }

            // Column 5 holds the third digit.
            dz = (DrawingZone)this.DyamicNestedZone.GetControlFromPosition(5, 0);
            dz.DrawerObject = new DigitSegmentDrawer(litSegments,
                                           this.SegmentThickness,
                                           this.SegmentInactiveAlpha,
                                           this.SegmentSpaceWidth,
                                           GUILibrary.Controls.Monitoring.DigitalDisplay.Strategy.DrawDigitMode.BackgroundImage,
                                           this.SegmentColor
                                        );


            // The fourth digit reads ld2a's high byte, and its G segment has no dot1 alternative.
            litSegments = new List<string>();
            if ((ld2aBytes[1] & LD2A_SEGMENT_A) == LD2A_SEGMENT_A)
            {
                litSegments.Add("A");
            }
            if ((ld2aBytes[1] & LD2A_SEGMENT_B) == LD2A_SEGMENT_B)
            {
                litSegments.Add("B");
            }
            if ((ld2aBytes[1] & LD2A_SEGMENT_C) == LD2A_SEGMENT_C)
            {
                litSegments.Add("C");
            }
            if ((ld2aBytes[1] & LD2A_SEGMENT_D) == LD2A_SEGMENT_D)
            {
                litSegments.Add("D");
            }
            if ((ld2aBytes[1] & LD2A_SEGMENT_E) == LD2A_SEGMENT_E)
            {
                litSegments.Add("E");
            }
            if ((ld2aBytes[1] & LD2A_SEGMENT_F) == LD2A_SEGMENT_F)
            {
                litSegments.Add("F");
            }

            if ((ld2aBytes[1] & LD2A_SEGMENT_G) == LD2A_SEGMENT_G)
            {
                litSegments.Add("G");
            }

            // Column 7 holds the last digit, followed by the separator in column 8.
            dz = (DrawingZone)this.DyamicNestedZone.GetControlFromPosition(7, 0);
            dz.DrawerObject = new DigitSegmentDrawer(litSegments,
                                           this.SegmentThickness,
                                           this.SegmentInactiveAlpha,
                                           this.SegmentSpaceWidth,
                                           GUILibrary.Controls.Monitoring.DigitalDisplay.Strategy.DrawDigitMode.BackgroundImage,
                                           this.SegmentColor
                                           );

            #endregion
            #endregion
        }
    }
}
