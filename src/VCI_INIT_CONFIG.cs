using System.Runtime.InteropServices;

/// <summary>
/// Channel settings for VCI_InitCAN in ControlCAN's native layout (16 bytes); Timing0 and
/// Timing1 set the baud rate.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct VCI_INIT_CONFIG
{
    public uint AccCode;
    public uint AccMask;
    public uint Reserved;
    public byte Filter;
    public byte Timing0;
    public byte Timing1;
    public byte Mode;
}
