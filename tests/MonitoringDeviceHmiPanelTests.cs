/*
 * xUnit tests that drive MonitoringDeviceHmiPanel through the in-memory parameters manager the way
 * the host does, then check its picture, its active-group bookkeeping and its property handling.
 * Start builds a new port, model and data set and can link the panel; Write sets a parameter's
 * Value, whose AttributeChanged event reaches the panel through the linker. The picture tests read
 * the red channel of pixels of picImage's bitmap at points computed from the facade layout
 * constants.
 */
namespace Tests
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using DeviceView.TabsPanel.MonitoringPanel.SubPanels;
    using Linker;
    using ParametersManager.Architecture;
    using ParametersManager.Valorizations.Groups;
    using ParametersManager.Valorizations.Model;
    using ParametersManager.Valorizations.Parameters;
    using Xunit;

    public class MonitoringDeviceHmiPanelTests
    {
        /// <summary>
        /// The panel is expected to fill this group with the registers it monitors; Start creates
        /// it empty.
        /// </summary>
        private const string ACTIVE_MONITORING_GROUP = "ActiveMonitoringParameterList";

        // The facade's layout from the .resx files: a 360 x 480 facade, the display at (60, 60),
        // 240 x 80, with bands of 10 and 15 around a row of 15-wide separators and digits.
        private const float ZONE_TOP = 70, ZONE_HEIGHT = 55, SEPARATOR_WIDTH = 15, DIGIT_WIDTH = 41.25f;

        /// <summary>
        /// Each Start replaces these, so a test that calls Start again works on a new model, group
        /// and panel.
        /// </summary>
        private DeviceModel model;
        private ParameterGroup dataSet;
        private MonitoringDeviceHmiPanel panel;

        /// <summary>
        /// Does the host's part as the example does, up to the links when linked is true.
        /// </summary>
        private void Start(bool linked = true)
        {
            // The port registers itself under "PM" in the static registry, replacing any earlier
            // port, so the linker's Find reaches this one.
            ParametersManagerPort port = new ParametersManagerPort("PM");
            this.model = port.AddModel("DeviceParameters");
            this.model.AddGroup(ACTIVE_MONITORING_GROUP);
            this.dataSet = this.model.AddGroup("DataSet");
            // HMIS is in the data set but not among the expected registers.
            foreach (string id in new[] { "LD1A", "LD2A", "DOT1", "HMIS" })
            {
                this.dataSet.AddParameter(this.model.AddParameter("RAM", id), id);
            }
            this.panel = new MonitoringDeviceHmiPanel();
            // As in Program, the data source is set before BuildLayout and the data set after it.
            this.panel.UpdatePropertyValue("DATA_SOURCE_PMPORT_MODELID", new KeyValuePair<IParametersManagerPort, string>(port, "DeviceParameters"));
            if (linked)
            {
                this.panel.BuildLayout("DashBoard");
                this.panel.UpdatePropertyValue("DATA_SOURCE_DATASET", "DataSet");
            }
        }

        /// <summary>
        /// Sets Value on the same Parameter object the model stored at its path, so
        /// AttributeChanged reaches any link registered on it; an unknown id gives null and throws
        /// here.
        /// </summary>
        private void Write(string id, object value)
        {
            ((Parameter)this.dataSet.GetParameter(id)).Value = value;
        }

        private void WriteRegisters(int ld1a, int ld2a, int dot1)
        {
            this.Write("LD1A", ld1a);
            this.Write("LD2A", ld2a);
            this.Write("DOT1", dot1);
        }

        /// <summary>
        /// Searches the panel's controls recursively; a name not found throws at the [0] index.
        /// </summary>
        private T Find<T>(string name) where T : Control
        {
            return (T)this.panel.Controls.Find(name, true)[0];
        }

        private string[] ActiveIds()
        {
            return this.model.GetGroup(ACTIVE_MONITORING_GROUP).GetParameters().Select(p => p.Id).ToArray();
        }

        // Where each part is sampled in its cell: x from the cell's left, y from the zone's top.
        private static readonly IDictionary<string, PointF> partPoints = new Dictionary<string, PointF>
        {
            { "A", new PointF(DIGIT_WIDTH / 2, 1) },
            { "B", new PointF(DIGIT_WIDTH - 2, 14) },
            { "C", new PointF(DIGIT_WIDTH - 2, 40) },
            { "D", new PointF(DIGIT_WIDTH / 2, ZONE_HEIGHT - 2) },
            { "E", new PointF(1, 40) },
            { "F", new PointF(1, 14) },
            { "G", new PointF(DIGIT_WIDTH / 2, 27) },
            { "Top", new PointF(SEPARATOR_WIDTH / 2, ZONE_HEIGHT / 6 * 1) },
            { "Middle", new PointF(SEPARATOR_WIDTH / 2, ZONE_HEIGHT / 6 * 3) },
            { "Bottom", new PointF(SEPARATOR_WIDTH / 2, ZONE_HEIGHT / 6 * 5) }
        };

        /// <summary>
        /// Red of the picture in a segment of a digit (1 to 4) or in a dot ("Top", "Middle" or
        /// "Bottom" band) of a separator (0 to 4): 255 lit, about 138 faded, 128 the background.
        /// </summary>
        private int Red(string kind, int index, string part)
        {
            // From the layout: 240 less five 15-wide separators leaves 165, or 41.25 per digit;
            // the zone top is 60 + 10 = 70 and its height 80 - 10 - 15 = 55. Separator i starts at
            // 60 + 56.25 x i; digit d, after separator d - 1, starts 41.25 earlier: digit 1 at 75,
            // separator 4 at 285. Pixels are read from the bitmap itself, so the picture box's
            // zoom does not matter.
            float left = 60 + (SEPARATOR_WIDTH + DIGIT_WIDTH) * index - (kind == "digit" ? DIGIT_WIDTH : 0);
            // Dot points sit mid-way in each third of the zone height: about 9.2, 27.5 and 45.8.
            PointF point = partPoints[part];
            return ((Bitmap)this.Find<PictureBox>("picImage").Image).GetPixel((int)(left + point.X), (int)(ZONE_TOP + point.Y)).R;
        }

        [Fact]
        public void StartShowsTheFacadeAtHalfSizeCentred()
        {
            this.Start();

            PictureBox picImage = this.Find<PictureBox>("picImage");
            // Half the 360 x 480 facade, centred in a panel 725 wide: (725 - 180) / 2 = 272.
            Assert.Equal(new Size(180, 240), picImage.ClientSize);
            Assert.Equal((725 - 180) / 2, picImage.Left);
        }

        [Fact]
        public void RegistersLightTheirSegmentsOnThePicture()
        {
            this.Start();

            this.WriteRegisters(0x0606, 0x0606, 0x0000);

            for (int digit = 1; digit <= 4; digit++)
            {
                Assert.Equal(255, this.Red("digit", digit, "B"));
                Assert.Equal(255, this.Red("digit", digit, "C"));
                foreach (string segment in new[] { "A", "D", "E", "F", "G" })
                {
                    // 129 to 200 excludes the background 128 and the lit 255, so a faded segment
                    // must be drawn, not missing.
                    Assert.InRange(this.Red("digit", digit, segment), 129, 200);
                }
            }
        }

        /// <summary>
        /// Each row sets one register and names the only listed point that must read 255; every
        /// other listed point must stay below 200. The last row expects none lit.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 0x01, "separator 0 Top")]
        [InlineData(0, 0, 0x10, "separator 0 Middle")]
        [InlineData(0, 0, 0x08, "separator 0 Bottom")]
        [InlineData(0, 0, 0x02, "separator 4 Top")]
        [InlineData(0, 0, 0x04, "separator 4 Bottom")]
        [InlineData(0, 0, 0x80, "digit 1 G")]
        [InlineData(0, 0, 0x40, "digit 2 G")]
        [InlineData(0, 0, 0x20, "digit 3 G")]
        [InlineData(0x8080, 0, 0, "separator 2 Bottom")]
        [InlineData(0, 0x8080, 0, "separator 3 Bottom")]
        [InlineData(0, 0, 0xFF00, "")]
        public void DotBitsLightOnlyTheirPoint(int ld1a, int ld2a, int dot1, string lit)
        {
            this.Start();

            this.WriteRegisters(ld1a, ld2a, dot1);

            string[] points =
            {
                "separator 0 Top", "separator 0 Middle", "separator 0 Bottom", "separator 1 Bottom",
                "separator 2 Top", "separator 2 Bottom", "separator 3 Bottom", "separator 4 Top",
                "separator 4 Bottom", "digit 1 G", "digit 2 G", "digit 3 G", "digit 4 G"
            };
            foreach (string point in points)
            {
                string[] words = point.Split(' ');
                int red = this.Red(words[0], int.Parse(words[1]), words[2]);
                Assert.True(point == lit ? red == 255 : red < 200, point + ": " + red);
            }
        }

        [Fact]
        public void OnlyTheRegistersRefreshThePicture()
        {
            this.Start();
            PictureBox picImage = this.Find<PictureBox>("picImage");

            this.Write("LD1A", 0x0606);
            Image first = picImage.Image;
            // Neither an HMIS write nor a notification called straight on the panel may replace
            // the Image object.
            this.Write("HMIS", 1);
            ((ILinkerOwner)this.panel).NotificationLinkedDataHasChanged("LD1A", 1);

            Assert.NotNull(first);
            Assert.Same(first, picImage.Image);
            this.Write("DOT1", 1);
            Assert.NotSame(first, picImage.Image);
        }

        [Fact]
        public void LayoutCountsTheActiveMonitoringParameters()
        {
            this.Start();
            Assert.Equal(new[] { "LD1A", "LD2A", "DOT1" }, this.ActiveIds());

            // A second BuildLayout then one DestroyLayout still leaves the three entries, so
            // builds and destroys must balance.
            this.panel.BuildLayout("DashBoard");
            this.panel.DestroyLayout();
            Assert.Equal(3, this.ActiveIds().Length);

            this.Start();
            this.panel.DestroyLayout();
            Assert.Empty(this.ActiveIds());

            this.Start();
            this.panel.Unload();
            this.panel.DestroyLayout();
            Assert.Equal(3, this.ActiveIds().Length);

            // Two panels on the same model share the group's entries until both are destroyed.
            this.Start();
            MonitoringDeviceHmiPanel other = new MonitoringDeviceHmiPanel();
            // The second panel gets the same port and model pair, read back through
            // GetPropertyValue.
            other.UpdatePropertyValue("DATA_SOURCE_PMPORT_MODELID", this.panel.GetPropertyValue("DATA_SOURCE_PMPORT_MODELID"));
            other.BuildLayout("DashBoard");
            this.panel.DestroyLayout();
            Assert.Equal(3, this.ActiveIds().Length);
            other.DestroyLayout();
            Assert.Empty(this.ActiveIds());
        }

        [Fact]
        public void HarmlessMistakesChangeNothing()
        {
            this.Start(false);
            // A value that is not a port and model pair must be ignored, leaving the group empty.
            this.panel.UpdatePropertyValue("DATA_SOURCE_PMPORT_MODELID", "not a data source");
            this.panel.BuildLayout("DashBoard");
            this.panel.DestroyLayout();
            Assert.Empty(this.ActiveIds());

            this.Start(false);
            // With a null data source the data set is still accepted, but a register write must
            // leave picImage without an image.
            this.panel.UpdatePropertyValue("DATA_SOURCE_PMPORT_MODELID", null);
            Assert.True(this.panel.UpdatePropertyValue("DATA_SOURCE_DATASET", "DataSet"));
            this.Write("LD1A", 0x0606);
            Assert.Null(this.Find<PictureBox>("picImage").Image);

            Assert.False(this.panel.UpdatePropertyValue("UNDECLARED", 1));
        }

        [Fact]
        public void ZoomScalesAndResizeCentresThePicture()
        {
            this.Start();
            TrackBar tbZoom = this.Find<TrackBar>("tbZoom");
            PictureBox picImage = this.Find<PictureBox>("picImage");

            tbZoom.Value = tbZoom.Maximum;
            // Setting Value raises ValueChanged but not Scroll, so the protected OnScroll is
            // invoked by reflection to raise Scroll as a user drag would.
            typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tbZoom, new object[] { EventArgs.Empty });
            // Full zoom shows the facade at 360 x 480, centred: (725 - 360) / 2 = 182.
            Assert.Equal(new Size(360, 480), picImage.ClientSize);
            Assert.Equal((725 - 360) / 2, picImage.Left);

            this.panel.Width = 925;
            Assert.Equal((925 - 360) / 2, picImage.Left);
        }
    }
}
