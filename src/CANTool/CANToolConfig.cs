/*
 * A Windows Forms window that drives a USB CAN adapter through the native controlcan.dll, which it
 * extracts from an embedded resource next to the assembly and loads before any import is used. The
 * user opens a channel at a chosen baud rate. A receive timer then drains waiting frames, matches
 * each frame's ID against the decimal MSGID column of the device table, counts it, and decodes its
 * data bytes into the public EGT, lambda and ECU fields. A second timer turns those fields into
 * text for the selected row, and a third, while enabled, sends dyno readings onto the bus as two
 * frames. The device table is read from an XML file beside the extracted DLL at construction and
 * written back, with the bound settings, when the application exits. The device type, index and
 * channel chosen at connect are reused by all later native calls, and m_bOpen gates close, reset
 * and transmit while the receive timer runs only when it is 1.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Xml.Linq;
using PluginContracts;


namespace CANTool
{
    /// <summary>
    /// Sequential layout keeps the fields in declaration order so the struct can be passed by
    /// reference to the native USB device search; the serial number is marshalled as a 20-byte
    /// array stored inline rather than as a pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct VCI_BOARD_INFO1
    {
        public uint hw_Version;
        public uint fw_Version;
        public uint dr_Version;
        public uint in_Version;
        public uint irq_Num;
        public byte can_Num;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] str_Serial_Num;
    } 
    public partial class CANToolConfig : Form
    {
        /// <summary>
        /// Each import returns a UInt32 status; the connect handler treats 0 from the open call as
        /// failure.
        /// </summary>
        [DllImport("controlcan.dll")]
        private static extern UInt32 VCI_OpenDevice(UInt32 DeviceType, UInt32 DeviceInd, UInt32 Reserved);
        [DllImport("controlcan.dll")]
        private static extern UInt32 VCI_CloseDevice(UInt32 DeviceType, UInt32 DeviceInd);
        [DllImport("controlcan.dll")]
        private static extern UInt32 VCI_InitCAN(UInt32 DeviceType, UInt32 DeviceInd, UInt32 CANInd, ref VCI_INIT_CONFIG pInitConfig);
        [DllImport("controlcan.dll")]
        private static extern UInt32 VCI_ReadBoardInfo(UInt32 DeviceType, UInt32 DeviceInd, ref VCI_BOARD_INFO pInfo);
        [DllImport("controlcan.dll")]
        private static extern UInt32 VCI_GetReceiveNum(UInt32 DeviceType, UInt32 DeviceInd, UInt32 CANInd);
        [DllImport("controlcan.dll")]
        private static extern UInt32 VCI_ClearBuffer(UInt32 DeviceType, UInt32 DeviceInd, UInt32 CANInd);
        [DllImport("controlcan.dll")]
        private static extern UInt32 VCI_StartCAN(UInt32 DeviceType, UInt32 DeviceInd, UInt32 CANInd);
        [DllImport("controlcan.dll")]
        private static extern UInt32 VCI_ResetCAN(UInt32 DeviceType, UInt32 DeviceInd, UInt32 CANInd);
        [DllImport("controlcan.dll")]
        private static extern UInt32 VCI_Transmit(UInt32 DeviceType, UInt32 DeviceInd, UInt32 CANInd, ref VCI_CAN_OBJ pSend, UInt32 Len);
        /// <summary>
        /// The receive timer treats the result as the number of VCI_CAN_OBJ entries filled,
        /// starting at the referenced one and limited by Len.
        /// </summary>
        [DllImport("controlcan.dll")]
        private static extern UInt32 VCI_Receive(UInt32 DeviceType, UInt32 DeviceInd, UInt32 CANInd, ref VCI_CAN_OBJ pReceive, UInt32 Len, Int32 WaitTime);
        [DllImport("controlcan.dll")]
        private static extern UInt32 VCI_ConnectDevice(UInt32 DevType, UInt32 DevIndex);
        [DllImport("controlcan.dll")]
        private static extern UInt32 VCI_UsbDeviceReset(UInt32 DevType, UInt32 DevIndex, UInt32 Reserved);
        [DllImport("controlcan.dll")]
        private static extern UInt32 VCI_FindUsbDevice(ref VCI_BOARD_INFO1 pInfo);

        /// <summary>
        /// Device-type codes passed to the native calls; the constructor leaves DEV_USBCAN2 in slot
        /// 0 of m_arrdevtype, which connect copies into m_devtype.
        /// </summary>
        const int DEV_USBCAN = 3;
        const int DEV_USBCAN2 = 4;
        /// <summary>
        /// Scratch text for one debug line, rebuilt for each frame in the receive timer.
        /// </summary>
        private string frame;

        private bool frame1 = true;
        /// <summary>
        /// Static, so the type chosen at connect is shared by every instance; m_devind and m_canind
        /// are set at the same time, and all three are reused by close, reset, receive and
        /// transmit.
        /// </summary>
        private static UInt32 m_devtype = DEV_USBCAN2;
        /// <summary>
        /// 1 while the adapter is open, 0 otherwise; connect sets it to 1 only after the open call
        /// succeeds.
        /// </summary>
        private UInt32 m_bOpen = 0;
        private UInt32 m_devind = 0;
        private UInt32 m_canind = 0;
        /// <summary>
        /// Receive buffer; its length must stay at least the 1000 passed as Len to VCI_Receive,
        /// since that is how many entries the native side may write into it.
        /// </summary>
        VCI_CAN_OBJ[] m_recobj = new VCI_CAN_OBJ[1000];
        /// <summary>
        /// Only slot 0 is ever written or read.
        /// </summary>
        UInt32[] m_arrdevtype = new UInt32[20];
        /// <summary>
        /// Decoded values of the seven ECU frames in frame order: 1-5 from row 0, 6-9 from row 1,
        /// 10-15 from row 2, 16-21 from row 3, 22-27 from row 4, 28-33 from row 5 and 34-39 from
        /// row 6. Written by the receive timer and shown by the info timer.
        /// </summary>
        public float dECU1;
        public float dECU2;
        public float dECU3;
        public float dECU4;
        public float dECU5;
        public float dECU6;
        public float dECU7;
        public float dECU8;
        public float dECU9;
        public float dECU10;
        public float dECU11;
        public float dECU12;
        public float dECU13;
        public float dECU14;
        public float dECU15;
        public float dECU16;
        public float dECU17;
        public float dECU18;
        public float dECU19;
        public float dECU20;
        public float dECU21;
        public float dECU22;
        public float dECU23;
        public float dECU24;
        public float dECU25;
        public float dECU26;
        public float dECU27;
        public float dECU28;
        public float dECU29;
        public float dECU30;
        public float dECU31;
        public float dECU32;
        public float dECU33;
        public float dECU34;
        public float dECU35;
        public float dECU36;
        public float dECU37;
        public float dECU38;
        public float dECU39;
        /// <summary>
        /// Exhaust temperatures for channels 1-8, already converted to °F if that box was checked
        /// when the frame was decoded.
        /// </summary>
        public float dEGT1;
        public float dEGT2;
        public float dEGT3;
        public float dEGT4;
        public float dEGT5;
        public float dEGT6;
        public float dEGT7;
        public float dEGT8;
        /// <summary>
        /// Only dLAM1 is written, by both wideband decoders, so it holds whichever of those frames
        /// arrived last; it is an AFR when the AFR box is checked, otherwise lambda.
        /// </summary>
        public float dLAM1;
        public float dLAM2;
        public float dLAM3;
        public float dLAM4;
        public float dLAM5;
        public float dLAM6;
        public float dLAM7;
        public float dLAM8;
        /// <summary>
        /// Only sLAM1 is written: the raw status byte for one wideband, or the status text for the
        /// other.
        /// </summary>
        public string sLAM1;
        public string sLAM2;
        public string sLAM3;
        public string sLAM4;
        public string sLAM5;
        public string sLAM6;
        public string sLAM7;
        public string sLAM8;
        /// <summary>
        /// Sensor temperature and error code, taken from frame index 50 of the lambda controller
        /// that sends indexed frames.
        /// </summary>
        public int stLam1;
        public string seLam1;
        /// <summary>
        /// Full path of the extracted DLL; the device table lives at this path plus ".xml", and the
        /// exit handler deletes the DLL by this path.
        /// </summary>
        string dllPath; 
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Load unmanaged ControlCAN.dll from resource and return its path
        /// </summary>
        public static class CommonUtils
        {
            /// <summary>
            /// Copies the embedded resource byte for byte to libraryName in the assembly's own
            /// folder, replacing any file already there, then loads it and returns the written
            /// path. The folder must be writable. A missing resource gives a null stream, so this
            /// throws before anything is written.
            /// </summary>
            public static string LoadUnmanagedLibraryFromResource(Assembly assembly, string libraryResourceName, string libraryName)
            {
                // For unmanaged libraries, the DLLImport does not allow to use the resource or the virtual file system, hence
                string assemblyLocation = string.Empty;
                /*        
                 * The trick: we need to store the library to disk, temporarily, and when the application terminates delete that file.
                 * We read the resource embedded into the application assembly and save it to a temporary file.
                 */
                using (Stream stream = assembly.GetManifestResourceStream(libraryResourceName))
                {
                    byte[] assemblyDataBytes = new BinaryReader(stream).ReadBytes((int)stream.Length);
                    string executingLocation = Path.GetDirectoryName(assembly.Location);
                    assemblyLocation = Path.Combine(executingLocation, libraryName);
                    File.WriteAllBytes(assemblyLocation, assemblyDataBytes);
                }
                // The module handle is not kept. Loading here puts the library into the process
                // before any controlcan.dll import runs.
                NativeMethods.LoadLibrary(assemblyLocation);
                return assemblyLocation;
            }
        }

        /// <summary>
        /// Holds the kernel32 import used to load the extracted DLL by its full path.
        /// </summary>
        public static class NativeMethods
        {
            [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
            public static extern IntPtr LoadLibrary(string dllToLoad);
        }

        /// <summary>
        /// Registered on Application.ApplicationExit by the constructor, so it runs once at
        /// application shutdown rather than when this form alone closes. Steps run in order:
        /// settings, device close, DLL delete, table save. Only the delete step is wrapped in a
        /// try.
        /// </summary>
        void OnApplicationExit(object sender, EventArgs e)
        {
            // Save settings in properties
            Properties.Settings.Default.Save();

            // Close CAN port
            if (m_bOpen == 1) 
            { 
                VCI_CloseDevice(m_devtype, m_devind);
            }
            
            // Delete unmanaged dll that were extracted for use
            try 
            {
                // The delete runs in a hidden cmd.exe child process that is started without
                // waiting, so this handler carries on before the file is gone.
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                ProcessStartInfo info = new ProcessStartInfo();
                info.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                info.FileName = "cmd.exe";
                // dllPath is a full path and is quoted so folders with spaces stay one argument to
                // del.
                info.Arguments = "/C del \"" + dllPath + "\"";
                p.StartInfo = info;
                p.Start();
                    
            }
            catch (Exception)
            {
                MessageBox.Show("Failed to clean up extracted unmanaged dll.");
            }

            // Save device table to xml
            XDocument newInformationXml = new XDocument(new XElement("Data",
                (
                 from item in listViewDevices.Items.Cast<ListViewItem>() 
                 select new XElement("Device",
                     from subitem in item.SubItems.Cast<ListViewItem.ListViewSubItem>()
                     select new XElement(subitem == item.SubItems[0]  ? "DName" : listViewDevices.Columns[item.SubItems.IndexOf(subitem)].Text.ToLower() , subitem.Text)
         ))));
            // Each row becomes a Device element. The first cell is stored as DName and the others
            // under their lowercased column headers, msgid, packets and guage, which are the names
            // the constructor reads back. Packet counts are saved too, so they carry over to the
            // next run.
            newInformationXml.Save(dllPath + ".xml");
        }



        /// <summary>
        /// Order matters: the DLL is extracted and loaded first, the exit hook is registered, the
        /// designer builds the controls and applies the saved settings, and only then are the port
        /// default and the saved device rows put into those controls.
        /// </summary>
        public CANToolConfig()
        {            
            string internalResourcesDllPath = "CANTool.ControlCAN.dll";
            string DllName = "ControlCAN.dll";
            
            dllPath = CANToolConfig.CommonUtils.LoadUnmanagedLibraryFromResource(Assembly.GetExecutingAssembly(), internalResourcesDllPath, DllName);


            Application.ApplicationExit += new EventHandler(this.OnApplicationExit);

            InitializeComponent();

            // This has to come after InitializeComponent, which creates the combo box and selects
            // the saved port. Port 0 is chosen only when no port is saved.
            if (comboBox_CANIndex.SelectedIndex < 0)
            {
                comboBox_CANIndex.SelectedIndex = 0;
            }
            // Both assignments write slot 0, because i++ yields 0 before incrementing; slot 0 ends
            // as DEV_USBCAN2 and i ends at 1.
            int i = 0;
            m_arrdevtype[i] = DEV_USBCAN;
            m_arrdevtype[i++] = DEV_USBCAN2; 

            try
            {
                // A missing or malformed file, or a Device element lacking DName, msgid or
                // packets, throws and is swallowed below; rows added before the throw stay in the
                // table.
                XDocument doc = XDocument.Load(dllPath + ".xml");
                foreach (XElement node in doc.Descendants("Device"))
                {
                    // The explicit string cast turns a missing guage element into null instead of
                    // throwing, so only that column may be absent.
                    ListViewItem device = new ListViewItem(new String[] { node.Element("DName").Value, node.Element("msgid").Value, node.Element("packets").Value, (string)node.Element("guage") });
                    listViewDevices.Items.Add(device);
                }
            }
            catch // eat exception - device xml file does not exist
            {
            }
            
        }
        /// <summary>
        /// Linear map from one integer range to another. For example, 25 in 0..100 mapped to
        /// 0..1000 gives scale 10 and result 250. Values outside the original range extrapolate
        /// beyond the new one. Equal original bounds make the divisor 0 in double arithmetic,
        /// giving infinity or NaN rather than an exception.
        /// </summary>
        public static double ConvertRange(
            int originalStart, int originalEnd, // original range
            int newStart, int newEnd,           // desired range
            double value)                       // value to convert
            {
                double scale = (double)(newEnd - newStart) / (originalEnd - originalStart);
                return newStart + ((value - originalStart) * scale);
            }

        void CANToolConfig_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toggles the adapter. When open, it closes the device and clears the flag. When closed,
        /// it opens device 0, initialises the channel chosen in the port box with the selected bit
        /// timing, and starts it. A failed open shows a message and returns before the button text
        /// or receive timer change.
        /// </summary>
        private void buttonConnect_Click_1(object sender, EventArgs e)
        {
            // Close CAN device
            if (m_bOpen == 1) //  device is connected
            {
                VCI_CloseDevice(m_devtype, m_devind);
                m_bOpen = 0;

            }
            else
            {
                // Open CAN device
                // These are fixed values for USBCAN2 Device
                m_devtype = m_arrdevtype[0]; // = DEV_USBCAN2
                m_devind = 0;

                // Port index from UI dropdown box does not need adjusting -1 or +1
                m_canind = (UInt32)comboBox_CANIndex.SelectedIndex;

                // m_bOpen stays 0 on this path, so the reset, transmit and receive paths never
                // touch the device.
                if (VCI_OpenDevice(m_devtype, m_devind, 0) == 0)
                {
                    MessageBox.Show("Failed to open device,Please check if the device type and device index number are correct.",
                    "error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                m_bOpen = 1;

                // Initialise CAN 
                VCI_INIT_CONFIG config = new VCI_INIT_CONFIG();
                config.AccCode = 0; // Do not change - fixed setting for ControlCAN.dll
                config.AccMask = 0xFFFFFFFF; // Do not change - fixed setting for ControlCAN.dll

                // The case index is the position in the baud list, which runs 500, 1000, then 10
                // up to 800 Kbps, so case 0 is 500 Kbps and case 1 is 1000 Kbps. The selection
                // comes from the list text bound to the saved Baud setting. With nothing selected
                // the index is -1, and the default case applies the same pair as 1000 Kbps.
                switch (baudrate.SelectedIndex)//baud rate register for 500
                {
                    case 0:
                        config.Timing0 = 0x00;
                        config.Timing1 = 0x1C;
                        break;
                    case 1: // Baud of 1000
                        config.Timing0 = 0;
                        config.Timing1 = 20;
                        break;
                    case 2:  //10 kbaud
                        config.Timing0 = 0xBF;
                        config.Timing1 = 0xFF;
                        break;
                    case 3:  //20 kbaud
                        config.Timing0 = 0x18;
                        config.Timing1 = 0x1c;
                        break;
                    case 4:	//40 kbaud
                        config.Timing0 = 0x87;
                        config.Timing1 = 0xFF;
                        break;
                    case 5:	//50 kbaud
                        config.Timing0 = 0x09; 
                        config.Timing1 = 0x1c;
                        break;
                    case 6:	//80 kbaud
                        config.Timing0 = 0x83;
                        config.Timing1 = 0xff;
                        break;
                    case 7:	//100 kbaud
                        config.Timing0 = 0x04; 
                        config.Timing1 = 0x1c;
                        break;
                    case 8:	//125 kbaud
                        config.Timing0 = 0x03; 
                        config.Timing1 = 0x1c;
                        break;
                    case 9:	//200 kbaud, 83.3% sample point
                        config.Timing0 = 0x81;
                        config.Timing1 = 0xfa;
                        break;
                    case 10:	//250 kbaud, 75% sample point
                        config.Timing0 = 0x01;
                        config.Timing1 = 0x1c;
                        break;
                    case 11: //400 kbaud, 75% sample point
                        config.Timing0 = 0x80;
                        config.Timing1 = 0xfa;
                        break;
                    case 12:	//666 kbaud, 66.7% sample point
                        config.Timing0 = 0x80;
                        config.Timing1 = 0xb6;
                        break;
                    case 13:	//800 kbaud, 80% sample point
                        config.Timing0 = 0x00;
                        config.Timing1 = 0x16;
                        break;
                    default: // Default = 1000 Kbps
                        config.Timing0 = 0;
                        config.Timing1 = 20;
                        break; 
                }
                config.Filter = 1;
                config.Mode = 0;
                // Initialise CAN channel
                VCI_InitCAN(m_devtype, m_devind, m_canind, ref config);

            }
            // Reached after a close or a successful open, so the button text and the receive timer
            // follow m_bOpen.
            buttonConnect.Text = ((m_bOpen == 1) ? "Disconnect" : "Connect");
            timer_rec.Enabled = (m_bOpen == 1);

            // The start call comes after the timer is enabled, but both run on the UI thread, so
            // no tick can run in between.
            if (m_bOpen != 0)
            {
                // Start CAN
                VCI_StartCAN(m_devtype, m_devind, m_canind);
            }



        }


        /// <summary>
        /// Clears only the debug list; the device table and its packet counts are untouched.
        /// </summary>
        private void button_Clear_Click(object sender, EventArgs e)
        {
            listBox_Info.Items.Clear();
        }

      /// <summary>
      /// Resets the channel without closing the device. m_bOpen stays 1, so the receive timer keeps
      /// polling and the button still reads Disconnect.
      /// </summary>
      private void button_StopCAN_Click_1(object sender, EventArgs e)
        {
            // Reset CAN
            if (m_bOpen == 0)
                return;
            else
            {
                VCI_ResetCAN(m_devtype, m_devind, m_canind);
            }
        }

        /// <summary>
        /// Link CAN Lambda status byte, as text.
        /// </summary>
        static readonly string[] LinkStatus = { "Off", "Disabled", "Initialising", "Diagnostics", "Calibration", "Heating", "Operating" };

        /// <summary>
        /// Reads the waiting frames and decodes each one for the device row whose MSGID (decimal)
        /// equals its ID, adding 1 to that row's Packets. A frame that matches no row is only
        /// shown in the debug list.
        /// </summary>
        unsafe private void timer_rec_Tick(object sender, EventArgs e)
        {
            // EGTs are stored in the unit the info box labels them with
            Func<int, float> egt = c => checkBoxShowF.Checked ? c * 9f / 5f + 32 : c;
            // Lambda is stored as AFR when the lambda channels are labelled AFR
            float afr = checkBoxAFRUnit.Checked ? float.Parse(maskedAFRV.Text) : 1;
            // One call drains up to the buffer's 1000 entries without waiting. res is the number
            // filled, so any frames beyond 1000 wait for the next tick.
            UInt32 res = VCI_Receive(m_devtype, m_devind, m_canind, ref m_recobj[0], 1000, 0);
            for (UInt32 i = 0; i < res; i++)
            {
                VCI_CAN_OBJ obj = m_recobj[i];
                // The decoders read fixed indexes 0-7 through this pointer, while the debug line
                // prints only DataLen bytes.
                byte* d = obj.Data;
                if (checkBoxDebug.Checked)
                {
                    // The ID prints as at least three hex digits, so a frame matched by MSGID 1552
                    // appears as 610.
                    frame = "ID: " + obj.ID.ToString("X3") + " Data:";
                    for (int j = 0; j < obj.DataLen; j++)
                        frame += " " + d[j].ToString("X2");
                    listBox_Info.Items.Add(frame);
                }
                // The MSGID column holds decimal text and is parsed on every frame. The first row
                // with that value wins, so a later row with the same MSGID receives no counts or
                // values.
                ListViewItem item = listViewDevices.Items.Cast<ListViewItem>().FirstOrDefault(row => UInt32.Parse(row.SubItems[1].Text) == m_recobj[i].ID);
                if (item == null)
                    continue;
                // Packets counts every frame that matches the row, including frames its decoder
                // then skips, such as indexed lambda frames other than 50.
                item.SubItems[2].Text = (Int32.Parse(item.SubItems[2].Text) + 1).ToString();
                // Branches are tried in order on the row name, and the first match decodes. 16-bit
                // values are little endian, and << binds tighter than |: bytes 0x2C, 0x01 give
                // 300, which stays 300 in °C or becomes 300*9/5+32 = 572 in °F.
                if (item.Text.Contains("ECUMaster EGT CH 1-4"))
                {
                    dEGT1 = egt(d[0] | d[1] << 8);
                    dEGT2 = egt(d[2] | d[3] << 8);
                    dEGT3 = egt(d[4] | d[5] << 8);
                    dEGT4 = egt(d[6] | d[7] << 8);
                }
                else if (item.Text.Contains("ECUMaster EGT CH 5-8"))
                {
                    dEGT5 = egt(d[0] | d[1] << 8);
                    dEGT6 = egt(d[2] | d[3] << 8);
                    dEGT7 = egt(d[4] | d[5] << 8);
                    dEGT8 = egt(d[6] | d[7] << 8);
                }
                else if (item.Text.Contains("Spartan3"))
                {
                    // High byte first; bytes 2-3 hold the sensor temperature
                    dLAM1 = (d[0] << 8 | d[1]) / 1000f * afr;
                    // Byte 4 is stored as a plain number, and the info timer shows it on the
                    // status line.
                    sLAM1 = d[4].ToString();
                }
                else if (item.Text.Contains("Link CAN Lambda") && d[0] == 50)
                {
                    // Frame index 50 only, high byte first
                    seLam1 = d[1].ToString();
                    // The lambda word is big endian. Bytes 0x03, 0xE8 give 1000, which is 1.000
                    // lambda, or 14.7 when the AFR box is checked and 14.70 is entered.
                    dLAM1 = (d[2] << 8 | d[3]) / 1000f * afr;
                    // Unsigned big-endian word; the info timer labels it °C whatever the °F
                    // setting is.
                    stLam1 = d[4] << 8 | d[5];
                    // Status bytes 0-6 map to the LinkStatus text, for example 6 to Operating; a
                    // higher byte is shown as its number.
                    sLAM1 = d[6] < LinkStatus.Length ? LinkStatus[d[6]] : d[6].ToString();
                }
                else if (item.Text.Contains("EMU Black0"))
                {
                    // Rows 0-6 are the seven rows the add button creates for the ECU template,
                    // each named with a digit appended. Plain byte reads are unsigned 0-255. The
                    // (sbyte) cast makes byte 3 signed, so 0xF6 gives -10.
                    dECU1 = d[0] | d[1] << 8;
                    dECU2 = d[2] * 0.5f;
                    dECU3 = (sbyte)d[3];
                    dECU4 = d[4] | d[5] << 8;
                    // Example: raw 620 times 0.016129 gives about 10.0.
                    dECU5 = (d[6] | d[7] << 8) * 0.016129f;
                }
                else if (item.Text.Contains("EMU Black1"))
                {
                    // Each analog word is scaled by 0.0048828125, so raw 1024 gives 5.0 and raw 0
                    // gives 0.
                    dECU6 = (d[0] | d[1] << 8) * 0.0048828125f;
                    dECU7 = (d[2] | d[3] << 8) * 0.0048828125f;
                    dECU8 = (d[4] | d[5] << 8) * 0.0048828125f;
                    dECU9 = (d[6] | d[7] << 8) * 0.0048828125f;
                }
                else if (item.Text.Contains("EMU Black2"))
                {
                    dECU10 = d[0] | d[1] << 8;
                    dECU11 = d[2];
                    dECU12 = d[3];
                    // Byte scales: 0.0625 turns 160 into 10, and 0.03125 turns 96 into 3.
                    dECU13 = d[4] * 0.0625f;
                    dECU14 = d[5] * 0.03125f;
                    // The (short) cast makes the word signed, so bytes 0xF6, 0xFF give -10 rather
                    // than 65526.
                    dECU15 = (short)(d[6] | d[7] << 8);
                }
                else if (item.Text.Contains("EMU Black3"))
                {
                    // Signed byte halved: 0xEC is -20, giving -10.
                    dECU16 = (sbyte)d[0] * 0.5f;
                    dECU17 = d[1] * 0.05f;
                    // 0.0078125 is 1/128, so 128 gives 1.0.
                    dECU18 = d[2] * 0.0078125f;
                    dECU19 = d[3] * 0.5f;
                    dECU20 = d[4] | d[5] << 8;
                    dECU21 = d[6] | d[7] << 8;
                }
                else if (item.Text.Contains("EMU Black4"))
                {
                    dECU22 = d[0];
                    dECU23 = d[1];
                    // 0.027 per count, so raw 500 gives 13.5.
                    dECU24 = (d[2] | d[3] << 8) * 0.027f;
                    dECU25 = d[4] | d[5] << 8;
                    dECU26 = d[6];
                    dECU27 = d[7];
                }
                else if (item.Text.Contains("EMU Black5"))
                {
                    // Half-unit bytes: 200 gives 100.
                    dECU28 = d[0] * 0.5f;
                    dECU29 = d[1] * 0.5f;
                    dECU30 = d[2] | d[3] << 8;
                    dECU31 = d[4] | d[5] << 8;
                    dECU32 = d[6];
                    dECU33 = d[7];
                }
                else if (item.Text.Contains("EMU Black6"))
                {
                    dECU34 = (d[0] | d[1] << 8) * 0.0048828125f;
                    dECU35 = (d[2] | d[3] << 8) * 0.0048828125f;
                    dECU36 = d[4];
                    dECU37 = d[5];
                    dECU38 = d[6];
                    dECU39 = d[7];
                }
            }
        }

        /// <summary>
        /// Adds rows only when the MSGID box holds exactly four characters, a template is chosen,
        /// and a lookup of the typed MSGID finds no row. Each new row holds a name, a decimal
        /// MSGID, packet count 0 and a gauge tag. The ECU template expands to seven rows on
        /// consecutive MSGIDs.
        /// </summary>
        private void addnode_Click(object sender, EventArgs e)
        {
            // 'Add' button for CAN device table
            if (maskedMSGID.Text.Length == 4 && DID.Text.Length  > 3 )
            {
                // Check if device id and msgid already exist in table
                ListViewItem itemDevice = listViewDevices.FindItemWithText(maskedMSGID.Text);
                if (itemDevice != null)
                {
                    MessageBox.Show("Device ID or MSGID already in use.", "Error");
                }
                else
                {
                    // Populate device variables using template
                    if (DID.Text.Contains("ECUMaster EGT CH 1-4"))
                    {
                        String[] device = { DID.Text, maskedMSGID.Text, "0", "EGT1-4" }; // Last Entry determins Gauge type
                        ListViewItem item = new ListViewItem(device);
                        listViewDevices.Items.Add(item);
                    }
                    else if (DID.Text.Contains("ECUMaster EGT CH 5-8"))
                    {
                        String[] device = { DID.Text, maskedMSGID.Text, "0", "EGT5-8" }; // Last Entry determins Gauge type
                        ListViewItem item = new ListViewItem(device);
                        listViewDevices.Items.Add(item);
                    }
                    else if (DID.Text.Contains("Lambda"))
                    {
                        // Matches both lambda templates, so each gets the Lambda 1 tag.
                        String[] device = { DID.Text, maskedMSGID.Text, "0", "Lambda 1" }; // Last Entry determins Gauge type
                        ListViewItem item = new ListViewItem(device);
                        listViewDevices.Items.Add(item);
                    }
                    else if (DID.Text.Contains("EMU Black"))
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            // With base 1536 this yields rows 0-6 on MSGIDs 1536 to 1542; the
                            // digit suffix is what the receive and info timers match on.
                            String[] device = { DID.Text + i, (Int32.Parse(maskedMSGID.Text) + i).ToString(), "0", "Default" }; // Last Entry determins Gauge type
                            ListViewItem item = new ListViewItem(device);
                            listViewDevices.Items.Add(item);
                            
                        }
                    }

                    else {
                            String[] device = { DID.Text, maskedMSGID.Text, "0", "Default" }; // Last Entry determins Gauge type
                            ListViewItem item = new ListViewItem(device);
                            listViewDevices.Items.Add(item);
                        }
                    
                    // Incriment MSGID for next device
                    int msgid = Int32.Parse(maskedMSGID.Text) + 1;
                    // The box then holds the base MSGID plus one, for example 1553 after 1552,
                    // however many rows were added.
                    maskedMSGID.Text = msgid.ToString();
                }
            }
            else
            {
                MessageBox.Show("You need to have a valid MSGID (CANID) that is 4 digits in length eg 0041", "Error");
            }


        }

        /// <summary>
        /// Removes every selected row, so frames on their MSGIDs stop being counted and decoded.
        /// </summary>
        private void removed(object sender, EventArgs e)
        {
            // Event for datagridview that checks mouse doubleclick on the device table
            foreach (ListViewItem item in listViewDevices.SelectedItems)
                listViewDevices.Items.Remove(item);
        }

        /// <summary>
        /// The info timer runs only while a row is selected, and clearing the selection also resets
        /// the info text.
        /// </summary>
        private void info(object sender, EventArgs e)
        {
            // Event for datagridview that get selected row
            if (listViewDevices.SelectedItems.Count == 0)
            {
                timer_info.Enabled = false;
                infostring.Text = "Device:";
            }
            else
            {
                timer_info.Enabled = true;
            }
        }
        
        /// <summary>
        /// Opens the link text, which the info timer sets for the selected row, with the shell's
        /// default handler.
        /// </summary>
        private void DLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Event for device link web page
            System.Diagnostics.Process.Start(DLink.Text);
        }

        private void checkBoxShowEGT_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxShowLambda_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The 5-8 EGT template and the indexed lambda template set no default, so the box keeps
        /// its previous value.
        /// </summary>
        private void DID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Event when device template dropdown is changed - adds default MSGIDs
            if (DID.Text.Contains("ECUMaster EGT CH 1-4"))
            {
                maskedMSGID.Text = "1552";

            }
            if (DID.Text.Contains("Spartan3"))
            {
                maskedMSGID.Text = "1024";
            }
            if (DID.Text.Contains("EMU Black"))
            {
                maskedMSGID.Text = "1536";

            }

        }


        /// <summary>
        /// Runs every 250 ms while a row is selected. It reads the fields the receive timer last
        /// decoded, so the values shown stay unchanged until new frames arrive. A name that matches
        /// no branch still shows its name and MSGID.
        /// </summary>
        private void timer_info_Tick(object sender, EventArgs e)
        {
            // Event to populate information area for selected device from table
            if (listViewDevices.SelectedItems.Count == 0)
            {
                timer_info.Enabled = false;
                return;
            }
            ListViewItem item = listViewDevices.SelectedItems[0];
            string str = "";
            string f;
            // Only the unit label is chosen here. EGT values were converted when decoded, so
            // toggling the box relabels older values until new frames arrive.
            if (checkBoxShowF.Checked)
            {
                f = "°F";
            } 
            else // Set to show °C
            {
                f = "°C";
            }
            if (item.Text.Contains("ECUMaster"))
            {
                
                if (item.Text.Contains("ECUMaster EGT CH 1-4"))
                {
                    str = "EGT1: " + dEGT1.ToString() + f + Environment.NewLine +
                          "EGT2: " + dEGT2.ToString() + f + Environment.NewLine +
                            "EGT3: " + dEGT3.ToString() + f + Environment.NewLine +
                            "EGT4: " + dEGT4.ToString() + f;
                }
                else if (item.Text.Contains("ECUMaster EGT CH 5-8"))
                {
                    str = "EGT5: " + dEGT5.ToString() + f + Environment.NewLine +
                          "EGT6: " + dEGT6.ToString() + f + Environment.NewLine +
                          "EGT7: " + dEGT7.ToString() + f + Environment.NewLine +
                          "EGT8: " + dEGT8.ToString() + f;
                }
                DLink.Text = "https://www.ecumaster.com/products/egt-to-can/";
            }
            else if (item.Text.Contains("MegaSpartan"))
            {
                DLink.Text = "https://www.14point7.com/products/megaspartan";
            }
            else if (item.Text.Contains("Spartan3"))
            {
                str = "Lambda1: " + dLAM1.ToString("0.00") + Environment.NewLine +
                      "Status: " + sLAM1;
                DLink.Text = "https://www.14point7.com/products/spartan-lambda-controller-3";
            }
            else if (item.Text.Contains("Link CAN Lambda"))
            {
                str = "Lambda1: " + dLAM1.ToString("0.00") + Environment.NewLine +
                      "Status: " + sLAM1 + Environment.NewLine +
                      "Sensor Tempture: " + stLam1.ToString() + "°C" + Environment.NewLine +
                      "Error Code: " + seLam1;
                DLink.Text = "http://dealers.linkecu.com/can-lambda";
            }
            else if (item.Text.Contains("EMU Black0"))
            {
                str = "RPM: " + dECU1.ToString() + Environment.NewLine +
                      "TPS: " + dECU2.ToString() + Environment.NewLine +
                      "IAT " + dECU3.ToString() + Environment.NewLine +
                      "MAP: " + dECU4.ToString() + Environment.NewLine +
                      "INJPW: " + dECU5.ToString();
                DLink.Text = "https://www.ecumaster.com/products/emu-black/";
            }
            else if (item.Text.Contains("EMU Black1"))
            {
                str = "AIN1: " + dECU6.ToString() + Environment.NewLine +
                      "AIN2: " + dECU7.ToString() + Environment.NewLine +
                      "AIN3 " + dECU8.ToString() + Environment.NewLine + 
                      "AIN4: " + dECU9.ToString();
                DLink.Text = "https://www.ecumaster.com/products/emu-black/";
            }
            else if (item.Text.Contains("EMU Black2"))
            {
                str = "VSPD: " + dECU10.ToString() + Environment.NewLine +
                      "BARO: " + dECU11.ToString() + Environment.NewLine +
                      "OILT " + dECU12.ToString() + Environment.NewLine +
                      "OILP: " + dECU13.ToString() + Environment.NewLine + 
                      "FUELP: " + dECU14.ToString() + Environment.NewLine +
                      "CLT: " + dECU15.ToString();
                DLink.Text = "https://www.ecumaster.com/products/emu-black/";
            }
            else if (item.Text.Contains("EMU Black3"))
            {
                // This branch leaves the link text as it was.
                str = "IGNANG: " + dECU16.ToString() + Environment.NewLine +
                      "DWELL: " + dECU17.ToString() + Environment.NewLine +
                      "LAMBDA " + dECU18.ToString() + Environment.NewLine + 
                      "LAMCORR: " + dECU19.ToString() + Environment.NewLine +
                      "EGT1: " + dECU20.ToString() + Environment.NewLine +
                      "EGT2: " + dECU21.ToString();
            }
            else if (item.Text.Contains("EMU Black4"))
            {
                str = "GEAR: " + dECU22.ToString() + Environment.NewLine +
                      "ECUTEMP: " + dECU23.ToString() + Environment.NewLine +
                      "BATT " + dECU24.ToString() + Environment.NewLine +
                      "ERRFLAG: " + dECU25.ToString() + Environment.NewLine +
                      "Flags1: " + dECU26.ToString() + Environment.NewLine +
                      "ETHANOL CONTENT: " + dECU27.ToString();
                DLink.Text = "https://www.ecumaster.com/products/emu-black/";



            }
            else if (item.Text.Contains("EMU Black5"))
            {
                str = "DBW POS: " + dECU28.ToString() + Environment.NewLine +
                      "DBW TRGT: " + dECU29.ToString() + Environment.NewLine +
                      "TC DRPM RAW " + dECU30.ToString() + Environment.NewLine +
                      "TC DRPM : " + dECU31.ToString() + Environment.NewLine +
                      "TC TORQUE REDUCTION: " + dECU32.ToString() + Environment.NewLine +
                      "PIT LIMIT. TORQUE REDUCTION: " + dECU33.ToString();
                DLink.Text = "https://www.ecumaster.com/products/emu-black/";
            }
            else if (item.Text.Contains("EMU Black6"))
            {
                str = "AIN #5: " + dECU34.ToString() + Environment.NewLine +
                      "AIN #6: " + dECU35.ToString() + Environment.NewLine +
                      "Outflags1: " + dECU36.ToString() + Environment.NewLine +
                      "Outflags2: " + dECU37.ToString() + Environment.NewLine + 
                      "Outflags3: " + dECU38.ToString() + Environment.NewLine +
                      "Outflags4: " + dECU39.ToString();
                DLink.Text = "https://www.ecumaster.com/products/emu-black/";
            }
            // Replaces the whole info text on each tick: name, MSGID, then the lines from the
            // branch.
            infostring.Text = "Device: " + item.Text + Environment.NewLine + "MSGID: " + item.SubItems[1].Text + Environment.NewLine + str;
        }

        /// <summary>
        /// Keeps the send timer and the dynodata enabled state in step with the box, which is bound
        /// to a saved setting.
        /// </summary>
        private void checkBoxAYourDyno_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAYourDyno.Checked)
            {
                YourDynoCAN.Enabled = true;
                CANTool.dynodata.Enabled = true;
            }
            else
            {
                YourDynoCAN.Enabled = false;
                CANTool.dynodata.Enabled = false;
            }

        }

        /// <summary>
        /// While the adapter is open, sends the dyno's latest readings on MSGID 1 (RPM, wheel HP x 10,
        /// wheel torque x 10) and MSGID 2 (AUX1-3 x 10, EGT), 16-bit values low byte first.
        /// </summary>
        unsafe private void YourDynoCAN_Tick_1(object sender, EventArgs e)
        {
            // Does nothing while closed, so the timer may stay enabled across disconnects.
            if (m_bOpen == 0)
                return;
            VCI_CAN_OBJ obj = new VCI_CAN_OBJ();
            obj.DataLen = 8;
            byte* d = obj.Data;
            // Rounds a value and writes it as a 16-bit little-endian pair. For example, DHP 123.4
            // times 10 is 1234, stored as 0xD2, 0x04. Only the low 16 bits are kept, so values
            // above 65535 wrap and negatives are stored in two's complement.
            Action<int, double> word = (index, value) =>
            {
                int w = (int)Math.Round(value);
                d[index] = (byte)w;
                d[index + 1] = (byte)(w >> 8);
            };
            // MSGIDs come from the settings boxes as decimal text. Bytes 6-7 of the first frame
            // are sent as zero.
            obj.ID = UInt32.Parse(maskedMSGID1.Text);
            word(0, CANTool.DRPM);
            word(2, CANTool.DHP * 10);
            word(4, CANTool.DNM * 10);
            word(6, 0);
            VCI_Transmit(m_devtype, m_devind, m_canind, ref obj, 1);
            // The same object is reused; all eight data bytes are overwritten before the second
            // send.
            obj.ID = UInt32.Parse(maskedMSGID2.Text);
            word(0, CANTool.AUX1 * 10);
            word(2, CANTool.AUX2 * 10);
            word(4, CANTool.AUX3 * 10);
            word(6, CANTool.EGT);
            VCI_Transmit(m_devtype, m_devind, m_canind, ref obj, 1);
        }



        /// <summary>
        /// Writes each debug line to CANLOG.txt in the chosen folder, replacing any file with that
        /// name; cancelling the dialog writes nothing.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            String p;
            FolderBrowserDialog logpath = new FolderBrowserDialog();
            DialogResult result = logpath.ShowDialog();
            if (result == DialogResult.OK)
            {
                p = logpath.SelectedPath;
                StreamWriter writer = new StreamWriter(p + "/CANLOG.txt");
                foreach (var item in listBox_Info.Items)
                {
                    writer.WriteLine(item.ToString());
                }
                writer.Close();
            }
        }

        private void baudrate_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void maskedemublack_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }


        private void emublack2hex(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Opening the writer creates CANLOG.txt in the chosen folder, or empties an existing one;
        /// nothing is written to it.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            String p;
            FolderBrowserDialog logpath = new FolderBrowserDialog();
            DialogResult result = logpath.ShowDialog();
            if (result == DialogResult.OK)
            {
                p = logpath.SelectedPath;
                StreamWriter writer = new StreamWriter(p + "/CANLOG.txt");
            }
        }

        private void maskedMSGID1_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The container owns the three timers, so they are disposed before the form and its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CANToolConfig));
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.DLink = new System.Windows.Forms.LinkLabel();
            this.infostring = new System.Windows.Forms.Label();
            this.button_Clear = new System.Windows.Forms.Button();
            this.button_StopCAN = new System.Windows.Forms.Button();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.baudrate = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBox_CANIndex = new System.Windows.Forms.ComboBox();
            this.timer_rec = new System.Windows.Forms.Timer(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabConnect = new System.Windows.Forms.TabPage();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.tabDevice = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.maskedMSGID = new System.Windows.Forms.MaskedTextBox();
            this.addnode = new System.Windows.Forms.Button();
            this.DID = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.listViewDevices = new System.Windows.Forms.ListView();
            this.Device = new System.Windows.Forms.ColumnHeader();
            this.MSGID = new System.Windows.Forms.ColumnHeader();
            this.Packets = new System.Windows.Forms.ColumnHeader();
            this.Guage = new System.Windows.Forms.ColumnHeader();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.checkBoxemublack = new System.Windows.Forms.CheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this.labelMSGID2 = new System.Windows.Forms.Label();
            this.labelMSGID1 = new System.Windows.Forms.Label();
            this.labelAFR = new System.Windows.Forms.Label();
            this.labelSettings = new System.Windows.Forms.Label();
            this.labelDebug = new System.Windows.Forms.Label();
            this.maskedMSGID2 = new System.Windows.Forms.MaskedTextBox();
            this.maskedMSGID1 = new System.Windows.Forms.MaskedTextBox();
            this.checkBoxShowF = new System.Windows.Forms.CheckBox();
            this.checkBoxDebug = new System.Windows.Forms.CheckBox();
            this.checkBoxAYourDyno = new System.Windows.Forms.CheckBox();
            this.maskedAFRV = new System.Windows.Forms.MaskedTextBox();
            this.checkBoxAFRUnit = new System.Windows.Forms.CheckBox();
            this.checkBoxShowLambda = new System.Windows.Forms.CheckBox();
            this.checkBoxShowEGT = new System.Windows.Forms.CheckBox();
            this.listBox_Info = new System.Windows.Forms.ListBox();
            this.timer_info = new System.Windows.Forms.Timer(this.components);
            this.YourDynoCAN = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabConnect.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabDevice.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.DLink);
            this.groupBox4.Controls.Add(this.infostring);
            this.groupBox4.Location = new System.Drawing.Point(4, 211);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(328, 137);
            this.groupBox4.TabIndex = 11;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Information";
            // 
            // DLink
            // 
            this.DLink.AutoSize = true;
            this.DLink.Location = new System.Drawing.Point(7, 111);
            this.DLink.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.DLink.Name = "DLink";
            this.DLink.Size = new System.Drawing.Size(0, 13);
            this.DLink.TabIndex = 10;
            this.DLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DLink_LinkClicked);
            // 
            // infostring
            // 
            this.infostring.AutoSize = true;
            this.infostring.Location = new System.Drawing.Point(16, 19);
            this.infostring.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.infostring.Name = "infostring";
            this.infostring.Size = new System.Drawing.Size(44, 13);
            this.infostring.TabIndex = 9;
            this.infostring.Text = "Device:";
            // 
            // button_Clear
            // 
            this.button_Clear.Location = new System.Drawing.Point(143, 211);
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.Size = new System.Drawing.Size(75, 25);
            this.button_Clear.TabIndex = 8;
            this.button_Clear.Text = "Clear";
            this.button_Clear.UseVisualStyleBackColor = true;
            this.button_Clear.Click += new System.EventHandler(this.button_Clear_Click);
            // 
            // button_StopCAN
            // 
            this.button_StopCAN.Location = new System.Drawing.Point(252, 315);
            this.button_StopCAN.Name = "button_StopCAN";
            this.button_StopCAN.Size = new System.Drawing.Size(75, 25);
            this.button_StopCAN.TabIndex = 5;
            this.button_StopCAN.Text = "Reset CAN";
            this.button_StopCAN.UseVisualStyleBackColor = true;
            this.button_StopCAN.Click += new System.EventHandler(this.button_StopCAN_Click_1);
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(250, 41);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(75, 25);
            this.buttonConnect.TabIndex = 8;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click_1);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.baudrate);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.buttonConnect);
            this.groupBox1.Controls.Add(this.comboBox_CANIndex);
            this.groupBox1.Location = new System.Drawing.Point(3, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(330, 74);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Standalone CAN Bus parameters";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(4, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "Baud Rate:";
            // 
            // baudrate
            // 
            this.baudrate.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CANTool.Properties.Settings.Default, "Baud", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baudrate.FormattingEnabled = true;
            this.baudrate.Items.AddRange(new object[] {
            "500 Kbps",
            "1000 Kbps",
            "10 Kbps",
            "20 Kbps",
            "40 Kbps",
            "50 Kbps",
            "80 Kbps",
            "100 Kbps",
            "125 Kbps",
            "200 Kbps",
            "250 Kbps",
            "400 Kbps",
            "666 Kbps",
            "800 Kbps"});
            this.baudrate.Location = new System.Drawing.Point(70, 43);
            this.baudrate.Name = "baudrate";
            this.baudrate.Size = new System.Drawing.Size(77, 21);
            this.baudrate.TabIndex = 5;
            this.baudrate.Text = global::CANTool.Properties.Settings.Default.Baud;
            this.baudrate.SelectedIndexChanged += new System.EventHandler(this.baudrate_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 22);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(54, 13);
            this.label14.TabIndex = 4;
            this.label14.Text = "CAN Port:";
            // 
            // comboBox_CANIndex
            // 
            this.comboBox_CANIndex.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CANTool.Properties.Settings.Default, "Port", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBox_CANIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CANIndex.FormattingEnabled = true;
            this.comboBox_CANIndex.Items.AddRange(new object[] {
            "0",
            "1"});
            this.comboBox_CANIndex.Location = new System.Drawing.Point(70, 18);
            this.comboBox_CANIndex.Name = "comboBox_CANIndex";
            this.comboBox_CANIndex.Size = new System.Drawing.Size(47, 21);
            this.comboBox_CANIndex.TabIndex = 1;
            this.comboBox_CANIndex.Text = global::CANTool.Properties.Settings.Default.Port;
            // 
            // timer_rec
            // 
            this.timer_rec.Tick += new System.EventHandler(this.timer_rec_Tick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabConnect);
            this.tabControl1.Controls.Add(this.tabDevice);
            this.tabControl1.Controls.Add(this.tabSettings);
            this.tabControl1.Location = new System.Drawing.Point(6, 6);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(350, 373);
            this.tabControl1.TabIndex = 12;
            // 
            // tabConnect
            // 
            this.tabConnect.Controls.Add(this.lblInstructions);
            this.tabConnect.Controls.Add(this.groupBox2);
            this.tabConnect.Controls.Add(this.groupBox1);
            this.tabConnect.Controls.Add(this.button_StopCAN);
            this.tabConnect.Location = new System.Drawing.Point(4, 22);
            this.tabConnect.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabConnect.Name = "tabConnect";
            this.tabConnect.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabConnect.Size = new System.Drawing.Size(342, 347);
            this.tabConnect.TabIndex = 0;
            this.tabConnect.Text = "Connection";
            this.tabConnect.UseVisualStyleBackColor = true;
            // 
            // lblInstructions
            // 
            this.lblInstructions.AutoSize = true;
            this.lblInstructions.Location = new System.Drawing.Point(14, 176);
            this.lblInstructions.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(288, 91);
            this.lblInstructions.TabIndex = 11;
            this.lblInstructions.Text = resources.GetString("lblInstructions.Text");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.comboBox1);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.comboBox2);
            this.groupBox2.Enabled = false;
            this.groupBox2.Location = new System.Drawing.Point(4, 82);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(330, 79);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Exsisting CAN Bus parameters";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(4, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(61, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "Baud Rate:";
            // 
            // comboBox1
            // 
            this.comboBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CANTool.Properties.Settings.Default, "Baud", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "500 Kbps",
            "1000 Kbps"});
            this.comboBox1.Location = new System.Drawing.Point(70, 44);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(77, 21);
            this.comboBox1.TabIndex = 5;
            this.comboBox1.Text = global::CANTool.Properties.Settings.Default.Baud;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "CAN Port:";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(249, 42);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 25);
            this.button1.TabIndex = 8;
            this.button1.Text = "Connect";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // comboBox2
            // 
            this.comboBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CANTool.Properties.Settings.Default, "Port", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "0",
            "1"});
            this.comboBox2.Location = new System.Drawing.Point(70, 18);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(47, 21);
            this.comboBox2.TabIndex = 1;
            this.comboBox2.Text = global::CANTool.Properties.Settings.Default.Port;
            // 
            // tabDevice
            // 
            this.tabDevice.Controls.Add(this.label15);
            this.tabDevice.Controls.Add(this.label13);
            this.tabDevice.Controls.Add(this.maskedMSGID);
            this.tabDevice.Controls.Add(this.addnode);
            this.tabDevice.Controls.Add(this.DID);
            this.tabDevice.Controls.Add(this.label12);
            this.tabDevice.Controls.Add(this.listViewDevices);
            this.tabDevice.Controls.Add(this.groupBox4);
            this.tabDevice.Location = new System.Drawing.Point(4, 22);
            this.tabDevice.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabDevice.Name = "tabDevice";
            this.tabDevice.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabDevice.Size = new System.Drawing.Size(342, 347);
            this.tabDevice.TabIndex = 1;
            this.tabDevice.Text = "Devices";
            this.tabDevice.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(202, 188);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(45, 13);
            this.label15.TabIndex = 18;
            this.label15.Text = "MSGID:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 188);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(44, 13);
            this.label13.TabIndex = 17;
            this.label13.Text = "Device:";
            // 
            // maskedMSGID
            // 
            this.maskedMSGID.Location = new System.Drawing.Point(250, 184);
            this.maskedMSGID.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.maskedMSGID.Mask = "0000";
            this.maskedMSGID.Name = "maskedMSGID";
            this.maskedMSGID.Size = new System.Drawing.Size(34, 20);
            this.maskedMSGID.TabIndex = 16;
            // 
            // addnode
            // 
            this.addnode.Location = new System.Drawing.Point(286, 182);
            this.addnode.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.addnode.Name = "addnode";
            this.addnode.Size = new System.Drawing.Size(46, 24);
            this.addnode.TabIndex = 15;
            this.addnode.Text = "Add";
            this.addnode.UseVisualStyleBackColor = true;
            this.addnode.Click += new System.EventHandler(this.addnode_Click);
            // 
            // DID
            // 
            this.DID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DID.FormattingEnabled = true;
            this.DID.Items.AddRange(new object[] {
            "ECUMaster EGT CH 1-4",
            "ECUMaster EGT CH 5-8",
            "Spartan3 Lambda",
            "Link CAN Lambda",
            "EMU Black"});
            this.DID.Location = new System.Drawing.Point(50, 184);
            this.DID.Name = "DID";
            this.DID.Size = new System.Drawing.Size(150, 21);
            this.DID.TabIndex = 14;
            this.DID.SelectedIndexChanged += new System.EventHandler(this.DID_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(14, 11);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(186, 13);
            this.label12.TabIndex = 13;
            this.label12.Text = "Nodes: (Double click node to remove)";
            // 
            // listViewDevices
            // 
            this.listViewDevices.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Device,
            this.MSGID,
            this.Packets,
            this.Guage});
            this.listViewDevices.HideSelection = false;
            this.listViewDevices.HoverSelection = true;
            this.listViewDevices.Location = new System.Drawing.Point(8, 26);
            this.listViewDevices.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.listViewDevices.Name = "listViewDevices";
            this.listViewDevices.Size = new System.Drawing.Size(326, 155);
            this.listViewDevices.TabIndex = 12;
            this.listViewDevices.UseCompatibleStateImageBehavior = false;
            this.listViewDevices.View = System.Windows.Forms.View.Details;
            this.listViewDevices.SelectedIndexChanged += new System.EventHandler(this.info);
            this.listViewDevices.DoubleClick += new System.EventHandler(this.removed);
            // 
            // Device
            // 
            this.Device.Text = "Device Name";
            this.Device.Width = 140;
            // 
            // MSGID
            // 
            this.MSGID.Text = "MSGID";
            this.MSGID.Width = 58;
            // 
            // Packets
            // 
            this.Packets.Text = "Packets";
            this.Packets.Width = 57;
            // 
            // Guage
            // 
            this.Guage.Text = "Guage";
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.button_Clear);
            this.tabSettings.Controls.Add(this.checkBoxemublack);
            this.tabSettings.Controls.Add(this.button2);
            this.tabSettings.Controls.Add(this.labelMSGID2);
            this.tabSettings.Controls.Add(this.labelMSGID1);
            this.tabSettings.Controls.Add(this.labelAFR);
            this.tabSettings.Controls.Add(this.labelSettings);
            this.tabSettings.Controls.Add(this.labelDebug);
            this.tabSettings.Controls.Add(this.maskedMSGID2);
            this.tabSettings.Controls.Add(this.maskedMSGID1);
            this.tabSettings.Controls.Add(this.checkBoxShowF);
            this.tabSettings.Controls.Add(this.checkBoxDebug);
            this.tabSettings.Controls.Add(this.checkBoxAYourDyno);
            this.tabSettings.Controls.Add(this.maskedAFRV);
            this.tabSettings.Controls.Add(this.checkBoxAFRUnit);
            this.tabSettings.Controls.Add(this.checkBoxShowLambda);
            this.tabSettings.Controls.Add(this.checkBoxShowEGT);
            this.tabSettings.Controls.Add(this.listBox_Info);
            this.tabSettings.Location = new System.Drawing.Point(4, 22);
            this.tabSettings.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Size = new System.Drawing.Size(342, 347);
            this.tabSettings.TabIndex = 2;
            this.tabSettings.Text = "Settings";
            this.tabSettings.UseVisualStyleBackColor = true;
            // 
            // checkBoxemublack
            // 
            this.checkBoxemublack.AutoSize = true;
            this.checkBoxemublack.Checked = global::CANTool.Properties.Settings.Default.emublack;
            this.checkBoxemublack.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CANTool.Properties.Settings.Default, "emublack", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxemublack.Location = new System.Drawing.Point(15, 99);
            this.checkBoxemublack.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxemublack.Name = "checkBoxemublack";
            this.checkBoxemublack.Size = new System.Drawing.Size(207, 17);
            this.checkBoxemublack.TabIndex = 22;
            this.checkBoxemublack.Text = "Show ECUMaster EMU Black Gauges";
            this.checkBoxemublack.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(54, 214);
            this.button2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(84, 19);
            this.button2.TabIndex = 21;
            this.button2.Text = "Save To Log";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // labelMSGID2
            // 
            this.labelMSGID2.AutoSize = true;
            this.labelMSGID2.Location = new System.Drawing.Point(12, 193);
            this.labelMSGID2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelMSGID2.Name = "labelMSGID2";
            this.labelMSGID2.Size = new System.Drawing.Size(54, 13);
            this.labelMSGID2.TabIndex = 20;
            this.labelMSGID2.Text = "MSGID 2:";
            // 
            // labelMSGID1
            // 
            this.labelMSGID1.AutoSize = true;
            this.labelMSGID1.Location = new System.Drawing.Point(12, 172);
            this.labelMSGID1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelMSGID1.Name = "labelMSGID1";
            this.labelMSGID1.Size = new System.Drawing.Size(54, 13);
            this.labelMSGID1.TabIndex = 18;
            this.labelMSGID1.Text = "MSGID 1:";
            // 
            // labelAFR
            // 
            this.labelAFR.AutoSize = true;
            this.labelAFR.Location = new System.Drawing.Point(172, 81);
            this.labelAFR.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAFR.Name = "labelAFR";
            this.labelAFR.Size = new System.Drawing.Size(76, 13);
            this.labelAFR.TabIndex = 7;
            this.labelAFR.Text = "Stoichiometric:";
            // 
            // labelSettings
            // 
            this.labelSettings.AutoSize = true;
            this.labelSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSettings.Location = new System.Drawing.Point(12, 12);
            this.labelSettings.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSettings.Name = "labelSettings";
            this.labelSettings.Size = new System.Drawing.Size(292, 15);
            this.labelSettings.TabIndex = 5;
            this.labelSettings.Text = "Settings: (Requires restart of YourDyno to take effect)";
            // 
            // labelDebug
            // 
            this.labelDebug.AutoSize = true;
            this.labelDebug.Location = new System.Drawing.Point(12, 216);
            this.labelDebug.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDebug.Name = "labelDebug";
            this.labelDebug.Size = new System.Drawing.Size(42, 13);
            this.labelDebug.TabIndex = 4;
            this.labelDebug.Text = "Debug:";
            // 
            // maskedMSGID2
            // 
            this.maskedMSGID2.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CANTool.Properties.Settings.Default, "MSGID2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.maskedMSGID2.Location = new System.Drawing.Point(68, 187);
            this.maskedMSGID2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.maskedMSGID2.Mask = "0000";
            this.maskedMSGID2.Name = "maskedMSGID2";
            this.maskedMSGID2.Size = new System.Drawing.Size(34, 20);
            this.maskedMSGID2.TabIndex = 19;
            this.maskedMSGID2.Text = global::CANTool.Properties.Settings.Default.MSGID2;
            // 
            // maskedMSGID1
            // 
            this.maskedMSGID1.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CANTool.Properties.Settings.Default, "MSGID1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.maskedMSGID1.Location = new System.Drawing.Point(68, 166);
            this.maskedMSGID1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.maskedMSGID1.Mask = "0000";
            this.maskedMSGID1.Name = "maskedMSGID1";
            this.maskedMSGID1.Size = new System.Drawing.Size(34, 20);
            this.maskedMSGID1.TabIndex = 17;
            this.maskedMSGID1.Text = global::CANTool.Properties.Settings.Default.MSGID1;
            this.maskedMSGID1.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.maskedMSGID1_MaskInputRejected);
            // 
            // checkBoxShowF
            // 
            this.checkBoxShowF.AutoSize = true;
            this.checkBoxShowF.Checked = global::CANTool.Properties.Settings.Default.TempasF;
            this.checkBoxShowF.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CANTool.Properties.Settings.Default, "TempasF", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxShowF.Location = new System.Drawing.Point(174, 41);
            this.checkBoxShowF.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxShowF.Name = "checkBoxShowF";
            this.checkBoxShowF.Size = new System.Drawing.Size(105, 17);
            this.checkBoxShowF.TabIndex = 16;
            this.checkBoxShowF.Text = "Show EGT as °F";
            this.checkBoxShowF.UseVisualStyleBackColor = true;
            // 
            // checkBoxDebug
            // 
            this.checkBoxDebug.AutoSize = true;
            this.checkBoxDebug.Checked = global::CANTool.Properties.Settings.Default.ShowDebug;
            this.checkBoxDebug.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CANTool.Properties.Settings.Default, "ShowDebug", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxDebug.Location = new System.Drawing.Point(243, 216);
            this.checkBoxDebug.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxDebug.Name = "checkBoxDebug";
            this.checkBoxDebug.Size = new System.Drawing.Size(88, 17);
            this.checkBoxDebug.TabIndex = 15;
            this.checkBoxDebug.Text = "Show Debug";
            this.checkBoxDebug.UseVisualStyleBackColor = true;
            // 
            // checkBoxAYourDyno
            // 
            this.checkBoxAYourDyno.AutoSize = true;
            this.checkBoxAYourDyno.Checked = global::CANTool.Properties.Settings.Default.AYourDyno;
            this.checkBoxAYourDyno.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CANTool.Properties.Settings.Default, "AYourDyno", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxAYourDyno.Location = new System.Drawing.Point(15, 147);
            this.checkBoxAYourDyno.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxAYourDyno.Name = "checkBoxAYourDyno";
            this.checkBoxAYourDyno.Size = new System.Drawing.Size(212, 17);
            this.checkBoxAYourDyno.TabIndex = 14;
            this.checkBoxAYourDyno.Text = "Announce YourDyno Data on CAN Bus";
            this.checkBoxAYourDyno.UseVisualStyleBackColor = true;
            this.checkBoxAYourDyno.CheckedChanged += new System.EventHandler(this.checkBoxAYourDyno_CheckedChanged);
            // 
            // maskedAFRV
            // 
            this.maskedAFRV.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CANTool.Properties.Settings.Default, "Stoichiometric", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.maskedAFRV.Location = new System.Drawing.Point(252, 79);
            this.maskedAFRV.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.maskedAFRV.Mask = "00.00";
            this.maskedAFRV.Name = "maskedAFRV";
            this.maskedAFRV.Size = new System.Drawing.Size(44, 20);
            this.maskedAFRV.TabIndex = 8;
            this.maskedAFRV.Text = global::CANTool.Properties.Settings.Default.Stoichiometric;
            // 
            // checkBoxAFRUnit
            // 
            this.checkBoxAFRUnit.AutoSize = true;
            this.checkBoxAFRUnit.Checked = global::CANTool.Properties.Settings.Default.AFRUnit;
            this.checkBoxAFRUnit.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CANTool.Properties.Settings.Default, "AFRUnit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxAFRUnit.Location = new System.Drawing.Point(174, 62);
            this.checkBoxAFRUnit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxAFRUnit.Name = "checkBoxAFRUnit";
            this.checkBoxAFRUnit.Size = new System.Drawing.Size(132, 17);
            this.checkBoxAFRUnit.TabIndex = 6;
            this.checkBoxAFRUnit.Text = "Show Lambda as AFR";
            this.checkBoxAFRUnit.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowLambda
            // 
            this.checkBoxShowLambda.AutoSize = true;
            this.checkBoxShowLambda.Checked = global::CANTool.Properties.Settings.Default.LambdaGuage;
            this.checkBoxShowLambda.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CANTool.Properties.Settings.Default, "LambdaGuage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxShowLambda.Location = new System.Drawing.Point(15, 62);
            this.checkBoxShowLambda.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxShowLambda.Name = "checkBoxShowLambda";
            this.checkBoxShowLambda.Size = new System.Drawing.Size(134, 17);
            this.checkBoxShowLambda.TabIndex = 3;
            this.checkBoxShowLambda.Text = "Show Lambda Guages";
            this.checkBoxShowLambda.UseVisualStyleBackColor = true;
            this.checkBoxShowLambda.CheckedChanged += new System.EventHandler(this.checkBoxShowLambda_CheckedChanged);
            // 
            // checkBoxShowEGT
            // 
            this.checkBoxShowEGT.AutoSize = true;
            this.checkBoxShowEGT.Checked = global::CANTool.Properties.Settings.Default.EGTGuage;
            this.checkBoxShowEGT.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CANTool.Properties.Settings.Default, "EGTGuage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxShowEGT.Location = new System.Drawing.Point(15, 41);
            this.checkBoxShowEGT.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.checkBoxShowEGT.Name = "checkBoxShowEGT";
            this.checkBoxShowEGT.Size = new System.Drawing.Size(118, 17);
            this.checkBoxShowEGT.TabIndex = 2;
            this.checkBoxShowEGT.Text = "Show EGT Guages";
            this.checkBoxShowEGT.UseVisualStyleBackColor = true;
            this.checkBoxShowEGT.CheckedChanged += new System.EventHandler(this.checkBoxShowEGT_CheckedChanged);
            // 
            // listBox_Info
            // 
            this.listBox_Info.FormattingEnabled = true;
            this.listBox_Info.Location = new System.Drawing.Point(15, 237);
            this.listBox_Info.Name = "listBox_Info";
            this.listBox_Info.Size = new System.Drawing.Size(313, 95);
            this.listBox_Info.TabIndex = 1;
            // 
            // timer_info
            // 
            this.timer_info.Interval = 250;
            this.timer_info.Tick += new System.EventHandler(this.timer_info_Tick);
            // 
            // YourDynoCAN
            // 
            this.YourDynoCAN.Interval = 250;
            this.YourDynoCAN.Tick += new System.EventHandler(this.YourDynoCAN_Tick_1);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // CANToolConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 396);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CANToolConfig";
            this.Text = "CANTool";
            this.Load += new System.EventHandler(this.CANToolConfig_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabConnect.ResumeLayout(false);
            this.tabConnect.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabDevice.ResumeLayout(false);
            this.tabDevice.PerformLayout();
            this.tabSettings.ResumeLayout(false);
            this.tabSettings.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

       
        #region Controls
        private GroupBox groupBox4;
        private Button button_Clear;
        private Button button_StopCAN;
        private Button buttonConnect;
        private GroupBox groupBox1;
        private Label label14;
        private ComboBox comboBox_CANIndex;
        /// <summary>
        /// Receive timer, enabled only by connect. No interval is set, so it runs at the Windows
        /// Forms default of 100 ms.
        /// </summary>
        private Timer timer_rec;


        private Label label9;
        private ComboBox baudrate;
        private TabControl tabControl1;
        private TabPage tabConnect;
        private Label lblInstructions;
        private TabPage tabDevice;
        private Label label15;
        private Label label13;
        /// <summary>
        /// Four-digit mask; addnode requires all four characters.
        /// </summary>
        private MaskedTextBox maskedMSGID;
        private Button addnode;
        private ComboBox DID;
        private Label label12;
        /// <summary>
        /// Columns in order: name, decimal MSGID, packet count, gauge tag. The receive timer reads
        /// columns 1 and 2 by index.
        /// </summary>
        private ListView listViewDevices;
        private ColumnHeader Device;
        private ColumnHeader MSGID;
        private ColumnHeader Packets;
        private Label infostring;
        private GroupBox groupBox2;
        private Label label10;
        private ComboBox comboBox1;
        private Label label11;
        private Button button1;
        private ComboBox comboBox2;
        private LinkLabel DLink;
        private TabPage tabSettings;
        private ListBox listBox_Info;
        private Label labelSettings;
        private Label labelDebug;
        private CheckBox checkBoxShowLambda;
        private CheckBox checkBoxShowEGT;
        private CheckBox checkBoxAFRUnit;
        /// <summary>
        /// Stoichiometric ratio text with mask 00.00, parsed on each receive tick when the AFR box
        /// is checked.
        /// </summary>
        private MaskedTextBox maskedAFRV;
        private Label labelAFR;
        private CheckBox checkBoxAYourDyno;
        private CheckBox checkBoxDebug;
        /// <summary>
        /// Info refresh timer, 250 ms, switched on and off by the table selection.
        /// </summary>
        private Timer timer_info;
        private CheckBox checkBoxShowF;
        private Label labelMSGID2;
        private MaskedTextBox maskedMSGID2;
        private Label labelMSGID1;
        private MaskedTextBox maskedMSGID1;
        /// <summary>
        /// Send timer, 250 ms, switched on and off with the announce box.
        /// </summary>
        private Timer YourDynoCAN;
        private Button button2;
        private OpenFileDialog openFileDialog1;
        private CheckBox checkBoxemublack;
        private ColumnHeader Guage;
        #endregion

    }

}
