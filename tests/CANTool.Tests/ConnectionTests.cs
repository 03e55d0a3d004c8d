/*
 * Exercises opening and closing the adapter channel through the form. The Connect button toggles
 * both the port and the receive timer, Reset stops reception without closing the port, and the
 * saved port and baud settings are applied when a new window opens.
 */
using System;
using System.IO;
using Xunit;
using static CANTool.Tests.Bus;
using Settings = CANTool.Properties.Settings;

namespace CANTool.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void ConnectTogglesWithDisconnectAndResetKeepsThePortOpen()
        {
            using (var form = Connected())
            {
                var button = Get<System.Windows.Forms.Button>(form, "buttonConnect");
                Add(form, "ECUMaster EGT CH 1-4", "1552");
                Assert.Equal("Disconnect", button.Text);
                Assert.True(Get<System.Windows.Forms.Timer>(form, "timer_rec").Enabled);

                // A reset channel receives nothing until it is started again
                Click(form, "button_StopCAN");
                Assert.Equal("Disconnect", button.Text);
                // 0x610 is 1552, the row's ID, so this frame would count if the channel were
                // running; SubItems[2] holds the packet count.
                Receive(form, "610#E803000000000000");
                Assert.Equal("0", Devices(form).Items[0].SubItems[2].Text);

                Click(form, "buttonConnect");
                Assert.Equal("Connect", button.Text);
                Assert.False(Get<System.Windows.Forms.Timer>(form, "timer_rec").Enabled);
                // Connecting again restarts reception, so the same frame now counts once.
                Click(form, "buttonConnect");
                Receive(form, "610#E803000000000000");
                Assert.Equal("1", Devices(form).Items[0].SubItems[2].Text);
            }
        }

        [Theory]
        [InlineData("666 Kbps", "666")]
        [InlineData("800 Kbps", "800")]
        public void ConnectKeepsTheSavedPortAndRunsAtTheChosenBitRate(string baud, string bitrate)
        {
            // Port "1" should select the second entry of comboBox_CANIndex when the window opens.
            Settings.Default.Port = "1";
            Settings.Default.Baud = baud;
            Environment.SetEnvironmentVariable("CONTROLCAN_BITRATE", bitrate);
            try
            {
                File.Delete(Table);
                using (var form = Window())
                {
                    Assert.Equal(1, Get<System.Windows.Forms.ComboBox>(form, "comboBox_CANIndex").SelectedIndex);
                    Connect(form);
                    Add(form, "ECUMaster EGT CH 1-4", "1552");
                    Receive(form, "610#E803000000000000");
                    // A counted frame shows that the channel was opened at the rate named by the
                    // Baud setting.
                    Assert.Equal("1", Devices(form).Items[0].SubItems[2].Text);
                }
            }
            finally
            {
                // This is cleared even if an assertion fails, so later tests run with no bit rate
                // set.
                Environment.SetEnvironmentVariable("CONTROLCAN_BITRATE", null);
            }
        }
    }
}
