using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// The stand-in adapter and the settings are shared by the whole test run.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CANTool.Tests
{
    /// <summary>
    /// Drives the plug-in against the stand-in adapter: frames go on the bus through the file that
    /// the stand-in driver reads, sent frames come back from the file it writes, and the form's
    /// private controls and handlers are reached by reflection.
    /// </summary>
    static class Bus
    {
        public static readonly string Folder = Path.GetDirectoryName(typeof(CANToolConfig).Assembly.Location);
        public static readonly string Table = Path.Combine(Folder, "ControlCAN.dll.xml");
        public static readonly string Rx = Path.Combine(Path.GetTempPath(), "cantool-tests-rx.txt");
        public static readonly string Tx = Path.Combine(Path.GetTempPath(), "cantool-tests-tx.txt");
        public static readonly string Root;

        static Bus()
        {
            Root = Folder;
            while (!Directory.Exists(Path.Combine(Root, "stubs")))
                Root = Path.GetDirectoryName(Root);
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Root, "stubs", "bin") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("CONTROLCAN_RX", Rx);
            Environment.SetEnvironmentVariable("CONTROLCAN_TX", Tx);
        }

        /// <summary>A shown window with an empty device table, the adapter plugged in and connected.</summary>
        public static CANToolConfig Connected()
        {
            File.Delete(Table);
            return Connect(Window());
        }

        /// <summary>
        /// A new window. The driver that an earlier window extracted is still loaded, and
        /// rewriting a loaded library in place breaks it, so it is deleted first, as at exit.
        /// </summary>
        public static CANToolConfig Window()
        {
            File.Delete(Path.Combine(Folder, "ControlCAN.dll"));
            return new CANToolConfig();
        }

        public static T Connect<T>(T form) where T : Form
        {
            File.WriteAllText(Rx, "");
            File.WriteAllText(Tx, "");
            form.Show();
            Click(form, "buttonConnect");
            return form;
        }

        public static DynoHost.HostForm Host()
        {
            File.Delete(Path.Combine(Folder, "ControlCAN.dll"));
            return new DynoHost.HostForm(Folder, Path.Combine(Root, "stubs", "DynoHost", "samples.txt"));
        }

        public static T Get<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        public static void Fire(object owner, string handler) =>
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });

        /// <summary>Clicks a button as a user does, on its own tab.</summary>
        public static void Click(object form, string button)
        {
            Control control = Get<Button>(form, button);
            while (!(control is TabPage))
                control = control.Parent;
            ((TabControl)control.Parent).SelectedTab = (TabPage)control;
            Get<Button>(form, button).PerformClick();
        }

        public static void Check(object form, string checkBox, bool value) => Get<CheckBox>(form, checkBox).Checked = value;

        /// <summary>Adds a device row from a template of the Device list, as the Add button does.</summary>
        public static void Add(object form, string template, string msgid)
        {
            Get<ComboBox>(form, "DID").SelectedItem = template;
            Get<MaskedTextBox>(form, "maskedMSGID").Text = msgid;
            Click(form, "addnode");
        }

        public static ListView Devices(object form) => Get<ListView>(form, "listViewDevices");

        /// <summary>Selects device rows as a user does, on the Devices tab.</summary>
        public static void Select(object form, params int[] rows)
        {
            Get<TabControl>(form, "tabControl1").SelectedTab = Get<TabPage>(form, "tabDevice");
            foreach (int row in rows)
                Devices(form).Items[row].Selected = true;
        }

        public static string[] Rows(object form) =>
            Devices(form).Items.Cast<ListViewItem>().Select(item => item.Text + " " + item.SubItems[1].Text).ToArray();

        /// <summary>Puts frames in cansend form on the bus and lets the receive timer read them.</summary>
        public static void Receive(object form, params string[] frames)
        {
            File.AppendAllLines(Rx, frames);
            Fire(form, "timer_rec_Tick");
        }
    }
}
