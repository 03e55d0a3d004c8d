using System.IO;
using Xunit;
using static CANTool.Tests.Bus;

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
                Receive(form, "610#E803000000000000");
                Assert.Equal("0", Devices(form).Items[0].SubItems[2].Text);

                Click(form, "buttonConnect");
                Assert.Equal("Connect", button.Text);
                Assert.False(Get<System.Windows.Forms.Timer>(form, "timer_rec").Enabled);
                Click(form, "buttonConnect");
                Receive(form, "610#E803000000000000");
                Assert.Equal("1", Devices(form).Items[0].SubItems[2].Text);
            }
        }
    }
}
