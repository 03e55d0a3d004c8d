using System.Windows.Forms;
using Xunit;
using static CANTool.Tests.Bus;

namespace CANTool.Tests
{
    public class ReceiveTests
    {
        [Fact]
        public void EgtFramesAreStoredInCelsiusOrFahrenheit()
        {
            using (var form = Connected())
            {
                Add(form, "ECUMaster EGT CH 1-4", "1552");
                Check(form, "checkBoxShowF", false);
                // 0x610 is 1552. Its four words, read low byte first, are 1000, 0, 500 and 2500.
                Receive(form, "610#E8030000F401C409");
                Assert.Equal(new[] { 1000f, 0f, 500f, 2500f }, new[] { form.dEGT1, form.dEGT2, form.dEGT3, form.dEGT4 });

                Check(form, "checkBoxShowF", true);
                Receive(form, "610#E8030000F401C409");
                // Fahrenheit is C × 1.8 + 32, so 1000 gives 1832, 0 gives 32, 500 gives 932 and
                // 2500 gives 4532.
                Assert.Equal(new[] { 1832f, 32f, 932f, 4532f }, new[] { form.dEGT1, form.dEGT2, form.dEGT3, form.dEGT4 });
            }
        }

        [Fact]
        public void LambdaFramesGiveLambdaOrAfrAndTheLinkStatus()
        {
            using (var form = Connected())
            {
                Add(form, "Spartan3 Lambda", "1024");
                Add(form, "Link CAN Lambda", "0950");
                // 1470 sets the ratio 14.7 that lambda is multiplied by when AFR is shown.
                Get<MaskedTextBox>(form, "maskedAFRV").Text = "1470";
                Check(form, "checkBoxAFRUnit", false);
                // 0x400 is 1024, the first lambda row's ID. With AFR off, the reading stays in
                // lambda as 0.95.
                Receive(form, "400#03B601F405000000");
                Assert.Equal(0.95f, form.dLAM1, 3);
                Assert.Equal("5", form.sLAM1);

                Check(form, "checkBoxAFRUnit", true);
                // 0x3B6 is 950, the second row's ID. The first byte, 0x32, is frame index 50; 04
                // 1A read high byte first is 1050, for lambda 1.05, and 03 20 is 800, the asserted
                // stLam1.
                Receive(form, "3B6#3202041A03200600");
                Assert.Equal(1.05f * 14.7f, form.dLAM1, 3);
                Assert.Equal(new object[] { "Operating", 800, "2" }, new object[] { form.sLAM1, form.stLam1, form.seLam1 });

                // Only frame index 50 holds these values
                Receive(form, "3B6#3300000000000000");
                // Index 51 (0x33) leaves the status from frame 50 unchanged.
                Assert.Equal("Operating", form.sLAM1);
            }
        }

        [Fact]
        public void EmuBlackFramesFillTheirEcuFields()
        {
            using (var form = Connected())
            {
                Add(form, "EMU Black", "1536");
                // There is one frame for each of the seven IDs 0x600 to 0x606 (1536 to 1542) that
                // the template added. For example, B8 0B read low byte first gives 3000 in dECU1.
                Receive(form,
                    "600#B80B50E664002003",
                    "601#0004000800000002",
                    "602#3C00650A1040F6FF",
                    "603#EC28800A8403E803",
                    "604#0302F4010100050A",
                    "605#C8640A000B000304",
                    "606#000200040102FE0F");
                Assert.Equal(new[] { 3000f, 40f, -26f, 100f }, new[] { form.dECU1, form.dECU2, form.dECU3, form.dECU4 });
                // Fields that are not whole numbers are compared to three decimal places.
                Assert.Equal(12.9032f, form.dECU5, 3);
                Assert.Equal(new[] { 5f, 10f, 0f, 2.5f }, new[] { form.dECU6, form.dECU7, form.dECU8, form.dECU9 });
                Assert.Equal(new[] { 60f, 101f, 10f, 1f, 2f, -10f }, new[] { form.dECU10, form.dECU11, form.dECU12, form.dECU13, form.dECU14, form.dECU15 });
                Assert.Equal(new[] { -10f, 2f, 1f, 5f, 900f, 1000f }, new[] { form.dECU16, form.dECU17, form.dECU18, form.dECU19, form.dECU20, form.dECU21 });
                Assert.Equal(new[] { 3f, 2f, 1f, 5f, 10f }, new[] { form.dECU22, form.dECU23, form.dECU25, form.dECU26, form.dECU27 });
                Assert.Equal(13.5f, form.dECU24, 3);
                Assert.Equal(new[] { 100f, 50f, 10f, 11f, 3f, 4f }, new[] { form.dECU28, form.dECU29, form.dECU30, form.dECU31, form.dECU32, form.dECU33 });
                Assert.Equal(new[] { 2.5f, 5f, 1f, 2f, 254f, 15f }, new[] { form.dECU34, form.dECU35, form.dECU36, form.dECU37, form.dECU38, form.dECU39 });
            }
        }

        [Fact]
        public void PacketsCountOnlyMatchingFramesAndDebugListsEveryFrame()
        {
            using (var form = Connected())
            {
                Add(form, "ECUMaster EGT CH 1-4", "1552");
                Check(form, "checkBoxShowF", false);
                Check(form, "checkBoxDebug", true);
                // 0x611 is 1553, which is the ID of no row, so the frame is listed in debug but
                // not counted.
                Receive(form, "610#E803000000000000", "611#FFFF000000000000", "610#E803000000000000");
                Assert.Equal("2", Devices(form).Items[0].SubItems[2].Text);
                Assert.Equal(1000f, form.dEGT1);
                var debug = Get<ListBox>(form, "listBox_Info").Items;
                Assert.Equal(3, debug.Count);
                // Each debug line gives the ID in hex and each data byte as two hex digits.
                Assert.Equal("ID: 611 Data: FF FF 00 00 00 00 00 00", debug[1]);
                Click(form, "button_Clear");
                Assert.Empty(debug);

                Check(form, "checkBoxDebug", false);
                // With debug off, received frames are no longer listed.
                Receive(form, "610#E803000000000000");
                Assert.Empty(debug);
            }
        }

        [Fact]
        public void SelectedDeviceShowsItsLiveValuesAndLink()
        {
            using (var form = Connected())
            {
                Add(form, "Link CAN Lambda", "0950");
                Check(form, "checkBoxAFRUnit", false);
                Receive(form, "3B6#3202041A03200600");
                Select(form, 0);
                // Selecting a row starts timer_info; the tick is fired directly so that the label
                // is filled at once.
                Assert.True(Get<Timer>(form, "timer_info").Enabled);
                Fire(form, "timer_info_Tick");
                string info = Get<Label>(form, "infostring").Text;
                Assert.Contains("MSGID: 0950", info);
                // AFR is off, so the 1050 from the frame shows as lambda 1.05.
                Assert.Contains("Lambda1: 1.05", info);
                Assert.Contains("Status: Operating", info);
                Assert.Contains("linkecu.com", Get<LinkLabel>(form, "DLink").Text);
            }
        }
    }
}
