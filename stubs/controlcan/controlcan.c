/*
 * Stand-in for the USB-CAN adapter's native driver (ControlCAN), not the real driver: only the
 * VCI_ calls that CANTool makes, over text files in cansend form (610#E8030000F4010000, hex ID,
 * hex data). The adapter counts as plugged in while the file named by CONTROLCAN_RX exists;
 * after VCI_StartCAN, VCI_Receive returns the lines appended to that file since, and
 * VCI_Transmit appends each frame as a line to the file named by CONTROLCAN_TX. When
 * CONTROLCAN_BITRATE gives the bus speed in kbit/s, a channel initialised for another speed
 * neither receives nor sends.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <ctype.h>

typedef struct
{
    unsigned int ID;
    unsigned int TimeStamp;
    unsigned char TimeFlag;
    unsigned char SendType;
    unsigned char RemoteFlag;
    unsigned char ExternFlag;
    unsigned char DataLen;
    unsigned char Data[8];
    unsigned char Reserved[3];
} VCI_CAN_OBJ;

typedef struct
{
    unsigned int AccCode;
    unsigned int AccMask;
    unsigned int Reserved;
    unsigned char Filter;
    unsigned char Timing0;
    unsigned char Timing1;
    unsigned char Mode;
} VCI_INIT_CONFIG;

static int started, on_bus_speed = 1;
static long rx_offset;

static FILE *open_env(const char *name, const char *mode)
{
    const char *path = getenv(name);
    return path ? fopen(path, mode) : NULL;
}

static int hex(char c)
{
    return isdigit((unsigned char)c) ? c - '0' : toupper((unsigned char)c) - 'A' + 10;
}

unsigned int VCI_OpenDevice(unsigned int type, unsigned int index, unsigned int reserved)
{
    FILE *f = open_env("CONTROLCAN_RX", "r");
    if (!f)
        return 0;
    fclose(f);
    return 1;
}

unsigned int VCI_CloseDevice(unsigned int type, unsigned int index)
{
    started = 0;
    return 1;
}

/* SJA1000 timing at 16 MHz: a time quantum is (Timing0 bits 0-5 + 1) / 8 MHz, and a bit is
 * 3 quanta plus Timing1's two segment fields (bits 0-3 and 4-6). */
unsigned int VCI_InitCAN(unsigned int type, unsigned int index, unsigned int can, VCI_INIT_CONFIG *config)
{
    const char *bitrate = getenv("CONTROLCAN_BITRATE");
    int quanta = ((config->Timing0 & 0x3f) + 1) * (3 + (config->Timing1 & 0x0f) + (config->Timing1 >> 4 & 0x07));
    on_bus_speed = !bitrate || 8000 / quanta == atoi(bitrate);
    return 1;
}

/* Frames already in the file were on the bus before the start and are not received. */
unsigned int VCI_StartCAN(unsigned int type, unsigned int index, unsigned int can)
{
    FILE *f = open_env("CONTROLCAN_RX", "r");
    if (!f)
        return 0;
    fseek(f, 0, SEEK_END);
    rx_offset = ftell(f);
    fclose(f);
    started = 1;
    return 1;
}

unsigned int VCI_ResetCAN(unsigned int type, unsigned int index, unsigned int can)
{
    started = 0;
    return 1;
}

unsigned int VCI_Receive(unsigned int type, unsigned int index, unsigned int can, VCI_CAN_OBJ *obj,
                         unsigned int len, int wait)
{
    char line[256], *p;
    unsigned int n = 0;
    FILE *f = started && on_bus_speed ? open_env("CONTROLCAN_RX", "r") : NULL;
    if (!f)
        return 0;
    fseek(f, rx_offset, SEEK_SET);
    /* A line without its newline is still being written: it is read on a later call. */
    while (n < len && fgets(line, sizeof line, f) && strchr(line, '\n'))
    {
        rx_offset = ftell(f);
        memset(&obj[n], 0, sizeof obj[n]);
        obj[n].ID = strtoul(line, &p, 16);
        if (*p != '#')
            continue;
        for (p++; isxdigit((unsigned char)p[0]) && isxdigit((unsigned char)p[1]) && obj[n].DataLen < 8; p += 2)
            obj[n].Data[obj[n].DataLen++] = hex(p[0]) << 4 | hex(p[1]);
        n++;
    }
    fclose(f);
    return n;
}

unsigned int VCI_Transmit(unsigned int type, unsigned int index, unsigned int can, VCI_CAN_OBJ *obj,
                          unsigned int len)
{
    unsigned int i, j;
    FILE *f = started && on_bus_speed ? open_env("CONTROLCAN_TX", "a") : NULL;
    if (!f)
        return 0;
    for (i = 0; i < len; i++)
    {
        fprintf(f, "%03X#", obj[i].ID);
        for (j = 0; j < obj[i].DataLen && j < 8; j++)
            fprintf(f, "%02X", obj[i].Data[j]);
        fputc('\n', f);
    }
    fclose(f);
    return len;
}
