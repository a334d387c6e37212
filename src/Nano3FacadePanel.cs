/*
 * Wraps one digital display control over a background image and passes three ushort values
 * straight through to that display.
 */
using System.Windows.Forms;

namespace DeviceView.TabsPanel.MonitoringPanel.SubPanels
{
    public partial class Nano3FacadePanel : UserControl
    {
        public Nano3FacadePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each property reads and writes the display child that InitializeComponent creates, so it
        /// only works after the constructor has run.
        /// </summary>
        internal ushort LD1A { get => nano3DigitalDisplay1.LD1A; set => nano3DigitalDisplay1.LD1A=value; }
        internal ushort LD2A { get => nano3DigitalDisplay1.LD2A; set => nano3DigitalDisplay1.LD2A = value; }
        internal ushort DOT1 { get => nano3DigitalDisplay1.DOT1; set => nano3DigitalDisplay1.DOT1 = value; }
    }
}
