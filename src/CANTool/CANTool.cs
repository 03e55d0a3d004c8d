/*
 * Publishes up to three groups of readings (ECU values, eight EGT channels and eight lambda
 * channels) to the host dyno software as plugin data connections, and copies a few of the host's
 * polled values into static floats. The constructor reads the saved settings once to decide which
 * groups exist, configures each connection and adds it to the list the host reads through
 * pluginDataConnections. After the host calls initDynoDataConnection, every dyno data event copies
 * the current numbers from the shared CANToolConfig instance into the y of each enabled
 * connection. A separate timer, created disabled, copies engine RPM, wheel power, torque and aux
 * inputs from the connection's polled data set. The menu entry opens that same configuration
 * object as a dialog.
 */
using System;
using System.Collections.Generic;
using PluginContracts;
using System.ComponentModel.Composition;
using DataConnection;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;

namespace CANTool
{
    /// <summary>
    /// MEF export: a composition container that imports IDataIOProvider can discover this class and
    /// create it through its public parameterless constructor.
    /// </summary>
    [Export(typeof(IDataIOProvider))]
    public class CANTool : IDataIOProvider
    {
        /// <summary>
        /// In this class these are written only by dynodata_Tick. Because they are static, every
        /// instance shares them and they can be read without a reference to the plugin. They stay
        /// at 0 until the timer has ticked while a connection is set.
        /// </summary>
        public static float DRPM, DHP, DNM, AUX1, AUX2, AUX3, EGT;
        /// <summary>
        /// Set by initDynoDataConnection and null until then, which is why dynodata_Tick checks it
        /// before reading.
        /// </summary>
        private DataConnection.DynoDataConnection dynoDataConnection;
        public event ConfigChangeEventHandler OnConfigurationChange;
        /// <summary>
        /// The plugin declares no hotkeys: this returns null rather than an empty list, and
        /// hotkeyPressed below does nothing.
        /// </summary>
        public List<Keys> hotkeys { get { return null; } }
        public void hotkeyPressed(Keys hotkey) { }
        public string name { get { return "CANTool"; } }
        public string pluginDescription { get { return "Provides a interface between CAN Bus and dyno software,\r\n#  MADE  BY            \r\n#    / \\ / \\ / \\ / \\ / \\  / \\ \r\n#   ( a )( u)( t )( h )( o )( r )\r\n#    \\_/\\_/\\_/\\_/\\_/\\_/ 2019"; } }
        public string version {  get { return "1.0" ;} }
        /// <summary>
        /// Stores the host's connection and subscribes DynoDataReceivedEventHandler to its data
        /// event. Each call adds one more subscription, so calling this twice would run the handler
        /// twice per event.
        /// </summary>
        public void initDynoDataConnection(DynoDataConnection d, Dictionary<string, OnePlugInDataConnection> p)
        {
            dynoDataConnection = d;
            dynoDataConnection.OnDynoDataReceived += DynoDataReceivedEventHandler;
        }

 
        /// <summary>
        /// Menu item the host gets through pluginMenuEntry; the constructor names it and wires its
        /// click to open the configuration dialog.
        /// </summary>
        ToolStripMenuItem menuEntry = new ToolStripMenuItem();
        /// <summary>
        /// Backing list for pluginDataConnections. The field initializer creates it before the
        /// constructor body adds to it, and it holds only the groups whose setting flag was on at
        /// construction.
        /// </summary>
        List<OnePlugInDataConnection> data = new List<OnePlugInDataConnection>();
        /// <summary>
        /// Every connection object is created here regardless of the settings, so the event handler
        /// can assign y on any of them without null checks. Only the enabled groups go into the
        /// list the host sees.
        /// </summary>
        OnePlugInDataConnection ECURPM = new OnePlugInDataConnection();
        OnePlugInDataConnection ECUTPS = new OnePlugInDataConnection();
        OnePlugInDataConnection ECUIAT = new OnePlugInDataConnection();
        OnePlugInDataConnection ECUMAP = new OnePlugInDataConnection();
        OnePlugInDataConnection ECUINJPW = new OnePlugInDataConnection();
        OnePlugInDataConnection ECUAIN1 = new OnePlugInDataConnection();
        OnePlugInDataConnection ECUAIN2 = new OnePlugInDataConnection();
        OnePlugInDataConnection ECUAIN3 = new OnePlugInDataConnection();
        OnePlugInDataConnection ECUAIN4 = new OnePlugInDataConnection();
        OnePlugInDataConnection ECUAIN5 = new OnePlugInDataConnection();
        OnePlugInDataConnection ECUAIN6 = new OnePlugInDataConnection();
        OnePlugInDataConnection ECUSPEED = new OnePlugInDataConnection();
        OnePlugInDataConnection ECUOILT = new OnePlugInDataConnection();
        OnePlugInDataConnection ECUOILP = new OnePlugInDataConnection();
        OnePlugInDataConnection ECUFUELP = new OnePlugInDataConnection();
        OnePlugInDataConnection ECUCLT = new OnePlugInDataConnection();
        OnePlugInDataConnection ECUIGNANG = new OnePlugInDataConnection();
        OnePlugInDataConnection ECUDWELL = new OnePlugInDataConnection();
        OnePlugInDataConnection ECULAMBDA = new OnePlugInDataConnection();
        OnePlugInDataConnection ECUECUTEMP = new OnePlugInDataConnection();
        OnePlugInDataConnection ECUBATT = new OnePlugInDataConnection();
        OnePlugInDataConnection EGT1 = new OnePlugInDataConnection();
        OnePlugInDataConnection EGT2 = new OnePlugInDataConnection();
        OnePlugInDataConnection EGT3 = new OnePlugInDataConnection();
        OnePlugInDataConnection EGT4 = new OnePlugInDataConnection();
        OnePlugInDataConnection EGT5 = new OnePlugInDataConnection();
        OnePlugInDataConnection EGT6 = new OnePlugInDataConnection();
        OnePlugInDataConnection EGT7 = new OnePlugInDataConnection();
        OnePlugInDataConnection EGT8 = new OnePlugInDataConnection();
        OnePlugInDataConnection LAM1 = new OnePlugInDataConnection();
        OnePlugInDataConnection LAM2 = new OnePlugInDataConnection();
        OnePlugInDataConnection LAM3 = new OnePlugInDataConnection();
        OnePlugInDataConnection LAM4 = new OnePlugInDataConnection();
        OnePlugInDataConnection LAM5 = new OnePlugInDataConnection();
        OnePlugInDataConnection LAM6 = new OnePlugInDataConnection();
        OnePlugInDataConnection LAM7 = new OnePlugInDataConnection();
        OnePlugInDataConnection LAM8 = new OnePlugInDataConnection();
        /// <summary>
        /// One configuration object per plugin. It is shown as the dialog on each menu click and is
        /// also where DynoDataReceivedEventHandler reads its values, so its fields are where
        /// configuration values pass to the published connections.
        /// </summary>
        CANToolConfig CANToolConfig = new CANToolConfig();


        /// <summary>
        /// The field initializers above run first, so the list and all connection objects already
        /// exist when this body fills them in. Settings are read once here; turning a group on
        /// later does not add its connections to the list.
        /// </summary>
        public CANTool()
        {
            menuEntry.Name = "menuEntry";
            menuEntry.Text = "CANTool";
            menuEntry.Click += new EventHandler(this.menuItem_Click);

            // At 50 ms the timer fires about 20 times per second. A Windows Forms timer raises
            // Tick on the UI thread through the message loop, so one run of dynodata_Tick never
            // overlaps another.
            dynodata.Interval = 50;
            dynodata.Tick += dynodata_Tick;
            // The timer starts disabled, so dynodata_Tick runs only after something sets Enabled
            // or calls Start.
            dynodata.Enabled = false;

            // The emublack flag enables 21 ECU connections. All of them use graph pane 1, the
            // second Y axis, a run-window gauge and noise filtering; they differ only in name and
            // unit.
            if (Properties.Settings.Default.emublack)
            {
                ECURPM.name = "RPM[CANTool]";
                ECURPM.unit = "RPM";
                ECURPM.graphPane = 1;
                ECURPM.isY2Axis = true;
                ECURPM.showGaugeInRunWindow = true;
                ECURPM.applyNoiseFiltering = true;
                ECUTPS.name = "TPS[CANTool]";
                ECUTPS.unit = "%";
                ECUTPS.graphPane = 1;
                ECUTPS.isY2Axis = true;
                ECUTPS.showGaugeInRunWindow = true;
                ECUTPS.applyNoiseFiltering = true;
                ECUIAT.name = "IAT[CANTool]";
                ECUIAT.unit = "C";
                ECUIAT.graphPane = 1;
                ECUIAT.isY2Axis = true;
                ECUIAT.showGaugeInRunWindow = true;
                ECUIAT.applyNoiseFiltering = true;
                ECUMAP.name = "MAP[CANTool]";
                ECUMAP.unit = "";
                ECUMAP.graphPane = 1;
                ECUMAP.isY2Axis = true;
                ECUMAP.showGaugeInRunWindow = true;
                ECUMAP.applyNoiseFiltering = true;
                ECUINJPW.name = "INJPW[CANTool]";
                ECUINJPW.unit = "ms";
                ECUINJPW.graphPane = 1;
                ECUINJPW.isY2Axis = true;
                ECUINJPW.showGaugeInRunWindow = true;
                ECUINJPW.applyNoiseFiltering = true;
                ECUAIN1.name = "AIN1[CANTool]";
                ECUAIN1.unit = "V";
                ECUAIN1.graphPane = 1;
                ECUAIN1.isY2Axis = true;
                ECUAIN1.showGaugeInRunWindow = true;
                ECUAIN1.applyNoiseFiltering = true;
                ECUAIN2.name = "AIN2[CANTool]";
                ECUAIN2.unit = "V";
                ECUAIN2.graphPane = 1;
                ECUAIN2.isY2Axis = true;
                ECUAIN2.showGaugeInRunWindow = true;
                ECUAIN2.applyNoiseFiltering = true;
                ECUAIN3.name = "AIN3[CANTool]";
                ECUAIN3.unit = "V";
                ECUAIN3.graphPane = 1;
                ECUAIN3.isY2Axis = true;
                ECUAIN3.showGaugeInRunWindow = true;
                ECUAIN3.applyNoiseFiltering = true;
                ECUAIN4.name = "AIN4[CANTool]";
                ECUAIN4.unit = "V";
                ECUAIN4.graphPane = 1;
                ECUAIN4.isY2Axis = true;
                ECUAIN4.showGaugeInRunWindow = true;
                ECUAIN4.applyNoiseFiltering = true;
                ECUAIN5.name = "AIN5[CANTool]";
                ECUAIN5.unit = "V";
                ECUAIN5.graphPane = 1;
                ECUAIN5.isY2Axis = true;
                ECUAIN5.showGaugeInRunWindow = true;
                ECUAIN5.applyNoiseFiltering = true;
                ECUAIN6.name = "AIN6[CANTool]";
                ECUAIN6.unit = "V";
                ECUAIN6.graphPane = 1;
                ECUAIN6.isY2Axis = true;
                ECUAIN6.showGaugeInRunWindow = true;
                ECUAIN6.applyNoiseFiltering = true;
                ECUSPEED.name = "Speed[CANTool]";
                ECUSPEED.unit = "KPH";
                ECUSPEED.graphPane = 1;
                ECUSPEED.isY2Axis = true;
                ECUSPEED.showGaugeInRunWindow = true;
                ECUSPEED.applyNoiseFiltering = true;
                ECUOILT.name = "OILTemp[CANTool]";
                ECUOILT.unit = "V";
                ECUOILT.graphPane = 1;
                ECUOILT.isY2Axis = true;
                ECUOILT.showGaugeInRunWindow = true;
                ECUOILT.applyNoiseFiltering = true;
                ECUOILP.name = "OILPressure[CANTool]";
                ECUOILP.unit = "psi";
                ECUOILP.graphPane = 1;
                ECUOILP.isY2Axis = true;
                ECUOILP.showGaugeInRunWindow = true;
                ECUOILP.applyNoiseFiltering = true;
                ECUFUELP.name = "FUELPressure[CANTool]";
                ECUFUELP.unit = "psi";
                ECUFUELP.graphPane = 1;
                ECUFUELP.isY2Axis = true;
                ECUFUELP.showGaugeInRunWindow = true;
                ECUFUELP.applyNoiseFiltering = true;
                ECUCLT.name = "ECT[CANTool]";
                ECUCLT.unit = "C";
                ECUCLT.graphPane = 1;
                ECUCLT.isY2Axis = true;
                ECUCLT.showGaugeInRunWindow = true;
                ECUCLT.applyNoiseFiltering = true;
                ECUIGNANG.name = "IGNAngle[CANTool]";
                ECUIGNANG.unit = "";
                ECUIGNANG.graphPane = 1;
                ECUIGNANG.isY2Axis = true;
                ECUIGNANG.showGaugeInRunWindow = true;
                ECUIGNANG.applyNoiseFiltering = true;
                ECUDWELL.name = "DWELL[CANTool]";
                ECUDWELL.unit = "";
                ECUDWELL.graphPane = 1;
                ECUDWELL.isY2Axis = true;
                ECUDWELL.showGaugeInRunWindow = true;
                ECUDWELL.applyNoiseFiltering = true;
                ECULAMBDA.name = "LAMBDA[CANTool]";
                ECULAMBDA.unit = "";
                ECULAMBDA.graphPane = 1;
                ECULAMBDA.isY2Axis = true;
                ECULAMBDA.showGaugeInRunWindow = true;
                ECULAMBDA.applyNoiseFiltering = true;
                ECUECUTEMP.name = "ECUTEMP[CANTool]";
                ECUECUTEMP.unit = "C";
                ECUECUTEMP.graphPane = 1;
                ECUECUTEMP.isY2Axis = true;
                ECUECUTEMP.showGaugeInRunWindow = true;
                ECUECUTEMP.applyNoiseFiltering = true;
                ECUBATT.name = "BATTERY[CANTool]";
                ECUBATT.unit = "V";
                ECUBATT.graphPane = 1;
                ECUBATT.isY2Axis = true;
                ECUBATT.showGaugeInRunWindow = true;
                ECUBATT.applyNoiseFiltering = true;

                // The order of these adds is the order in which the host receives the channels.
                // With all three flags on, the list holds 21 ECU entries, then 8 EGT, then 8
                // lambda, 37 in total.
                pluginDataConnections.Add(ECURPM);
                pluginDataConnections.Add(ECUTPS);
                pluginDataConnections.Add(ECUIAT);
                pluginDataConnections.Add(ECUMAP);
                pluginDataConnections.Add(ECUINJPW);
                pluginDataConnections.Add(ECUAIN1);
                pluginDataConnections.Add(ECUAIN2);
                pluginDataConnections.Add(ECUAIN3);
                pluginDataConnections.Add(ECUAIN4);
                pluginDataConnections.Add(ECUAIN5);
                pluginDataConnections.Add(ECUAIN6);
                pluginDataConnections.Add(ECUSPEED);
                pluginDataConnections.Add(ECUOILT);
                pluginDataConnections.Add(ECUOILP);
                pluginDataConnections.Add(ECUFUELP);
                pluginDataConnections.Add(ECUCLT);
                pluginDataConnections.Add(ECUIGNANG);
                pluginDataConnections.Add(ECUDWELL);
                pluginDataConnections.Add(ECULAMBDA);
                pluginDataConnections.Add(ECUECUTEMP);
                pluginDataConnections.Add(ECUBATT);
            }
            // Eight EGT connections in degrees C, with the same display options as the ECU group.
            if (Properties.Settings.Default.EGTGuage)
            {
                EGT1.name = "EGT1 [CANTool]";
                EGT1.unit = "C";
                EGT1.graphPane = 1;
                EGT1.isY2Axis = true;
                EGT1.showGaugeInRunWindow = true;
                EGT1.applyNoiseFiltering = true;

                EGT2.name = "EGT2 [CANTool]";
                EGT2.unit = "C";
                EGT2.graphPane = 1;
                EGT2.isY2Axis = true;
                EGT2.showGaugeInRunWindow = true;
                EGT2.applyNoiseFiltering = true;

                EGT3.name = "EGT3 [CANTool]";
                EGT3.unit = "C";
                EGT3.graphPane = 1;
                EGT3.isY2Axis = true;
                EGT3.showGaugeInRunWindow = true;
                EGT3.applyNoiseFiltering = true;

                EGT4.name = "EGT4 [CANTool]";
                EGT4.unit = "C";
                EGT4.graphPane = 1;
                EGT4.isY2Axis = true;
                EGT4.showGaugeInRunWindow = true;
                EGT4.applyNoiseFiltering = true;

                EGT5.name = "EGT5 [CANTool]";
                EGT5.unit = "C";
                EGT5.graphPane = 1;
                EGT5.isY2Axis = true;
                EGT5.showGaugeInRunWindow = true;
                EGT5.applyNoiseFiltering = true;

                EGT6.name = "EGT6 [CANTool]";
                EGT6.unit = "C";
                EGT6.graphPane = 1;
                EGT6.isY2Axis = true;
                EGT6.showGaugeInRunWindow = true;
                EGT6.applyNoiseFiltering = true;

                EGT7.name = "EGT7 [CANTool]";
                EGT7.unit = "C";
                EGT7.graphPane = 1;
                EGT7.isY2Axis = true;
                EGT7.showGaugeInRunWindow = true;
                EGT7.applyNoiseFiltering = true;

                EGT8.name = "EGT8 [CANTool]";
                EGT8.unit = "C";
                EGT8.graphPane = 1;
                EGT8.isY2Axis = true;
                EGT8.showGaugeInRunWindow = true;
                EGT8.applyNoiseFiltering = true;

                pluginDataConnections.Add(EGT1);
                pluginDataConnections.Add(EGT2);
                pluginDataConnections.Add(EGT3);
                pluginDataConnections.Add(EGT4);
                pluginDataConnections.Add(EGT5);
                pluginDataConnections.Add(EGT6);
                pluginDataConnections.Add(EGT7);
                pluginDataConnections.Add(EGT8);

            }

            // Eight lambda connections. Unlike the other groups, their unit is not set here; it is
            // chosen below from the AFRUnit setting.
            if (Properties.Settings.Default.LambdaGuage)
            {
                LAM1.name = "Lambda1 [CANTool]";
                LAM1.graphPane = 1;
                LAM1.isY2Axis = true;
                LAM1.showGaugeInRunWindow = true;
                LAM1.applyNoiseFiltering = true;

                LAM2.name = "Lambda2 [CANTool]";
                LAM2.graphPane = 1;
                LAM2.isY2Axis = true;
                LAM2.showGaugeInRunWindow = true;
                LAM2.applyNoiseFiltering = true;

                LAM3.name = "Lambda3 [CANTool]";
                LAM3.graphPane = 1;
                LAM3.isY2Axis = true;
                LAM3.showGaugeInRunWindow = true;
                LAM3.applyNoiseFiltering = true;

                LAM4.name = "Lambda4 [CANTool]";
                LAM4.graphPane = 1;
                LAM4.isY2Axis = true;
                LAM4.showGaugeInRunWindow = true;
                LAM4.applyNoiseFiltering = true;

                LAM5.name = "Lambda5 [CANTool]";
                LAM5.graphPane = 1;
                LAM5.isY2Axis = true;
                LAM5.showGaugeInRunWindow = true;
                LAM5.applyNoiseFiltering = true;

                LAM6.name = "Lambda6 [CANTool]";
                LAM6.graphPane = 1;
                LAM6.isY2Axis = true;
                LAM6.showGaugeInRunWindow = true;
                LAM6.applyNoiseFiltering = true;

                LAM7.name = "Lambda7 [CANTool]";
                LAM7.graphPane = 1;
                LAM7.isY2Axis = true;
                LAM7.showGaugeInRunWindow = true;
                LAM7.applyNoiseFiltering = true;

                LAM8.name = "Lambda8 [CANTool]";
                LAM8.graphPane = 1;
                LAM8.isY2Axis = true;
                LAM8.showGaugeInRunWindow = true;
                LAM8.applyNoiseFiltering = true;

                // AFRUnit only changes the unit label to "AFR" or "Lambda". Nothing in this class
                // converts the numbers, so y holds whatever the configuration object supplies.
                if (Properties.Settings.Default.AFRUnit)
                {
                    LAM1.unit = "AFR";
                    LAM2.unit = "AFR";
                    LAM3.unit = "AFR";
                    LAM4.unit = "AFR";
                    LAM5.unit = "AFR";
                    LAM6.unit = "AFR";
                    LAM7.unit = "AFR";
                    LAM8.unit = "AFR";

                }
                else
                {
                    LAM1.unit = "Lambda";
                    LAM2.unit = "Lambda";
                    LAM3.unit = "Lambda";
                    LAM4.unit = "Lambda";
                    LAM5.unit = "Lambda";
                    LAM6.unit = "Lambda";
                    LAM7.unit = "Lambda";
                    LAM8.unit = "Lambda";
                }

                pluginDataConnections.Add(LAM1);
                pluginDataConnections.Add(LAM2);
                pluginDataConnections.Add(LAM3);
                pluginDataConnections.Add(LAM4);
                pluginDataConnections.Add(LAM5);
                pluginDataConnections.Add(LAM6);
                pluginDataConnections.Add(LAM7);
                pluginDataConnections.Add(LAM8);
            }

            // This runs after every add, so each listed connection is tagged with the plugin name
            // "CANTool". Placed before the adds, it would tag nothing because data would still be
            // empty.
            foreach (OnePlugInDataConnection p in data)
                p.pluginName = name;

            // The EGT and lambda values start at 0 so their gauges show a defined number before
            // the first dyno data event. The ECU group is not reset here.
            if (Properties.Settings.Default.EGTGuage)
            {
                EGT1.y = 0;
                EGT2.y = 0;
                EGT3.y = 0;
                EGT4.y = 0;
                EGT5.y = 0;
                EGT6.y = 0;
                EGT7.y = 0;
                EGT8.y = 0;
            }
            if (Properties.Settings.Default.LambdaGuage)
            {
                LAM1.y = 0;
                LAM2.y = 0;
                LAM3.y = 0;
                LAM4.y = 0;
                LAM5.y = 0;
                LAM6.y = 0;
                LAM7.y = 0;
                LAM8.y = 0;
            }

        }

        public ToolStripMenuItem pluginMenuEntry { get { return menuEntry; } }

        /// <summary>
        /// Returns the live list, not a copy, so the host holds the same objects whose y the event
        /// handler keeps updating.
        /// </summary>
        public List<OnePlugInDataConnection> pluginDataConnections { get { return data; } }

        /// <summary>
        /// Wired in the constructor. ShowDialog blocks until the dialog closes, and the same
        /// configuration instance is shown on every click.
        /// </summary>
        private void menuItem_Click(object sender, EventArgs e)
        {
            CANToolConfig.ShowDialog();
        }

        /// <summary>
        /// Runs on each OnDynoDataReceived event and only copies numbers. The configuration's
        /// fields are not numbered in the same order as the connections: AIN5 and AIN6 read dECU34
        /// and dECU35, while Speed reads dECU10. Keep this mapping in step with those fields. The
        /// flags are read again on every event, so a flag turned on after construction writes
        /// values into connections the host was never given.
        /// </summary>
        public void DynoDataReceivedEventHandler(object sender, OnDataReceivedEventArgs e) //what to do when we recive the dyno's data
        {
            if (Properties.Settings.Default.emublack)
            {
                ECURPM.y = CANToolConfig.dECU1;
                ECUTPS.y = CANToolConfig.dECU2;
                ECUIAT.y = CANToolConfig.dECU3;
                ECUMAP.y = CANToolConfig.dECU4;
                ECUINJPW.y = CANToolConfig.dECU5;
                ECUAIN1.y = CANToolConfig.dECU6;
                ECUAIN2.y = CANToolConfig.dECU7;
                ECUAIN3.y = CANToolConfig.dECU8;
                ECUAIN4.y = CANToolConfig.dECU9;
                ECUAIN5.y = CANToolConfig.dECU34;
                ECUAIN6.y = CANToolConfig.dECU35;
                ECUSPEED.y = CANToolConfig.dECU10;
                ECUOILT.y = CANToolConfig.dECU12;
                ECUOILP.y = CANToolConfig.dECU13;
                ECUFUELP.y = CANToolConfig.dECU14;
                ECUCLT.y = CANToolConfig.dECU15;
                ECUIGNANG.y = CANToolConfig.dECU16;
                ECUDWELL.y = CANToolConfig.dECU17;
                ECULAMBDA.y = CANToolConfig.dECU18;
                ECUECUTEMP.y = CANToolConfig.dECU23;
                ECUBATT.y = CANToolConfig.dECU24;
            }
            if (Properties.Settings.Default.EGTGuage)
            {
                EGT1.y = CANToolConfig.dEGT1;
                EGT2.y = CANToolConfig.dEGT2;
                EGT3.y = CANToolConfig.dEGT3;
                EGT4.y = CANToolConfig.dEGT4;
                EGT5.y = CANToolConfig.dEGT5;
                EGT6.y = CANToolConfig.dEGT6;
                EGT7.y = CANToolConfig.dEGT7;
                EGT8.y = CANToolConfig.dEGT8;
            }
            if (Properties.Settings.Default.LambdaGuage)
            {
                LAM1.y = CANToolConfig.dLAM1;
                LAM2.y = CANToolConfig.dLAM2;
                LAM3.y = CANToolConfig.dLAM3;
                LAM4.y = CANToolConfig.dLAM4;
                LAM5.y = CANToolConfig.dLAM5;
                LAM6.y = CANToolConfig.dLAM6;
                LAM7.y = CANToolConfig.dLAM7;
                LAM8.y = CANToolConfig.dLAM8;
            }
        }

        /// <summary>
        /// Static, so one timer is shared by every instance, and each constructed instance adds
        /// another Tick handler to it.
        /// </summary>
        public static System.Windows.Forms.Timer dynodata = new System.Windows.Forms.Timer();
        private void dynodata_Tick(object sender, EventArgs e)
        {
            // This check keeps the reads below from failing while the connection is not yet set.
            if (dynoDataConnection != null)
            {
                // Each value is cast to float. The aux collection must have at least three entries
                // for the index reads below to succeed.
                DRPM = (float)dynoDataConnection.polledDataSet.engineRPM;
                DHP = (float)dynoDataConnection.polledDataSet.wheelHP.value;
                DNM = (float)dynoDataConnection.polledDataSet.wheelTorque.value;
                AUX1 = (float)dynoDataConnection.polledDataSet.aux[0];
                AUX2 = (float)dynoDataConnection.polledDataSet.aux[1];
                AUX3 = (float)dynoDataConnection.polledDataSet.aux[2];
                // EGT is read from aux[0], the same source as AUX1, so both hold the same number
                // after a tick.
                EGT = (float)dynoDataConnection.polledDataSet.aux[0];
            }
        }
    }
}
