/*
 * Checks the Devices tab and what happens at exit. Templates add rows with consecutive IDs, the
 * removed handler deletes the selected rows, the next window reads back the table that
 * OnApplicationExit writes, and exit also saves the settings, closes the adapter and deletes the
 * extracted driver. Connected deletes the saved table first, so each test starts with no rows.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using static CANTool.Tests.Bus;
using Settings = CANTool.Properties.Settings;

namespace CANTool.Tests
{
    public class DeviceTableTests
    {
        [Fact]
        public void TemplatesAddRowsAndDoubleClickRemovesTheSelectedOnes()
        {
            using (var form = Connected())
            {
                Get<System.Windows.Forms.ComboBox>(form, "DID").SelectedItem = "Spartan3 Lambda";
                // Picking a template fills in its default ID.
                Assert.Equal("1024", Get<System.Windows.Forms.MaskedTextBox>(form, "maskedMSGID").Text);
                Add(form, "EMU Black", "1536");
                // The seven-frame template adds one row per frame, named with an index from 0 to 6
                // and with IDs 1536 to 1542.
                Assert.Equal(Enumerable.Range(0, 7).Select(i => "EMU Black" + i + " " + (1536 + i)), Rows(form));

                Select(form, 0, 6);
                // Rows 0 and 6 were selected, so only the five middle rows remain.
                Fire(form, "removed");
                Assert.Equal(Enumerable.Range(1, 5).Select(i => "EMU Black" + i + " " + (1536 + i)), Rows(form));
            }
        }

        [Fact]
        public void TableWrittenAtExitIsReadBackEvenWhenEmptied()
        {
            using (var form = Connected())
            {
                Add(form, "ECUMaster EGT CH 1-4", "1552");
                Add(form, "Link CAN Lambda", "0950");
                Fire(form, "OnApplicationExit");
                using (var next = Window())
                {
                    next.Show();
                    Assert.Equal(new[] { "ECUMaster EGT CH 1-4 1552", "Link CAN Lambda 0950" }, Rows(next));
                    // SubItems[3] holds the template's label for the row.
                    Assert.Equal("EGT1-4", Devices(next).Items[0].SubItems[3].Text);
                    Select(next, 0, 1);
                    Fire(next, "removed");
                    Fire(next, "OnApplicationExit");
                }
                // The emptied table was still written at exit, so the third window starts with no
                // rows rather than an older table.
                using (var next = Window())
                    Assert.Empty(Rows(next));
            }
        }

        [Fact]
        public void ExitSavesSettingsClosesTheAdapterAndDeletesTheDriver()
        {
            using (var form = Connected())
            {
                Add(form, "ECUMaster EGT CH 1-4", "1552");
                // From the defaults, as on a first start
                foreach (string file in Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", SearchOption.AllDirectories).Where(path => path.Contains("CANTool.Tests")))
                    File.Delete(file);
                Settings.Default.Reload();
                Settings.Default.ShowDebug = true;
                Fire(form, "OnApplicationExit");

                // Changing the value in memory and then reloading proves that ShowDebug true came
                // from the file written at exit. MSGID1 and Baud still hold their defaults, so
                // this also checks that default values are written as they are.
                Settings.Default.ShowDebug = false;
                Settings.Default.Reload();
                Assert.True(Settings.Default.ShowDebug);
                Assert.Equal("0419", Settings.Default.MSGID1);
                Assert.Equal("1000 Kbps", Settings.Default.Baud);
                // The adapter was closed at exit, so this frame is not counted.
                Receive(form, "610#E803000000000000");
                Assert.Equal("0", Devices(form).Items[0].SubItems[2].Text);
                string driver = Path.Combine(Folder, "ControlCAN.dll");
                // Waits at most 50 × 100 ms, five seconds, because the driver file may disappear
                // only after the exit handler has returned.
                for (int i = 0; i < 50 && File.Exists(driver); i++)
                    Thread.Sleep(100);
                Assert.False(File.Exists(driver));
            }
        }
    }
}
