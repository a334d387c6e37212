// The start: does the host framework's part for MonitoringDeviceHmiPanel and no more. It puts the
// device's parameters in the stand-in parameters manager, hands them to the panel, shows it, and
// writes the register values given on the command line (LD1A LD2A DOT1, each hex with 0x or
// decimal) as the host's reading of the device would.
namespace Example
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DeviceView.TabsPanel.MonitoringPanel.SubPanels;
    using ParametersManager.Architecture;
    using ParametersManager.Valorizations.Model;
    using ParametersManager.Valorizations.Groups;
    using ParametersManager.Valorizations.Parameters;

    static class Program
    {
        private static readonly string[] registerIds = { "LD1A", "LD2A", "DOT1" };

        [STAThread]
        static void Main(string[] args)
        {
            ParametersManagerPort port = new ParametersManagerPort("DeviceParametersManager");
            DeviceModel model = port.AddModel("DeviceParameters");
            model.AddGroup("ActiveMonitoringParameterList");
            ParameterGroup dataSet = model.AddGroup("MonitoringDataSet");
            foreach (string id in registerIds)
            {
                dataSet.AddParameter(model.AddParameter("RAM", id), id);
            }

            MonitoringDeviceHmiPanel panel = new MonitoringDeviceHmiPanel();
            panel.Dock = DockStyle.Fill;
            panel.UpdatePropertyValue("DATA_SOURCE_PMPORT_MODELID", new KeyValuePair<IParametersManagerPort, string>(port, "DeviceParameters"));
            panel.BuildLayout("DashBoard");
            panel.UpdatePropertyValue("DATA_SOURCE_DATASET", "MonitoringDataSet");

            Form form = new Form();
            form.Text = "Monitoring";
            form.ClientSize = panel.Size;
            form.Controls.Add(panel);
            form.FormClosed += (sender, e) =>
            {
                panel.DestroyLayout();
                panel.Unload();
            };

            foreach (IParameter parameter in model.GetGroup("ActiveMonitoringParameterList").GetParameters())
            {
                int index = Array.IndexOf(registerIds, parameter.Id);
                if (index < args.Length)
                {
                    ((Parameter)parameter).Value = ParseRegister(args[index]);
                }
            }

            Application.Run(form);
        }

        private static ushort ParseRegister(string text)
        {
            return text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                   ? Convert.ToUInt16(text.Substring(2), 16)
                   : ushort.Parse(text);
        }
    }
}
