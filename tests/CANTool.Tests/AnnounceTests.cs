/*
 * Checks that the announce timer sends the host's latest dyno sample as two frames at the two
 * configured IDs while connected, and that it sends nothing more once announcing is off and the
 * adapter is disconnected.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static CANTool.Tests.Bus;

namespace CANTool.Tests
{
    public class AnnounceTests
    {
        [Fact]
        public void AnnounceSendsTheDynoReadingsWhileConnected()
        {
            var host = Host();
            var plugin = host.plugins.Single();
            using (var config = Connect(Get<CANToolConfig>(plugin, "CANToolConfig")))
            {
                Get<MaskedTextBox>(config, "maskedMSGID1").Text = "0419";
                Get<MaskedTextBox>(config, "maskedMSGID2").Text = "0420";
                Check(config, "checkBoxAYourDyno", true);
                Assert.True(Get<Timer>(config, "YourDynoCAN").Enabled && CANTool.dynodata.Enabled);

                // First sample: 2500 rpm, 85.4 HP, 240.5 Nm, aux 12.1, 0.95, 310
                Fire(host, "replay_Tick");
                Fire(plugin, "dynodata_Tick");
                Fire(config, "YourDynoCAN_Tick_1");
                // 0419 and 0420 are the decimal IDs 0x1A3 and 0x1A4. In the first frame, C4 09
                // read low byte first is 2500 rpm, and 56 03 is 854, which is 85.4 HP in tenths.
                Assert.Equal(new[] { "1A3#C409560365090000", "1A4#79000A001C0C0C00" }, File.ReadAllLines(Tx));

                Check(config, "checkBoxAYourDyno", false);
                Assert.False(Get<Timer>(config, "YourDynoCAN").Enabled || CANTool.dynodata.Enabled);
                Click(config, "buttonConnect");
                // Fire runs the handler even though its timer is off, so this checks that the
                // handler itself sends nothing once disconnected.
                Fire(config, "YourDynoCAN_Tick_1");
                Assert.Equal(2, File.ReadAllLines(Tx).Length);
            }
        }
    }
}
