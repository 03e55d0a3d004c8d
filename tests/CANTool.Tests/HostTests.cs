using System.Linq;
using System.Windows.Forms;
using DataConnection;
using Xunit;
using static CANTool.Tests.Bus;
using Settings = CANTool.Properties.Settings;

namespace CANTool.Tests
{
    public class HostTests
    {
        static void Enable(bool ecu, bool egt, bool lambda, bool afr)
        {
            Settings.Default.emublack = ecu;
            Settings.Default.EGTGuage = egt;
            Settings.Default.LambdaGuage = lambda;
            Settings.Default.AFRUnit = afr;
        }

        [Fact]
        public void HostComposesThePluginWithTheChannelsTheSettingsEnable()
        {
            Enable(true, true, true, true);
            // Host builds a new plug-in, so it picks up the settings just written.
            var plugin = Assert.IsType<CANTool>(Assert.Single(Host().plugins));
            Assert.Equal(new[] { "CANTool", "1.0" }, new[] { plugin.name, plugin.version });
            Assert.Equal("CANTool", plugin.pluginMenuEntry.Text);
            // With every group enabled there are 37 channels; the lambda group alone gives 8.
            Assert.Equal(21 + 8 + 8, plugin.pluginDataConnections.Count);
            Assert.All(plugin.pluginDataConnections, channel => Assert.Equal("CANTool", channel.pluginName));
            // With AFRUnit on, the lambda channels report the unit AFR; with it off they report
            // Lambda, as the next case checks.
            Assert.Equal("AFR", plugin.pluginDataConnections.Single(c => c.name == "Lambda3 [CANTool]").unit);

            Enable(false, false, true, false);
            var lambdaOnly = Host().plugins.Single().pluginDataConnections;
            Assert.Equal(8, lambdaOnly.Count);
            Assert.All(lambdaOnly, channel => Assert.Equal("Lambda", channel.unit));

            Enable(false, false, false, false);
            Assert.Empty(Host().plugins.Single().pluginDataConnections);
        }

        [Fact]
        public void MenuEntryOpensTheConfigurationWindow()
        {
            var plugin = Host().plugins.Single();
            var config = Get<CANToolConfig>(plugin, "CANToolConfig");
            bool shown = false;
            // Closing the window from its Shown event lets PerformClick return as soon as the
            // window has appeared.
            config.Shown += (s, e) => { shown = true; config.Close(); };
            plugin.pluginMenuEntry.PerformClick();
            Assert.True(shown);
            Assert.NotNull(config.Icon);
            Assert.Equal(new[] { "Connection", "Devices", "Settings" }, Get<TabControl>(config, "tabControl1").TabPages.Cast<TabPage>().Select(t => t.Text));
            Assert.Contains("Connect", Get<Label>(config, "lblInstructions").Text);
        }

        [Fact]
        public void DynoDataEventCopiesDecodedValuesIntoTheChannels()
        {
            Enable(true, true, true, false);
            var host = Host();
            var plugin = host.plugins.Single();
            using (var config = Connect(Get<CANToolConfig>(plugin, "CANToolConfig")))
            {
                // Drops any rows the window loaded at start, so only the three rows added below
                // are present.
                Devices(config).Items.Clear();
                Check(config, "checkBoxShowF", false);
                Check(config, "checkBoxAFRUnit", false);
                Add(config, "EMU Black", "1536");
                Add(config, "ECUMaster EGT CH 1-4", "1552");
                Add(config, "Spartan3 Lambda", "1024");
                Receive(config, "606#0002000400000000", "610#E8030000F4010000", "400#03B601F405000000");

                // replay_Tick raises the host's data event, and on that event the plug-in copies
                // its latest decoded values into each channel's y.
                Fire(host, "replay_Tick");
                OnePlugInDataConnection Channel(string name) => plugin.pluginDataConnections.Single(c => c.name == name);
                Assert.Equal(2.5, Channel("AIN5[CANTool]").y, 3);
                Assert.Equal(5.0, Channel("AIN6[CANTool]").y, 3);
                // These are in Celsius because checkBoxShowF was cleared: E8 03 and F4 01, read
                // low byte first, are 1000 and 500.
                Assert.Equal(1000, Channel("EGT1 [CANTool]").y);
                Assert.Equal(500, Channel("EGT3 [CANTool]").y);
                Assert.Equal(0.95, Channel("Lambda1 [CANTool]").y, 3);
            }
        }
    }
}
