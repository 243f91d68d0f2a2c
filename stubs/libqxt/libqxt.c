/*
 * Stand-in for libqxt.dll, the driver library of the board that InvokeLibQxt drives. The board cannot be had
 * here, so this plain C library exports every entry point that NativeFunctions declares, with the same C
 * signatures, and keeps the board's state in its own memory: what a call returns follows from the calls before it.
 * It is not the driver and knows nothing of real hardware.
 *
 * Status codes:
 *   0  success
 *   1  a bad argument: NULL pointer, index, offset, length or mode out of range
 *   2  nothing there: an empty key, no event, no interrupt pending, a watchdog not armed
 *
 * Handlers are called synchronously, inside the call that caused the event.
 */
#include <stdint.h>
#include <string.h>
#include <time.h>

#define OK 0
#define BAD 1
#define NONE 2

#define DIO_SIZE 64
#define I2C_DEVICES 128
#define I2C_SIZE 256
#define I2CWA_SIZE 65536
#define KEYS 8
#define KEY_SIZE 64
#define EVENTS 64
#define EVENT_SIZE 7
#define WATCHDOGS 2

typedef struct { char target_id[32], driver_product[32], driver_version[32], library_product[32],
                 library_version[32], log_fw_version[32]; } hw_inventory;
typedef struct { int interrupt, count, value, value2, actual1, actual2; short time; unsigned char buffer[4]; } intHandler;
typedef struct { int bat0_lvlw, bat1_lvlw, bat2_lvlw, bat0_lvla, bat1_lvla, bat2_lvla; } sBatSetup;
typedef struct { unsigned char eventcode, day, month, year, hour, min, sec; } sEventRTC;
typedef struct { unsigned char type[8]; } sIntrusionSetup;

typedef void (*int_handler_fn)(intHandler *);
typedef void (*ports_fn)(int *);

enum { KIND_DIN = 1, KIND_INTRUSION = 2, KIND_BATTERY = 3, KIND_TIME = 4 };

static unsigned char dio[DIO_SIZE];
static sEventRTC rtc;
static int levels[3];
static sBatSetup limits;
static unsigned char door_types[8], doors, key_protect;
static unsigned char events[EVENTS][EVENT_SIZE];
static int events_held, events_taken;
static unsigned char keys[KEYS][KEY_SIZE], key_length[KEYS];
static int watchdog_armed[WATCHDOGS];
static unsigned char i2c[I2C_DEVICES][I2C_SIZE], i2c_device, i2c_control, i2c_prescaler, i2c_command, i2c_status;
static unsigned char i2cwa[I2CWA_SIZE];

static intHandler last_interrupt;
static int interrupt_pending, fired[5];

static struct { int low, high; unsigned char trigger; int_handler_fn handler; } din;
static struct { int low, high; ports_fn cb; } douts;
static struct { int signal, level, min, max, started; long long start_ms; ports_fn cb; } width;
static struct { int_handler_fn handler; int mask; } std_interrupt[3];
static int_handler_fn battery_cb, time_handler;

void qxt_device_init(void)
{
    memset(dio, 0, sizeof dio);
    memset(&rtc, 0, sizeof rtc);
    rtc.day = 1;
    rtc.month = 1;
    levels[0] = levels[1] = levels[2] = 3000;
    limits = (sBatSetup){ 2700, 2700, 2700, 2400, 2400, 2400 };
    memset(door_types, 0, sizeof door_types);
    doors = key_protect = 0;
    events_held = events_taken = 0;
    memset(key_length, 0, sizeof key_length);
    memset(watchdog_armed, 0, sizeof watchdog_armed);
    memset(i2c, 0, sizeof i2c);
    i2c_device = i2c_control = i2c_prescaler = i2c_command = i2c_status = 0;
    memset(i2cwa, 0, sizeof i2cwa);
    interrupt_pending = 0;
    memset(fired, 0, sizeof fired);
    memset(&din, 0, sizeof din);
    memset(&douts, 0, sizeof douts);
    memset(&width, 0, sizeof width);
    memset(std_interrupt, 0, sizeof std_interrupt);
    battery_cb = time_handler = NULL;
}

__attribute__((constructor)) static void at_load(void)
{
    qxt_device_init();
}

/* Keeps the interrupt as the one qxt_io_waitinterrupt hands out next, then calls the handler with it. */
static void fire(int kind, int_handler_fn handler, int value, int value2, int actual1, int actual2)
{
    intHandler block = { kind, ++fired[kind], value, value2, actual1, actual2, (short)(rtc.hour * 60 + rtc.min), { 0 } };
    last_interrupt = block;
    interrupt_pending = 1;
    handler(&block);
}

static int fits(int offset, int length, int size)
{
    return offset >= 0 && length >= 0 && offset <= size - length;
}

/* ---- identity ---- */

static void text(char *field, const char *value)
{
    memset(field, 0, 32);
    strncpy(field, value, 31);
}

int qxt_hw_inventory(hw_inventory *inventory)
{
    if (!inventory)
        return BAD;
    text(inventory->target_id, "stand-in board");
    text(inventory->driver_product, "libqxt stand-in driver");
    text(inventory->driver_version, "1.0.0");
    text(inventory->library_product, "libqxt stand-in");
    text(inventory->library_version, "1.0.0");
    text(inventory->log_fw_version, "0.1");
    return OK;
}

int qxt_get_fpga_version(void)
{
    return 0x0100;
}

unsigned char qxt_std_getfirmware(int *firmware)
{
    if (!firmware)
        return BAD;
    firmware[0] = 1;
    firmware[1] = 0;
    return OK;
}

unsigned char qxt_std_getmanufacturer(unsigned char *manufacturer)
{
    if (!manufacturer)
        return BAD;
    text((char *)manufacturer, "stand-in maker");
    return OK;
}

unsigned char qxt_std_getmodel(unsigned char *model)
{
    if (!model)
        return BAD;
    text((char *)model, "stand-in model");
    return OK;
}

/* ---- digital I/O and its watchers ---- */

static uint32_t dword_of(const unsigned char *space, int offset)
{
    return space[offset] | space[offset + 1] << 8 | space[offset + 2] << 16 | (uint32_t)space[offset + 3] << 24;
}

static long long now_ms(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec * 1000LL + t.tv_nsec / 1000000;
}

/* Outputs loop back to inputs: every change of the DIO space is shown to the three watchers. */
static void dio_changed(const unsigned char *before)
{
    uint32_t old_low = dword_of(before, 0), old_high = dword_of(before, 4);
    uint32_t low = dword_of(dio, 0), high = dword_of(dio, 4);
    uint32_t changed_low = old_low ^ low, changed_high = old_high ^ high;

    if (din.handler) {
        uint32_t watched_low = changed_low & din.low, watched_high = changed_high & din.high;
        uint32_t match = watched_low | watched_high;
        if (din.trigger == 1)
            match = (watched_low & low) | (watched_high & high);
        else if (din.trigger == 2)
            match = (watched_low & ~low) | (watched_high & ~high);
        if (match)
            fire(KIND_DIN, din.handler, (int)low, (int)high, (int)watched_low, (int)watched_high);
    }
    if (douts.cb && ((changed_low & douts.low) || (changed_high & douts.high))) {
        int ports[2] = { (int)low, (int)high };
        douts.cb(ports);
    }
    if (width.cb) {
        int byte = width.signal / 8, bit = 1 << width.signal % 8;
        int was = (before[byte] & bit) != 0, is = (dio[byte] & bit) != 0;
        if (was != is && is == width.level) {
            width.started = 1;
            width.start_ms = now_ms();
        } else if (was != is && width.started) {
            int pulse[2] = { width.signal, (int)(now_ms() - width.start_ms) };
            width.started = 0;
            if (pulse[1] >= width.min && pulse[1] <= width.max)
                width.cb(pulse);
        }
    }
}

static unsigned char dio_write(int offset, uint32_t value, int length)
{
    unsigned char before[DIO_SIZE];
    if (!fits(offset, length, DIO_SIZE))
        return BAD;
    memcpy(before, dio, DIO_SIZE);
    for (int i = 0; i < length; i++)
        dio[offset + i] = (unsigned char)(value >> 8 * i);
    if (memcmp(before, dio, DIO_SIZE))
        dio_changed(before);
    return OK;
}

static uint32_t dio_read(int offset, int length)
{
    uint32_t value = 0;
    if (!fits(offset, length, DIO_SIZE))
        return 0;
    for (int i = 0; i < length; i++)
        value |= (uint32_t)dio[offset + i] << 8 * i;
    return value;
}

unsigned char qxt_dio_readbyte(int offset) { return (unsigned char)dio_read(offset, 1); }
int qxt_dio_readword(int offset) { return (int)dio_read(offset, 2); }
int qxt_dio_readdword(int offset) { return (int)dio_read(offset, 4); }
unsigned char qxt_dio_writebyte(int offset, unsigned char value) { return dio_write(offset, value, 1); }
unsigned char qxt_dio_writeword(int offset, int value) { return dio_write(offset, (uint32_t)value, 2); }
unsigned char qxt_dio_writedword(int offset, int value) { return dio_write(offset, (uint32_t)value, 4); }

unsigned char qxt_dio_setbit(int offset, int bitmask)
{
    return fits(offset, 1, DIO_SIZE) ? dio_write(offset, dio[offset] | bitmask, 1) : BAD;
}

unsigned char qxt_dio_clearbit(int offset, int bitmask)
{
    return fits(offset, 1, DIO_SIZE) ? dio_write(offset, dio[offset] & ~bitmask, 1) : BAD;
}

int qxt_din_interrupts(int value_low, int value_high, unsigned char trigger, int_handler_fn handler)
{
    if (trigger > 2)
        return BAD;
    din.low = value_low;
    din.high = value_high;
    din.trigger = trigger;
    din.handler = handler;
    return OK;
}

int qxt_io_waitinterrupt(intHandler *block)
{
    if (!block)
        return BAD;
    if (!interrupt_pending)
        return NONE;
    *block = last_interrupt;
    interrupt_pending = 0;
    return OK;
}

int qxt_douts_supervision(int action, int low_bitmask, int high_bitmask, ports_fn cb)
{
    if (action != 0 && action != 1)
        return BAD;
    douts.low = low_bitmask;
    douts.high = high_bitmask;
    douts.cb = action ? cb : NULL;
    return OK;
}

int qxt_width_detection(int Signal, int Level, int Min_value, int Max_value, int Action, ports_fn cb)
{
    if (Signal < 0 || Signal > 63 || Min_value > Max_value || (Action != 0 && Action != 1))
        return BAD;
    width.signal = Signal;
    width.level = Level != 0;
    width.min = Min_value;
    width.max = Max_value;
    width.started = 0;
    width.cb = Action ? cb : NULL;
    return OK;
}

int qxt_lamp_flashing(int Port, int Action, int Pattern, int ePattern)
{
    if (Action != 0 && Action != 1)
        return BAD;
    return dio_write(Port, (unsigned char)(Action ? Pattern : ePattern), 1);
}

/* ---- batteries ---- */

unsigned char qxt_std_setbatlimits(sBatSetup *bat)
{
    if (!bat)
        return BAD;
    limits = *bat;
    return OK;
}

unsigned char qxt_std_getbatlimits(sBatSetup *bat)
{
    if (!bat)
        return BAD;
    *bat = limits;
    return OK;
}

unsigned char qxt_std_readbat(unsigned char battery, short *level)
{
    if (battery > 2 || !level)
        return BAD;
    *level = (short)levels[battery];
    return OK;
}

unsigned char qxt_std_readbatteries(int *battery_0, int *battery_1, int *battery_2, unsigned char force_reading)
{
    if (battery_0)
        *battery_0 = levels[0];
    if (battery_1)
        *battery_1 = levels[1];
    if (battery_2)
        *battery_2 = levels[2];
    return OK;
}

/* Two bits a battery, battery n at bits 2n: 0 above lvlw, 1 at or below lvlw and not below lvla, 2 below lvla. */
static int battery_status(void)
{
    const int lvlw[3] = { limits.bat0_lvlw, limits.bat1_lvlw, limits.bat2_lvlw };
    const int lvla[3] = { limits.bat0_lvla, limits.bat1_lvla, limits.bat2_lvla };
    int status = 0;
    for (int n = 0; n < 3; n++)
        status |= (levels[n] < lvla[n] ? 2 : levels[n] <= lvlw[n] ? 1 : 0) << 2 * n;
    return status;
}

unsigned char qxt_battery_check(unsigned char frequency, int_handler_fn cb)
{
    battery_cb = frequency ? cb : NULL;
    return OK;
}

/* ---- real-time clock ---- */

unsigned char qxt_rtc_setdate(sEventRTC *date, unsigned char device)
{
    if (!date || device != 0)
        return BAD;
    rtc = *date;
    rtc.eventcode = 0;
    if (time_handler)
        fire(KIND_TIME, time_handler, rtc.hour * 3600 + rtc.min * 60 + rtc.sec, 0, 0, 0);
    return OK;
}

unsigned char qxt_rtc_getdate(sEventRTC *date, unsigned char device)
{
    if (!date || device != 0)
        return BAD;
    *date = rtc;
    return OK;
}

int qxt_settime_interrupt(int command, int_handler_fn handler)
{
    if (command != 0 && command != 1)
        return BAD;
    time_handler = command ? handler : NULL;
    return OK;
}

int GET_THE_TIME_FROM_REGISTER(void)
{
    return rtc.hour * 3600 + rtc.min * 60 + rtc.sec;
}

/* ---- intrusion and its event log ---- */

unsigned char qxt_int_defineintrusions(sIntrusionSetup intrusion)
{
    memcpy(door_types, intrusion.type, sizeof door_types);
    return OK;
}

static void log_event(unsigned char code)
{
    if (events_held == EVENTS) {
        memmove(events[0], events[1], (EVENTS - 1) * EVENT_SIZE);
        events_held--;
        if (events_taken > 0)
            events_taken--;
    }
    sEventRTC record = rtc;
    record.eventcode = code;
    memcpy(events[events_held++], &record, EVENT_SIZE);
}

unsigned char qxt_int_fault_insertion(unsigned char changed, unsigned char status, int battery_0, int battery_1, int battery_2)
{
    for (int door = 0; door < 8; door++) {
        unsigned char bit = (unsigned char)(1 << door);
        if (!door_types[door] || !(changed & bit) || (doors & bit) == (status & bit))
            continue;
        int opened = (status & bit) != 0;
        int mode = opened ? 1 : 2;
        doors ^= bit;
        log_event((unsigned char)((opened ? 0x10 : 0x20) + door));
        if (std_interrupt[mode].handler && (std_interrupt[mode].mask & bit))
            fire(KIND_INTRUSION, std_interrupt[mode].handler, mode, doors, bit, 0);
        if (opened && (key_protect & bit))
            memset(key_length, 0, sizeof key_length);
    }
    int before = battery_status();
    levels[0] = battery_0;
    levels[1] = battery_1;
    levels[2] = battery_2;
    int after = battery_status();
    if (battery_cb && after != before)
        fire(KIND_BATTERY, battery_cb, 0, after, 0, 0);
    return OK;
}

unsigned char qxt_int_readintrusion(unsigned char *buffer, unsigned char bitmask)
{
    if (!buffer)
        return BAD;
    buffer[0] = doors & bitmask;
    return OK;
}

unsigned char qxt_int_readevents(void)
{
    return (unsigned char)(events_held - events_taken);
}

unsigned char qxt_int_getevent(sEventRTC *event)
{
    if (!event)
        return BAD;
    if (events_taken == events_held)
        return NONE;
    memcpy(event, events[events_taken++], EVENT_SIZE);
    return OK;
}

unsigned char *qxt_LP_Event(unsigned char Event_Number)
{
    return Event_Number < events_held ? events[Event_Number] : NULL;
}

int qxt_std_interrupts(unsigned char mode, int value, int parameter, int extendedparameter, int_handler_fn handler)
{
    if ((mode != 1 && mode != 2) || (value != 0 && value != 1))
        return BAD;
    std_interrupt[mode].handler = value ? handler : NULL;
    std_interrupt[mode].mask = parameter;
    return OK;
}

/* ---- I2C bus: the selected device's 256 bytes ---- */

void qxt_i2c_init(void)
{
    memset(i2c, 0, sizeof i2c);
    i2c_device = 0;
    i2c_status = OK;
}

void qxt_i2c_SetDevice(unsigned char Device)
{
    i2c_status = Device < I2C_DEVICES ? OK : BAD;
    if (i2c_status == OK)
        i2c_device = Device;
}

unsigned char qxt_i2c_readbyte(unsigned char address)
{
    i2c_status = OK;
    return i2c[i2c_device][address];
}

unsigned char qxt_i2c_writebyte(unsigned char address, unsigned char value)
{
    i2c[i2c_device][address] = value;
    return i2c_status = OK;
}

static unsigned char i2c_block(int address, int length, unsigned char *chunk, int write)
{
    if (!chunk || !fits(address, length, I2C_SIZE))
        return i2c_status = BAD;
    if (write)
        memcpy(&i2c[i2c_device][address], chunk, length);
    else
        memcpy(chunk, &i2c[i2c_device][address], length);
    return i2c_status = OK;
}

unsigned char qxt_i2c_readblock(unsigned char address, unsigned char length, unsigned char *chunk)
{
    return i2c_block(address, length, chunk, 0);
}

unsigned char qxt_i2c_writeblock(unsigned char address, unsigned char length, unsigned char *chunk)
{
    return i2c_block(address, length, chunk, 1);
}

/* chunk[0] is the address, chunk[1..length-1] the bytes written from there. */
unsigned char qxt_i2c_WriteDevice(unsigned char *chunk, unsigned char length)
{
    if (!chunk || length == 0)
        return i2c_status = BAD;
    return i2c_block(chunk[0], length - 1, chunk + 1, 1);
}

unsigned char qxt_i2c_writecommand(unsigned char value) { i2c_command = value; return i2c_status = OK; }
unsigned char qxt_i2c_writecontrol(unsigned char value) { i2c_control = value; return i2c_status = OK; }
unsigned char qxt_i2c_writeprescaler(unsigned char value) { i2c_prescaler = value; return i2c_status = OK; }
unsigned char qxt_i2c_readcontrol(void) { i2c_status = OK; return i2c_control; }
unsigned char qxt_i2c_readprescaler(void) { i2c_status = OK; return i2c_prescaler; }
unsigned char qxt_i2c_readstatus(void) { return i2c_status; }

/* ---- I2C wide-address memory: 64 KiB ---- */

static unsigned char i2cwa_block(short address, int length, unsigned char *chunk, int write)
{
    if (!chunk || !fits((unsigned short)address, length, I2CWA_SIZE))
        return BAD;
    if (write)
        memcpy(&i2cwa[(unsigned short)address], chunk, length);
    else
        memcpy(chunk, &i2cwa[(unsigned short)address], length);
    return OK;
}

unsigned char qxt_I2CWA_readbyte(short address) { return i2cwa[(unsigned short)address]; }
unsigned char qxt_I2CWA_writebyte(short address, unsigned char value) { i2cwa[(unsigned short)address] = value; return OK; }
unsigned char qxt_I2CWA_readblock(short address, unsigned char length, unsigned char *chunk) { return i2cwa_block(address, length, chunk, 0); }
unsigned char qxt_I2CWA_writeblock(short address, unsigned char length, unsigned char *chunk) { return i2cwa_block(address, length, chunk, 1); }

/* ---- secure keys ---- */

unsigned char qxt_key_set(unsigned char *Data, unsigned char numbytes, unsigned char keynumber)
{
    if (!Data || numbytes == 0 || numbytes > KEY_SIZE || keynumber >= KEYS)
        return BAD;
    memcpy(keys[keynumber], Data, numbytes);
    key_length[keynumber] = numbytes;
    return OK;
}

unsigned char qxt_key_status(unsigned char keynumber, unsigned char *keystatus)
{
    if (!keystatus || keynumber >= KEYS)
        return BAD;
    keystatus[0] = key_length[keynumber] != 0;
    return OK;
}

unsigned char qxt_key_get(unsigned char *Data, unsigned char *keystatus, unsigned char keynumber)
{
    if (!Data || qxt_key_status(keynumber, keystatus) != OK)
        return BAD;
    if (!keystatus[0])
        return NONE;
    memcpy(Data, keys[keynumber], key_length[keynumber]);
    return OK;
}

unsigned char qxt_key_unset(unsigned char keynumber)
{
    if (keynumber >= KEYS)
        return BAD;
    key_length[keynumber] = 0;
    return OK;
}

unsigned char qxt_key_protect(unsigned char TamperBitMap)
{
    key_protect = TamperBitMap;
    return OK;
}

/* ---- memory hash: 32-bit FNV-1a ---- */

unsigned char qxt_hash(unsigned char device, unsigned char hash_type, int start_addr, int stop_addr,
                       unsigned char *seed, unsigned char *digest, unsigned char force_reload)
{
    const unsigned char *memory = device == 0 ? i2cwa : device == 1 ? dio : NULL;
    int size = device == 0 ? I2CWA_SIZE : DIO_SIZE;
    if (!memory || hash_type != 0 || !digest || start_addr < 0 || stop_addr < start_addr || stop_addr >= size)
        return BAD;
    uint32_t hash = 2166136261u;
    for (int i = 0; seed && i < 4; i++)
        hash = (hash ^ seed[i]) * 16777619u;
    for (int i = start_addr; i <= stop_addr; i++)
        hash = (hash ^ memory[i]) * 16777619u;
    for (int i = 0; i < 4; i++)
        digest[i] = (unsigned char)(hash >> 8 * i);
    return OK;
}

/* ---- watchdogs ---- */

unsigned char qxt_wd_enable(unsigned char time, unsigned char units, unsigned char watchdog, unsigned char action)
{
    if (time == 0 || watchdog >= WATCHDOGS)
        return BAD;
    watchdog_armed[watchdog] = 1;
    return OK;
}

unsigned char qxt_wd_reset(unsigned char watchdog, unsigned char Blocking)
{
    if (watchdog >= WATCHDOGS)
        return BAD;
    return watchdog_armed[watchdog] ? OK : NONE;
}

unsigned char qxt_wd_disable(unsigned char device)
{
    if (device >= WATCHDOGS)
        return BAD;
    watchdog_armed[device] = 0;
    return OK;
}
