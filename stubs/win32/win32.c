/*
 * Stand-in for the Win32 calls that UsbHandle and FirmwareCommands make: SetupAPI's
 * enumeration of HID interfaces, RegisterDeviceNotification, CreateFile, WriteFile,
 * ReadFile and CancelIoEx. Behind its CreateFile stands a plain TiLOG logger that answers the 65 byte
 * reports of FirmwareCommands (byte 0: 0, byte 1: command of CommandsCodes, data from byte 2).
 *
 * The logger's memory is the file named by TILOG_MEMORY; when that is unset or the file is
 * missing, no logger is attached. Its layout (little endian):
 *
 *   0x00000  256 slots of 64 bytes, slot c for command code c:
 *              byte 0      1 when the logger has command c (else it answers command byte 0xFF)
 *              bytes 1-63  what it answers to c, bytes 2-64 of the report. For instance:
 *                0x01 GET_DEVICETYPE       type (DeviceType)
 *                0x1A GET_UUID             16 bytes, the serial number
 *                0x20 GET_FWVERSION        major, minor, patch
 *                0x31 GET_DEVICEID         12 UTF-16 characters; 0xFFFF first when blank
 *                0x35 GET_CAPACITY         records (ushort)
 *                0x37 GET_SETTINGS         what was programmed (layout in DataloggerSettings)
 *                0x38 GET_LOCK_SETTINGS    byte 0: 1 locked to Dataflow; byte 1: 1 multiuse
 *                0x46 GET_SETTINGS_2       second comment row
 *                0x81 GET_SYSTEM_STATUS    status (DeviceSystemStates)
 *                0x85 GET_BATTERY_PERCENTAGE  percent
 *                0x99 GET_TIMESTAMP        the clock's offset from this machine's clock, seconds
 *                                          (int32); the logger answers this machine's time plus it
 *   0x04000  GET_TEMPERATURES   logged raw samples, 16 bit each, 0xFFFF when blank (0x8000 bytes)
 *   0x0C000  GET_TEMPERATURES2  second probe's samples (0x8000 bytes)
 *   0x14000  GET_HUMIDITIES     humidity samples (0x8000 bytes)
 *   0x1C000  GET_HSL            HSL entries (0x4000 bytes), three ushorts each: iMeasure (the reading
 *                               it follows, 0 first), iExcursion, rawTemp; rawTemp 0xFFFF ends the list
 *   0x20000  end of the file
 * The memory commands take the packet index in bytes 2-3 and a byte count in byte 4, and
 * answer the bytes from packet index * 63 on.
 *
 * Writes: WRITE_SETTINGS into slot 0x37 (the logger is then READY), WRITE_SETTINGS_2 into 0x46,
 * WRITE_LOCK_SETTINGS into 0x38, SET_DEVICEID into 0x31, SET_CURRENTTIME sets the clock,
 * ERASE_TEMPERATURE_MEMORY blanks the four memories (0xFF) and makes the logger BLANK.
 *
 * Mono looks kernel32.dll's calls up in the process (load this with LD_PRELOAD) and
 * setupapi.dll's and user32.dll's in libsetupapi.so and libuser32.so (links to this library).
 * Errors are given in errno, which Marshal.GetLastWin32Error reads.
 */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define REPORT 65
#define DATA 63
#define SLOT 64
#define MEMORY_SIZE 0x20000
#define HANDLE ((intptr_t)0x7105)
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_HANDLE 6
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_NO_MORE_ITEMS 259
#define ERROR_NO_DATA 232
#define ERROR_NOT_FOUND 1168

static const char DEVICE_PATH[] = "\\\\?\\hid#vid_04d8&pid_f3a1#tilog#{4d1e55b2-f16f-11cf-88cb-001111000030}";

static unsigned char answer[REPORT];
static int answered;

typedef struct { uint32_t cbSize; unsigned char guid[16]; uint32_t flags; void *reserved; } SP_DEVICE_INTERFACE_DATA;

static const char *memory_path(void)
{
    const char *path = getenv("TILOG_MEMORY");
    return path && access(path, R_OK | W_OK) == 0 ? path : NULL;
}

/* Memory area and its offset in the file, for the commands that read one */
static long memory_area(unsigned char command)
{
    switch (command) {
    case 0x40: return 0x04000;
    case 0x43: return 0x0C000;
    case 0x42: return 0x14000;
    case 0x47: return 0x1C000;
    default: return 0;
    }
}

/* Answers one report, reading and writing the memory file */
static int command(const unsigned char *report)
{
    static unsigned char memory[MEMORY_SIZE];
    FILE *file = fopen(memory_path() ? memory_path() : "", "r+b");
    if (!file)
        return 0;
    memset(memory, 0xFF, sizeof memory);
    fread(memory, 1, sizeof memory, file);

    unsigned char cmd = report[1];
    unsigned char *slot = memory + cmd * SLOT;
    int dirty = 1;
    answered = 0;
    switch (cmd) {
    case 0x83: memcpy(memory + 0x37 * SLOT + 1, report + 2, DATA); memory[0x37 * SLOT] = 1; memory[0x81 * SLOT + 1] = 1; break;
    case 0x87: memcpy(memory + 0x46 * SLOT + 1, report + 2, DATA); memory[0x46 * SLOT] = 1; break;
    case 0x73: memcpy(memory + 0x38 * SLOT + 1, report + 2, DATA); memory[0x38 * SLOT] = 1; break;
    case 0x30: memcpy(memory + 0x31 * SLOT + 1, report + 2, DATA); memory[0x31 * SLOT] = 1; break;
    case 0x80: memset(memory + 0x04000, 0xFF, MEMORY_SIZE - 0x04000); memory[0x81 * SLOT + 1] = 0; break;
    case 0x82: {
        int32_t now, offset;
        memcpy(&now, report + 2, 4);
        offset = now - (int32_t)time(NULL);
        memcpy(memory + 0x99 * SLOT + 1, &offset, 4);
        memory[0x99 * SLOT] = 1;
        break;
    }
    default:
        dirty = 0;
        memset(answer, 0xFF, REPORT);
        answer[0] = 0;
        answered = 1;
        if (slot[0] != 1) {
            answer[1] = 0xFF;
        } else if (memory_area(cmd)) {
            uint16_t index;
            memcpy(&index, report + 2, 2);
            long from = memory_area(cmd) + index * DATA;
            int count = report[4] < DATA ? report[4] : DATA;
            answer[1] = cmd;
            for (int i = 0; i < count && from + i < MEMORY_SIZE; i++)
                answer[2 + i] = memory[from + i];
        } else {
            answer[1] = cmd;
            memcpy(answer + 2, slot + 1, DATA);
            if (cmd == 0x99) {
                int32_t offset;
                memcpy(&offset, slot + 1, 4);
                uint32_t clock = (uint32_t)(time(NULL) + offset);
                memcpy(answer + 2, &clock, 4);
            }
        }
    }
    if (dirty) {
        rewind(file);
        fwrite(memory, 1, sizeof memory, file);
    }
    fclose(file);
    return 1;
}

/* setupapi.dll */
void *SetupDiGetClassDevsW(const void *guid, const void *enumerator, void *parent, uint32_t flags)
{
    return (void *)1;
}

int SetupDiEnumDeviceInterfaces(void *set, void *info, const void *guid, uint32_t index, SP_DEVICE_INTERFACE_DATA *data)
{
    if (index > 0 || !memory_path()) {
        errno = ERROR_NO_MORE_ITEMS;
        return 0;
    }
    memcpy(data->guid, guid, 16);
    data->flags = 1;
    return 1;
}

int SetupDiGetDeviceInterfaceDetailW(void *set, SP_DEVICE_INTERFACE_DATA *data, unsigned char *detail, uint32_t size, uint32_t *required, void *info)
{
    uint32_t needed = 4 + (uint32_t)(sizeof DEVICE_PATH) * 2;
    if (required)
        *required = needed;
    if (!detail || size < needed) {
        errno = ERROR_INSUFFICIENT_BUFFER;
        return 0;
    }
    for (size_t i = 0; i < sizeof DEVICE_PATH; i++) {
        detail[4 + i * 2] = (unsigned char)DEVICE_PATH[i];
        detail[5 + i * 2] = 0;
    }
    return 1;
}

int SetupDiDestroyDeviceInfoList(void *set)
{
    return 1;
}

/* user32.dll */
void *RegisterDeviceNotificationW(void *recipient, void *filter, uint32_t flags)
{
    return (void *)1;
}

/* kernel32.dll */
intptr_t CreateFileW(const uint16_t *name, uint32_t access, uint32_t share, void *security, uint32_t disposition, uint32_t flags, void *template_file)
{
    size_t i = 0;
    while (name[i] && i < sizeof DEVICE_PATH && name[i] == (unsigned char)DEVICE_PATH[i])
        i++;
    if (name[i] != 0 || DEVICE_PATH[i] != 0 || !memory_path()) {
        errno = ERROR_FILE_NOT_FOUND;
        return -1;
    }
    return HANDLE;
}

int WriteFile(intptr_t handle, const unsigned char *buffer, uint32_t count, uint32_t *written, void *overlapped)
{
    if (handle != HANDLE || count < REPORT || !command(buffer)) {
        errno = ERROR_INVALID_HANDLE;
        return 0;
    }
    *written = count;
    return 1;
}

int ReadFile(intptr_t handle, unsigned char *buffer, uint32_t count, uint32_t *read, void *overlapped)
{
    if (handle != HANDLE || !answered || count < REPORT) {
        errno = ERROR_NO_DATA;
        return 0;
    }
    memcpy(buffer, answer, REPORT);
    *read = REPORT;
    answered = 0;
    return 1;
}

/* Drops the answer that no read has taken yet */
int CancelIoEx(intptr_t handle, void *overlapped)
{
    if (handle != HANDLE || !answered) {
        errno = ERROR_NOT_FOUND;
        return 0;
    }
    answered = 0;
    return 1;
}
