// Stand-in for the dyno program's contract assemblies: only the members that CANTool uses.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataConnection;

namespace PluginContracts
{
    public delegate void ConfigChangeEventHandler(object sender, EventArgs e);

    public interface IDataIOProvider
    {
        event ConfigChangeEventHandler OnConfigurationChange;
        List<Keys> hotkeys { get; }
        void hotkeyPressed(Keys hotkey);
        string name { get; }
        string pluginDescription { get; }
        string version { get; }
        void initDynoDataConnection(DynoDataConnection d, Dictionary<string, OnePlugInDataConnection> p);
        ToolStripMenuItem pluginMenuEntry { get; }
        List<OnePlugInDataConnection> pluginDataConnections { get; }
    }
}

namespace DataConnection
{
    public class OnDataReceivedEventArgs : EventArgs
    {
    }

    public class DataValue
    {
        public double value;
    }

    public class DynoDataSet
    {
        public double engineRPM;
        public DataValue wheelHP = new DataValue();
        public DataValue wheelTorque = new DataValue();
        public double[] aux = new double[3];
    }

    public class DynoDataConnection
    {
        public DynoDataSet polledDataSet = new DynoDataSet();
        public event EventHandler<OnDataReceivedEventArgs> OnDynoDataReceived;

        public void dataReceived()
        {
            OnDynoDataReceived?.Invoke(this, new OnDataReceivedEventArgs());
        }
    }

    public class OnePlugInDataConnection
    {
        public string name;
        public string unit;
        public string pluginName;
        public int graphPane;
        public bool isY2Axis;
        public bool showGaugeInRunWindow;
        public bool applyNoiseFiltering;
        public double y;
    }
}
