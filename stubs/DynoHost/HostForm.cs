// Stand-in for the dyno program that hosts CANTool, not the real host: it composes the plug-ins
// in a folder with MEF, lists their menu entries under Plugins, replays dyno samples from a text
// file (rpm, wheel HP, wheel torque, aux1, aux2, aux3 per line) and shows every channel.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataConnection;
using PluginContracts;

namespace DynoHost
{
    public class HostForm : Form
    {
        public List<IDataIOProvider> plugins;
        public DynoDataConnection connection = new DynoDataConnection();
        string[] samples;
        int next;
        ListView channels = new ListView();
        Timer replay = new Timer();

        public HostForm(string pluginFolder, string sampleFile)
        {
            Text = "DynoHost";
            Width = 520;
            Height = 420;
            samples = File.ReadAllLines(sampleFile).Where(line => line.Trim() != "").ToArray();
            channels.Dock = DockStyle.Fill;
            channels.View = View.Details;
            channels.Columns.Add("Channel", 220);
            channels.Columns.Add("Value", 120);
            channels.Columns.Add("Unit", 80);
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem pluginMenu = new ToolStripMenuItem("Plugins");
            menu.Items.Add(pluginMenu);
            Controls.Add(channels);
            Controls.Add(menu);
            MainMenuStrip = menu;

            plugins = new CompositionContainer(new DirectoryCatalog(Path.GetFullPath(pluginFolder))).GetExportedValues<IDataIOProvider>().ToList();
            foreach (IDataIOProvider plugin in plugins)
            {
                plugin.initDynoDataConnection(connection, new Dictionary<string, OnePlugInDataConnection>());
                pluginMenu.DropDownItems.Add(plugin.pluginMenuEntry);
            }
            replay.Interval = 500;
            replay.Tick += replay_Tick;
            replay.Enabled = true;
        }

        void replay_Tick(object sender, EventArgs e)
        {
            double[] v = samples[next++ % samples.Length].Split(',').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            connection.polledDataSet.engineRPM = v[0];
            connection.polledDataSet.wheelHP.value = v[1];
            connection.polledDataSet.wheelTorque.value = v[2];
            connection.polledDataSet.aux = new[] { v[3], v[4], v[5] };
            connection.dataReceived();
            channels.Items.Clear();
            foreach (OnePlugInDataConnection c in plugins.SelectMany(p => p.pluginDataConnections))
                channels.Items.Add(new ListViewItem(new[] { c.name, c.y.ToString("0.###"), c.unit }));
        }

        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new HostForm(args[0], args[1]));
        }
    }
}
