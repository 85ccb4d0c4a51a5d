/*
 * Stand-in for the USB chip programmer and its driver library (HidDevice.dll), for machines
 * without the device. It is built with gcc into libhiddevice.so beside Burner.exe, and
 * Burner.exe.config maps the library name to it. It acts as one programmer with one chip in its
 * socket: it keeps the download buffer, the chip's memory, the option area, a 256-byte EEPROM,
 * the chip-info record and the time-file data in memory, and answers the hex frames that
 * ModelDLL builds (head 19 05, command, address, length, payload, trailer, checksum).
 */
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define MEM_SIZE (256 * 1024)
#define TIME_SIZE (18 * 1024)
#define TIME_ADDRESS 0x2800
#define DEVICE_VID 0x501
#define DEVICE_PID 0x1001
#define DEVICE_BOOT_PID 0x1002

/* The message numbers of CallbackWaitForm. */
#define MSG_PROGRESS 0x2001
#define MSG_COMPLETE 0x2002

#define STATUS_FRAME_ERROR 0x00
#define STATUS_UNKNOWN_COMMAND 0x01
#define STATUS_OK 0x05
#define STATUS_NOT_BLANK 0x08
#define STATUS_CHECK_ERROR 0x0A

typedef int (*NotifyCallback)(int msgId, int param, void *p);

static int opened;
static NotifyCallback notifyCallback;
static unsigned char buffer[MEM_SIZE];
static unsigned char chip[MEM_SIZE];
static unsigned char option[512];
static unsigned char eeprom[512];
static unsigned char record[512];
static unsigned char pendingRecord[512];
static unsigned char timeData[TIME_SIZE];
static unsigned char offlineNumber[512];
static int romBytes;
static int chipInSocket;
static int workState[2048];

static void eraseEEProm(void)
{
    int i;
    for (i = 0; i < 512; i += 2)
    {
        eeprom[i] = 0x00;
        eeprom[i + 1] = 0xFF;
    }
}

__attribute__((constructor)) static void initDevice(void)
{
    memset(buffer, 0xFF, sizeof buffer);
    memset(chip, 0xFF, sizeof chip);
    memset(option, 0xFF, sizeof option);
    memset(record, 0xFF, sizeof record);
    eraseEEProm();
    workState[258] = 0x1000; /* firmware 1.000, as data/ConfigFile.xml */
    workState[259] = 0x1100; /* hardware 1.100 */
}

static int sum16(const unsigned char *data, int len)
{
    int sum = 0;
    int i;
    for (i = 0; i < len; i++)
    {
        sum += data[i];
    }
    return sum & 0xFFFF;
}

static unsigned int readBigEndian(const unsigned char *p, int len)
{
    unsigned int value = 0;
    int i;
    for (i = 0; i < len; i++)
    {
        value = (value << 8) | p[i];
    }
    return value;
}

static void writeBigEndian(unsigned char *p, unsigned int value, int len)
{
    int i;
    for (i = len - 1; i >= 0; i--)
    {
        p[i] = value & 0xFF;
        value >>= 8;
    }
}

/* Copies len bytes into memory at address, dropping what falls outside it. */
static void store(unsigned char *memory, int size, unsigned int address, const unsigned char *data, int len)
{
    if (address < (unsigned int)size)
    {
        memcpy(memory + address, data, address + len > (unsigned int)size ? size - address : len);
    }
}

/* Reports a word address and the chip's word there in an error reply. */
static void reportWord(unsigned char *reply, int byteAddress)
{
    writeBigEndian(reply + 5, byteAddress / 2, 4);
    reply[9] = chip[byteAddress & ~1];
    reply[10] = chip[(byteAddress & ~1) + 1];
}

int ResearchDeviceEx(void)
{
    return 1;
}

int GetDeviceCount(int *count)
{
    *count = 1;
    return 0;
}

int GetDeviceName(int index, char *name, int len)
{
    if (index != 0)
    {
        return -1;
    }
    snprintf(name, len, "USB Chip Programmer");
    return 0;
}

int GetDeviceTypeInfoEx(int index, int *vid, int *pid, int *bootPid)
{
    if (index != 0)
    {
        return -1;
    }
    *vid = DEVICE_VID;
    *pid = DEVICE_PID;
    *bootPid = DEVICE_BOOT_PID;
    return 0;
}

int OpenDevice(int vid, int pid, int bootPid)
{
    if (vid != DEVICE_VID || pid != DEVICE_PID)
    {
        return -1;
    }
    opened = 1;
    return 0;
}

int IsDeviceOpened(void)
{
    return opened ? 0 : -1;
}

int CloseDevice(void)
{
    opened = 0;
    return 0;
}

int SetNotifyCallback(NotifyCallback callback, void *param)
{
    notifyCallback = callback;
    return 0;
}

int GetWorkState(int type, int *value)
{
    if (type < 0 || type >= 2048)
    {
        return -1;
    }
    *value = workState[type];
    return 0;
}

int SetWorkState(int type, int value)
{
    if (type < 0 || type >= 2048)
    {
        return -1;
    }
    workState[type] = value;
    return 0;
}

int HDSendTestMsgEx(unsigned char *buf, int sendLen, int recvBufLen, int *realLen, int waitTime)
{
    unsigned char reply[11 + 1024 + 3];
    int payloadLen = 0;
    int status = STATUS_OK;
    int command;
    unsigned int address;
    int length;
    const unsigned char *data;
    int dataLen;
    int replyLen;
    int i;

    *realLen = 0;
    if (!opened || sendLen < 13)
    {
        return -1;
    }
    command = buf[2];
    address = readBigEndian(buf + 5, 4);
    length = readBigEndian(buf + 9, 2);
    data = buf + 11;
    dataLen = sendLen - 13;

    memset(reply, 0, sizeof reply);
    reply[0] = 0x19;
    reply[1] = 0x05;
    reply[2] = command;
    memcpy(reply + 5, buf + 5, 4);

    if (sum16(buf, sendLen - 2) != (int)readBigEndian(buf + sendLen - 2, 2))
    {
        status = STATUS_FRAME_ERROR;
    }
    else
    {
        if (length > dataLen)
        {
            length = dataLen;
        }
        switch (command)
        {
            case 0x02: /* chip information, current once its time file has ended */
                memcpy(pendingRecord, data, length < 512 ? length : 512);
                break;
            case 0x03:
                if (address >= TIME_ADDRESS)
                {
                    store(timeData, TIME_SIZE, address - TIME_ADDRESS, data, length);
                }
                break;
            case 0x04:
                memcpy(record, pendingRecord, sizeof record);
                romBytes = readBigEndian(record + 23, 4);
                if (romBytes > MEM_SIZE)
                {
                    romBytes = MEM_SIZE;
                }
                break;
            case 0x05:
                memcpy(reply + 11, record, 512);
                payloadLen = 512;
                break;
            case 0x06:
                eraseEEProm();
                break;
            case 0x11:
                store(buffer, MEM_SIZE, address, data, length);
                /* A trailer that is not all zeros marks a frame to program at once. */
                for (i = length; i < dataLen; i++)
                {
                    if (data[i] != 0)
                    {
                        store(chip, MEM_SIZE, address, data, length);
                        break;
                    }
                }
                break;
            case 0x12:
                break;
            case 0x13:
                memcpy(option, data, length < 512 ? length : 512);
                break;
            case 0x14:
                writeBigEndian(reply + 11, sum16(chip, romBytes), 2);
                payloadLen = 2;
                break;
            case 0x15:
                store(buffer, MEM_SIZE, address, data, length);
                break;
            case 0x16:
                memcpy(offlineNumber, data, dataLen < 512 ? dataLen : 512);
                break;
            case 0x21:
                memset(chip, 0xFF, sizeof chip);
                break;
            case 0x22:
                for (i = 0; i < romBytes; i++)
                {
                    if (chip[i] != 0xFF)
                    {
                        status = STATUS_NOT_BLANK;
                        reportWord(reply, i);
                        break;
                    }
                }
                break;
            case 0x23:
                memcpy(chip, buffer, sizeof chip);
                break;
            case 0x24:
                for (i = 0; i < romBytes; i++)
                {
                    if (chip[i] != buffer[i])
                    {
                        status = STATUS_CHECK_ERROR;
                        reportWord(reply, i);
                        break;
                    }
                }
                break;
            case 0x25:
            case 0x26:
            case 0x28:
            case 0x2A:
            case 0x2E:
            case 0x32:
                break;
            case 0x27:
                if (address + 1024 <= MEM_SIZE)
                {
                    memcpy(reply + 11, chip + address, 1024);
                }
                payloadLen = 1024;
                break;
            case 0x29:
                memcpy(reply + 11, option, 512);
                payloadLen = 512;
                break;
            case 0x2B:
                eraseEEProm();
                break;
            case 0x2C:
                memcpy(eeprom, data, length < 512 ? length : 512);
                break;
            case 0x2D:
            case 0x2F:
                memcpy(reply + 11, eeprom, 512);
                payloadLen = 512;
                break;
            case 0x30:
            case 0x31:
                /* The chip is put in and taken out in turn, one change per poll. */
                chipInSocket = !chipInSocket;
                reply[2] = chipInSocket ? 0x30 : 0x31;
                break;
            default:
                status = STATUS_UNKNOWN_COMMAND;
                break;
        }
    }

    replyLen = 11 + payloadLen;
    reply[replyLen++] = status;
    writeBigEndian(reply + replyLen, sum16(reply, replyLen), 2);
    replyLen += 2;
    if (replyLen > recvBufLen)
    {
        return -2;
    }
    memcpy(buf, reply, replyLen);
    *realLen = replyLen;
    return 0;
}

static void *sendFileMessages(void *arg)
{
    int percent;
    for (percent = 10; percent <= 100; percent += 10)
    {
        usleep(50000);
        if (notifyCallback != NULL)
        {
            notifyCallback(MSG_PROGRESS, percent, NULL);
        }
    }
    if (notifyCallback != NULL)
    {
        notifyCallback(MSG_COMPLETE, 0, NULL);
    }
    return NULL;
}

/* Takes a file the host names with Windows separators; 0 once it is found and being sent. */
static int sendFile(const char *file)
{
    char path[4096];
    pthread_t thread;
    int i;

    snprintf(path, sizeof path, "%s", file);
    for (i = 0; path[i] != '\0'; i++)
    {
        if (path[i] == '\\')
        {
            path[i] = '/';
        }
    }
    if (!opened || access(path, R_OK) != 0)
    {
        return -1;
    }
    if (pthread_create(&thread, NULL, sendFileMessages, NULL) != 0)
    {
        return -1;
    }
    pthread_detach(thread);
    return 0;
}

int HRUpdatingFirmware(const char *file)
{
    return sendFile(file);
}

int DownloadHexByFile(const char *file)
{
    return sendFile(file);
}
