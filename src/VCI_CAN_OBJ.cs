using System.Runtime.InteropServices;

/// <summary>
/// One CAN frame in ControlCAN's native layout (24 bytes). The fixed buffers keep the struct
/// blittable, so ref m_recobj[0] hands the driver the whole receive array.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct VCI_CAN_OBJ
{
    public uint ID;
    public uint TimeStamp;
    public byte TimeFlag;
    public byte SendType;
    public byte RemoteFlag;
    public byte ExternFlag;
    public byte DataLen;
    public fixed byte Data[8];
    public fixed byte Reserved[3];
}
