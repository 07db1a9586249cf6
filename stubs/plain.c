/*
 * STAND-IN, NOT THE VENDOR'S DRIVER: the plain calls of the simulated boards (see sim.h and
 * README.md): board data and EEPROM, counter statuses, timers, TTL I/O, SSI and more PWM calls,
 * ETM (PCI1710), PI cyclic acquisition, BiSS and EnDat 2.2 (PCI1712). Each call checks handle,
 * module and numbers, keeps what it is given and hands it back; a measured value is the module's
 * simulated encoder count.
 */
#include "sim.h"

#include <stdio.h>
#include <string.h>

/* entry points of sim.c that calls here build on */
API F(OpenBoardViaIndex)(uint8_t index, void **handle);
API F(GetPWMStatus)(void *handle, uint8_t module, uint8_t pwm, uint8_t *outputStatus, uint8_t *externGateStatus);
API F(ReadDigitalInputs)(void *handle, uint8_t module, uint8_t *inputs);
API F(SetDigitalOutputsOn)(void *handle, uint8_t module, uint8_t outputs);
API F(SetDigitalOutputsOff)(void *handle, uint8_t module, uint8_t outputs);

#ifdef BOARD_PCI1710
/* PCI1710_NET hands raw data arrays over as `out uint`: room for one word only */
#define RAW_WORDS(size) ((size) > 1 ? 1 : (size))
#else
#define RAW_WORDS(size) (size)
#endif

typedef struct
{
    int enabled;
    uint8_t edge, trigger, cycle, firstTrigger, irq;
} plain_etm;

#define BISS_SLAVES 8
#define BISS_REGISTERS 128
#define ENDAT_PARAMETERS 16

typedef struct
{
    int init;
    uint32_t frequency, memoryArea, additionalMrs[2];
    uint8_t additional, parameters;
    uint32_t parameter[ENDAT_PARAMETERS][3];    /* MRS code, address, value */
} plain_endat;

typedef struct
{
    uint8_t ttlDirection[4], ttl[4];    /* ports A-D: 1 output; channel bits */
    int ssiInit, ssiStarted;
    uint8_t ssiProfile, ssiPosition, ssiTurn, ssiClock, ssiMode, ssiOutput;
    uint32_t ssiOutputClock, ssiLatched;
    int etmInit;
    uint8_t etmClock, etmUnit;
    uint32_t etmTiming;
    plain_etm etm[2];
    int bissInit;
    uint16_t bissDivisor[2];                    /* sensor data, register data */
    uint8_t bissMode[4], bissSlaves;            /* BiSS/SSI and BiSS mode of channels 0 and 1 */
    uint8_t bissSlave[5][BISS_SLAVES];          /* channel, data length, option, CRC polynomial, CRC invert */
    uint8_t bissRegister[BISS_SLAVES][BISS_REGISTERS];
    plain_endat endat[2];
} plain_module;

static plain_module plain[SIM_MODULES];

/* locks the board, checks handle, module and a number n below count, and finds the module */
static int module_n(void *handle, uint8_t module, uint8_t n, uint8_t count, sim_module **m, plain_module **p)
{
    int r = sim_begin_module(handle, module, m);
    if (r == SIM_OK && n >= count)
        r = SIM_BAD_PARAMETER;
    *p = r == SIM_OK ? &plain[module] : NULL;
    return r;
}

/* hands back a fixed number (into a byte or a word) once handle and module are checked */
static int16_t number(void *handle, uint8_t module, uint8_t *byte, uint32_t *word, uint32_t value)
{
    sim_module *m;
    int r = sim_begin_module(handle, module, &m);
    if (r == SIM_OK && byte)
        *byte = value;
    if (r == SIM_OK && word)
        *word = value;
    return sim_end(r);
}

/* ---------------------------------------------------------------- board data, EEPROM */

#ifdef BOARD_PCI1710
/* the identifier of the one board */
static const char boardIdentifier[] = "APCI-1710 0";

/* writes the identifier into the caller's buffer of identifierSize bytes */
API F(GetBoardInformation)(uint8_t index, uint32_t identifierSize, char *identifier, uint32_t *uiNumber,
    uint32_t *deviceNumber, uint32_t *busNumber, uint32_t *base0, uint32_t *base1, uint32_t *base2, uint32_t *base3, uint8_t *interrupt)
{
    if (index != 0)
        return SIM_BAD_PARAMETER;
    *uiNumber = 0, *deviceNumber = 1, *busNumber = 1, *interrupt = 10;
    *base0 = 0x1000, *base1 = 0x1100, *base2 = 0x1200, *base3 = 0x1300;
    if (identifier)
        snprintf(identifier, identifierSize, "%s", boardIdentifier);
    return SIM_OK;
}

/* opens the one board by its identifier */
API F(OpenBoardViaIdentifier)(const char *identifier, void **handle)
{
    if (!identifier || strncmp(identifier, boardIdentifier, sizeof boardIdentifier) != 0)
        return SIM_BAD_PARAMETER;
    return F(OpenBoardViaIndex)(0, handle);
}

API F(GetDLLVersion)(int32_t *version)
{
    *version = 0x0100;
    return SIM_OK;
}

API F(GetDeviceDriverVersion)(void *handle, int32_t *version)
{
    return number(handle, 0, NULL, (uint32_t *)version, 0x0100);
}

API F(GetMasterVersion)(void *handle, uint32_t *version)
{
    return number(handle, 0, NULL, version, 0x0100);
}

API F(GetBoardHardwareType)(void *handle, uint8_t *type)
{
    return number(handle, 0, type, NULL, 1);
}

/* the modules keep their configuration: no address fails */
API F(ConfigureAllModule)(void *handle, uint8_t *file0, uint8_t *file1, uint8_t *file2, uint8_t *file3, uint32_t *writeAddressError)
{
    return number(handle, 0, NULL, writeAddressError, 0);
}

API F(GetModuleConfiguration)(void *handle, uint8_t module, uint32_t *configuration)
{
    return number(handle, module, NULL, configuration, 1);
}

static uint32_t eeprom[256];

/* an EEPROM word at an offset below 256, written from or read into *value */
static int16_t eeprom_word(void *handle, uint32_t offset, uint32_t *value, int write)
{
    int r = sim_begin(handle);
    if (r == SIM_OK && offset >= 256)
        r = SIM_BAD_PARAMETER;
    if (r == SIM_OK && write)
        eeprom[offset] = *value;
    else if (r == SIM_OK)
        *value = eeprom[offset];
    return sim_end(r);
}

API F(EepromAMCCWrite)(void *handle, uint32_t offset, uint32_t value)
{
    return eeprom_word(handle, offset, &value, 1);
}

API F(EepromAMCCRead)(void *handle, uint32_t offset, uint32_t *value)
{
    return eeprom_word(handle, offset, value, 0);
}

/* the message of the code the last call on this thread gave */
EXPORT const char *pc_PCI1710_GetLastError(void *handle)
{
    static const char *const messages[] = { "no error", "the handle was not opened", "module above 3",
        "parameter outside the allowed values", "function not initialised" };
    int r = sim_begin(handle);
    const char *message = messages[r == SIM_OK ? sim_lastError : r];
    sim_end(r);
    return message;
}
#endif

/* ---------------------------------------------------------------- incremental counter */

API F(CounterAutoTest)(void *handle, uint8_t *testStatus)
{
    return number(handle, 0, testStatus, NULL, 0);
}

/* a status of the counter: 0 counting direction (1 up), 1 carry/borrow (none), 2 reference
   (the reference mark comes with the index pulse) */
static int16_t counter_status(void *handle, uint8_t module, int which, uint8_t *status)
{
    sim_module *m;
    int r = counter_module(handle, module, &m);
    if (r == SIM_OK)
        *status = which == 0 ? !(m->mode[0] == 0x80 && m->option[0] == 0x00) : which == 2 ? m->indexStatus : 0;
    return sim_end(r);
}

API F(GetUDStatus)(void *handle, uint8_t module, uint8_t *status)
{
    return counter_status(handle, module, 0, status);
}

API F(GetInterruptUDLatchedStatus)(void *handle, uint8_t module, uint8_t *status)
{
    return counter_status(handle, module, 0, status);
}

API F(GetUASStatus)(void *handle, uint8_t module, uint8_t *status)
{
    return counter_status(handle, module, 0, status);
}

API F(GetCBStatus)(void *handle, uint8_t module, uint8_t *status)
{
    return counter_status(handle, module, 1, status);
}

API F(Get16BitCBStatus)(void *handle, uint8_t module, uint8_t *status0, uint8_t *status1)
{
    int16_t r = counter_status(handle, module, 1, status0);
    return r != SIM_OK ? r : counter_status(handle, module, 1, status1);
}

API F(GetReferenceStatus)(void *handle, uint8_t module, uint8_t *status)
{
    return counter_status(handle, module, 2, status);
}

static int16_t digital_channel(void *handle, uint8_t module, uint8_t on)
{
    sim_module *m;
    int r = counter_module(handle, module, &m);
    if (r == SIM_OK && m->digitalChl != on)
        sim_report(module, "digital channel %s", on ? "on" : "off");
    if (r == SIM_OK)
        m->digitalChl = on;
    return sim_end(r);
}

API F(SetDigitalChlOn)(void *handle, uint8_t module)
{
    return digital_channel(handle, module, 1);
}

API F(SetDigitalChlOff)(void *handle, uint8_t module)
{
    return digital_channel(handle, module, 0);
}

/* ---------------------------------------------------------------- timers (counted down by sim.c) */

static int timer_of(void *handle, uint8_t module, uint8_t timer, int needInit, sim_timer **t)
{
    sim_module *m;
    plain_module *p;
    int r = module_n(handle, module, timer, 3, &m, &p);
    *t = r == SIM_OK ? &m->timer[timer] : NULL;
    return r == SIM_OK && needInit && !(*t)->init ? SIM_NOT_INITIALISED : r;
}

API F(InitTimer)(void *handle, uint8_t module, uint8_t timer, uint8_t mode, uint32_t reload, uint8_t clockSelection,
    uint8_t clockLevel, uint8_t outputLevel, uint8_t gateLevel)
{
    sim_timer *t;
    int r = timer_of(handle, module, timer, 0, &t);
    if (r == SIM_OK)
    {
        memset(t, 0, sizeof(*t));
        t->init = 1, t->mode = mode, t->reload = t->value = reload;
        t->clockSelection = clockSelection, t->clockLevel = clockLevel, t->outputLevel = outputLevel, t->gateLevel = gateLevel;
    }
    return sim_end(r);
}

/* enables or disables a timer; with value, writes its value */
static int16_t timer_set(void *handle, uint8_t module, uint8_t timer, int enabled, uint8_t irq, const uint32_t *value)
{
    sim_timer *t;
    int r = timer_of(handle, module, timer, 1, &t);
    if (r == SIM_OK && value)
        t->value = *value;
    else if (r == SIM_OK)
        t->enabled = enabled, t->irq = irq, t->status = 0;
    return sim_end(r);
}

API F(EnableTimer)(void *handle, uint8_t module, uint8_t timer, uint8_t irq)
{
    return timer_set(handle, module, timer, 1, irq, NULL);
}

API F(DisableTimer)(void *handle, uint8_t module, uint8_t timer)
{
    return timer_set(handle, module, timer, 0, 0, NULL);
}

API F(WriteTimerValue)(void *handle, uint8_t module, uint8_t timer, uint32_t value)
{
    return timer_set(handle, module, timer, 0, 0, &value);
}

/* what the caller asks of a timer: its value, whether it runs, whether it has run out since it
   was enabled, its output (the output level once it has run out) */
static int16_t timer_get(void *handle, uint8_t module, uint8_t timer, uint32_t *value, uint8_t *running, uint8_t *ranOut, uint8_t *level)
{
    sim_timer *t;
    int r = timer_of(handle, module, timer, 1, &t);
    if (r == SIM_OK && value)
        *value = t->value;
    if (r == SIM_OK && running)
        *running = t->enabled;
    if (r == SIM_OK && ranOut)
        *ranOut = t->status;
    if (r == SIM_OK && level)
        *level = t->status ? t->outputLevel : !t->outputLevel;
    return sim_end(r);
}

API F(ReadTimerValue)(void *handle, uint8_t module, uint8_t timer, uint32_t *value)
{
    return timer_get(handle, module, timer, value, NULL, NULL, NULL);
}

API F(GetTimerProgressStatus)(void *handle, uint8_t module, uint8_t timer, uint8_t *status)
{
    return timer_get(handle, module, timer, NULL, status, NULL, NULL);
}

API F(GetTimerProgressStatusEx)(void *handle, uint8_t module, uint8_t timer, uint8_t *status)
{
    return timer_get(handle, module, timer, NULL, NULL, status, NULL);
}

API F(GetTimerOutputLevel)(void *handle, uint8_t module, uint8_t timer, uint8_t *level)
{
    return timer_get(handle, module, timer, NULL, NULL, NULL, level);
}

API F(ReadAllTimerValue)(void *handle, uint8_t module, uint32_t *values)
{
    sim_module *m;
    plain_module *p;
    int i, r = module_n(handle, module, 0, 1, &m, &p);
    if (r == SIM_OK && !values)
        r = SIM_BAD_PARAMETER;
    for (i = 0; r == SIM_OK && i < 3; i++)
        values[i] = m->timer[i].value;
    return sim_end(r);
}

/* ---------------------------------------------------------------- TTL I/O */

/* locks the board and checks port (below 4) and channel (below 8) of the module's TTL I/O */
static int ttl_of(void *handle, uint8_t module, uint8_t port, uint8_t channel, plain_module **p)
{
    sim_module *m;
    int r = module_n(handle, module, port, 4, &m, p);
    return r == SIM_OK && channel > 7 ? SIM_BAD_PARAMETER : r;
}

API F(InitTTLIODirection)(void *handle, uint8_t module, uint8_t portA, uint8_t portB, uint8_t portC, uint8_t portD)
{
    plain_module *p;
    int r = ttl_of(handle, module, 0, 0, &p);
    if (r == SIM_OK)
        p->ttlDirection[0] = portA, p->ttlDirection[1] = portB, p->ttlDirection[2] = portC, p->ttlDirection[3] = portD;
    return sim_end(r);
}

/* sets or clears a channel of a port set as output */
static int16_t ttl_set(void *handle, uint8_t module, uint8_t port, uint8_t channel, int on)
{
    plain_module *p;
    int r = ttl_of(handle, module, port, channel, &p);
    if (r == SIM_OK && !p->ttlDirection[port])
        r = SIM_NOT_INITIALISED;
    if (r == SIM_OK)
        p->ttl[port] = on ? p->ttl[port] | 1 << channel : p->ttl[port] & ~(1 << channel);
    return sim_end(r);
}

/* channels 0-31 stand for ports A-D */
API F(SetTTLIOChlOn)(void *handle, uint8_t module, uint8_t channel)
{
    return ttl_set(handle, module, channel / 8, channel % 8, 1);
}

API F(SetTTLIOChlOff)(void *handle, uint8_t module, uint8_t channel)
{
    return ttl_set(handle, module, channel / 8, channel % 8, 0);
}

API F(SetTTLIOChannelOn)(void *handle, uint8_t module, uint8_t port, uint8_t channel)
{
    return ttl_set(handle, module, port, channel, 1);
}

API F(SetTTLIOChannelOff)(void *handle, uint8_t module, uint8_t port, uint8_t channel)
{
    return ttl_set(handle, module, port, channel, 0);
}

/* reads a channel of a port, a whole port (channel -1) or (into all) the four ports */
static int16_t ttl_read(void *handle, uint8_t module, uint8_t port, int channel, uint8_t *value, uint32_t *all)
{
    plain_module *p;
    int r = ttl_of(handle, module, port, channel < 0 ? 0 : channel, &p);
    if (r == SIM_OK && all)
        *all = p->ttl[0] | p->ttl[1] << 8 | p->ttl[2] << 16 | (uint32_t)p->ttl[3] << 24;
    else if (r == SIM_OK)
        *value = channel < 0 ? p->ttl[port] : (p->ttl[port] >> channel) & 1;
    return sim_end(r);
}

API F(ReadTTLIOChannelValue)(void *handle, uint8_t module, uint8_t port, uint8_t channel, uint8_t *value)
{
    return ttl_read(handle, module, port, channel, value, NULL);
}

API F(ReadTTLIOPortValue)(void *handle, uint8_t module, uint8_t port, uint8_t *value)
{
    return ttl_read(handle, module, port, -1, value, NULL);
}

API F(ReadTTLIOAllPortValue)(void *handle, uint8_t module, uint32_t *value)
{
    return ttl_read(handle, module, 0, -1, NULL, value);
}

/* ---------------------------------------------------------------- SSI (three per module) */

static int16_t ssi_init(void *handle, uint8_t module, uint8_t profile, uint8_t position, uint8_t turn, uint8_t clock, uint32_t outputClock, uint8_t mode)
{
    sim_module *m;
    plain_module *p;
    int r = module_n(handle, module, 0, 1, &m, &p);
    if (r == SIM_OK)
    {
        p->ssiInit = 1, p->ssiStarted = 0, p->ssiProfile = profile, p->ssiPosition = position, p->ssiTurn = turn;
        p->ssiClock = clock, p->ssiOutputClock = outputClock, p->ssiMode = mode;
    }
    return sim_end(r);
}

#ifdef BOARD_PCI1710
API F(InitSSI)(void *handle, uint8_t module, uint8_t profile, uint8_t position, uint8_t turn, uint8_t clock, uint32_t outputClock, uint8_t mode)
{
    return ssi_init(handle, module, profile, position, turn, clock, outputClock, mode);
}

API F(InitSSIRawData)(void *handle, uint8_t module, uint8_t profile, uint8_t clock, uint32_t outputClock)
{
    return ssi_init(handle, module, profile, profile, 0, clock, outputClock, 0);
}
#else
API F(InitSSI)(void *handle, uint8_t module, uint8_t profile, uint8_t position, uint8_t turn, uint32_t outputClock, uint8_t mode)
{
    return ssi_init(handle, module, profile, position, turn, 0, outputClock, mode);
}

API F(InitSSIRawData)(void *handle, uint8_t module, uint8_t profile, uint32_t outputClock)
{
    return ssi_init(handle, module, profile, profile, 0, 0, outputClock, 0);
}
#endif

/* the value of an SSI: the module's encoder count, now or (latched) as StartSSIAcquisition took it */
static int16_t ssi_value(void *handle, uint8_t module, uint8_t ssi, int latched, uint32_t *value)
{
    sim_module *m;
    plain_module *p;
    int r = module_n(handle, module, ssi, 3, &m, &p);
    if (r == SIM_OK && (!p->ssiInit || (latched && !p->ssiStarted)))
        r = SIM_NOT_INITIALISED;
    if (r == SIM_OK)
        *value = latched ? p->ssiLatched : (uint32_t)m->encoder;
    return sim_end(r);
}

/* position and turn (the revolutions) */
static int16_t ssi_position(void *handle, uint8_t module, uint8_t ssi, int latched, uint32_t *position, uint32_t *turn)
{
    int16_t r = ssi_value(handle, module, ssi, latched, position);
    if (r == SIM_OK)
        *turn = *position / SIM_COUNTS_PER_REVOLUTION;
    return r;
}

/* raw data: the value in the first word of each of `ssis` SSIs, zeros after */
static int16_t ssi_raw(void *handle, uint8_t module, uint8_t ssi, int latched, uint32_t *words, uint8_t size, int ssis)
{
    uint32_t value;
    int i;
    int16_t r = words ? ssi_value(handle, module, ssi, latched, &value) : SIM_BAD_PARAMETER;
    for (i = 0; r == SIM_OK && i < RAW_WORDS(size); i++)
        words[i] = i < ssis ? value : 0;
    return r;
}

API F(Read1SSIValue)(void *handle, uint8_t module, uint8_t ssi, uint32_t *position, uint32_t *turn)
{
    return ssi_position(handle, module, ssi, 0, position, turn);
}

API F(GetSSIValue)(void *handle, uint8_t module, uint8_t ssi, uint32_t *position, uint32_t *turn)
{
    return ssi_position(handle, module, ssi, 1, position, turn);
}

API F(ReadAllSSIValue)(void *handle, uint8_t module, uint32_t *position, uint32_t *turn)
{
    int16_t r = position && turn ? SIM_OK : SIM_BAD_PARAMETER;
    uint8_t i;
    for (i = 0; r == SIM_OK && i < 3; i++)
        r = ssi_position(handle, module, i, 0, &position[i], &turn[i]);
    return r;
}

API F(Read1SSIRawDataValue)(void *handle, uint8_t module, uint8_t ssi, uint32_t *values, uint8_t size)
{
    return ssi_raw(handle, module, ssi, 0, values, size, 1);
}

API F(GetSSIRawDataValue)(void *handle, uint8_t module, uint8_t ssi, uint32_t *values, uint8_t size)
{
    return ssi_raw(handle, module, ssi, 1, values, size, 1);
}

API F(ReadAllSSIRawDataValue)(void *handle, uint8_t module, uint32_t *values, uint8_t size)
{
    return ssi_raw(handle, module, 0, 0, values, size, 3);
}

API F(StartSSIAcquisition)(void *handle, uint8_t module)
{
    uint32_t value = 0;
    int16_t r = ssi_value(handle, module, 0, 0, &value);
    if (r == SIM_OK)
        plain[module].ssiLatched = value, plain[module].ssiStarted = 1;
    return r;
}

/* 1: the values StartSSIAcquisition took are there */
API F(GetSSIAcquisitionStatus)(void *handle, uint8_t module, uint8_t *status)
{
    sim_module *m;
    plain_module *p;
    int r = module_n(handle, module, 0, 1, &m, &p);
    if (r == SIM_OK)
        *status = p->ssiStarted;
    return sim_end(r);
}

/* the SSI digital output, and the digital inputs 0-2 that read it back */
static int16_t ssi_io(void *handle, uint8_t module, uint8_t channel, int output, uint8_t *input)
{
    sim_module *m;
    plain_module *p;
    int r = module_n(handle, module, channel, 4, &m, &p);
    if (r == SIM_OK && input)
        *input = p->ssiOutput ? (channel == 3 ? 7 : 1) : 0;
    else if (r == SIM_OK)
        p->ssiOutput = output;
    return sim_end(r);
}

API F(SetSSIDigitalOutputOn)(void *handle, uint8_t module)
{
    return ssi_io(handle, module, 0, 1, NULL);
}

API F(SetSSIDigitalOutputOff)(void *handle, uint8_t module)
{
    return ssi_io(handle, module, 0, 0, NULL);
}

API F(ReadSSI1DigitalInput)(void *handle, uint8_t module, uint8_t channel, uint8_t *value)
{
    return channel > 2 ? SIM_BAD_PARAMETER : ssi_io(handle, module, channel, 0, value);
}

API F(ReadSSIAllDigitalInput)(void *handle, uint8_t module, uint8_t *value)
{
    return ssi_io(handle, module, 3, 0, value);
}

/* ---------------------------------------------------------------- PWM */

API F(SetNewPWMTiming)(void *handle, uint8_t module, uint8_t pwm, uint8_t timingUnit, uint32_t low, uint32_t high)
{
    sim_module *m;
    plain_module *p;
    int r = module_n(handle, module, pwm, 2, &m, &p);
    if (r == SIM_OK && !m->pwm[pwm].init)
        r = SIM_NOT_INITIALISED;
    if (r == SIM_OK)
        m->pwm[pwm].timingUnit = timingUnit, m->pwm[pwm].low = low, m->pwm[pwm].high = high;
    return sim_end(r);
}

/* the PWM digital inputs 0-1 read the outputs of PWM 0 and 1 back */
API F(ReadPWM1DigitalInput)(void *handle, uint8_t module, uint8_t channel, uint8_t *status)
{
    uint8_t gate;
    return F(GetPWMStatus)(handle, module, channel, status, &gate);
}

API F(ReadPWMAllDigitalInputs)(void *handle, uint8_t module, uint8_t *status)
{
    uint8_t output0, output1, gate;
    int16_t r = F(GetPWMStatus)(handle, module, 0, &output0, &gate);
    if (r == SIM_OK)
        r = F(GetPWMStatus)(handle, module, 1, &output1, &gate);
    if (r == SIM_OK)
        *status = output0 | output1 << 1;
    return r;
}

#ifdef BOARD_PCI1710
/* ---------------------------------------------------------------- ETM (two per module) */

static const uint64_t unitNs[5] = { 1, 1000, 1000000, 1000000000, 60000000000ull };  /* ns, us, ms, s, min */

static int etm_of(void *handle, uint8_t module, uint8_t etm, int needEnabled, plain_etm **e)
{
    sim_module *m;
    plain_module *p;
    int r = module_n(handle, module, etm, 2, &m, &p);
    if (r == SIM_OK && (!p->etmInit || (needEnabled && !p->etm[etm].enabled)))
        r = SIM_NOT_INITIALISED;
    *e = r == SIM_OK ? &p->etm[etm] : NULL;
    return r;
}

API F(InitETM)(void *handle, uint8_t module, uint8_t clockSelection, uint8_t timingUnit, uint32_t timing, uint32_t *realTiming)
{
    sim_module *m;
    plain_module *p;
    int r = module_n(handle, module, timingUnit, 5, &m, &p);
    if (r == SIM_OK)
    {
        memset(p->etm, 0, sizeof(p->etm));
        p->etmInit = 1, p->etmClock = clockSelection, p->etmUnit = timingUnit;
        p->etmTiming = *realTiming = timing;
    }
    return sim_end(r);
}

API F(EnableETM)(void *handle, uint8_t module, uint8_t etm, uint8_t edge, uint8_t trigger, uint8_t cycle, uint8_t firstTrigger, uint8_t irq)
{
    plain_etm *e;
    int r = etm_of(handle, module, etm, 0, &e);
    if (r == SIM_OK)
        e->enabled = 1, e->edge = edge, e->trigger = trigger, e->cycle = cycle, e->firstTrigger = firstTrigger, e->irq = irq;
    return sim_end(r);
}

API F(DisableETM)(void *handle, uint8_t module, uint8_t etm)
{
    plain_etm *e;
    int r = etm_of(handle, module, etm, 0, &e);
    if (r == SIM_OK)
        e->enabled = 0;
    return sim_end(r);
}

API F(GetETMInitialisation)(void *handle, uint8_t module, uint8_t etm, uint8_t *timingUnit, uint32_t *timing, uint8_t *edge,
    uint8_t *trigger, uint8_t *cycle, uint8_t *firstTrigger, uint8_t *irq, uint8_t *enable)
{
    plain_etm *e;
    int r = etm_of(handle, module, etm, 0, &e);
    if (r == SIM_OK)
    {
        *timingUnit = plain[module].etmUnit, *timing = plain[module].etmTiming;
        *edge = e->edge, *trigger = e->trigger, *cycle = e->cycle, *firstTrigger = e->firstTrigger, *irq = e->irq, *enable = e->enabled;
    }
    return sim_end(r);
}

/* in progress while enabled */
API F(GetETMProgressStatus)(void *handle, uint8_t module, uint8_t etm, uint8_t *status)
{
    uint8_t b[6];
    uint32_t timing;
    return F(GetETMInitialisation)(handle, module, etm, &b[0], &timing, &b[1], &b[2], &b[3], &b[4], &b[5], status);
}

/* a measurement of an enabled ETM: the encoder count, or a duty cycle of 50 % */
static int16_t etm_measure(void *handle, uint8_t module, uint8_t etm, uint8_t *status, uint32_t *value, double *dutyCycle)
{
    plain_etm *e;
    int r = etm_of(handle, module, etm, 1, &e);
    if (r == SIM_OK && value)
        *value = (uint32_t)sim.module[module].encoder;
    if (r == SIM_OK && dutyCycle)
        *dutyCycle = 50.0;
    if (r == SIM_OK)
        *status = 1;
    return sim_end(r);
}

API F(ReadETMValue)(void *handle, uint8_t module, uint8_t etm, uint32_t timeOut, uint8_t *status, uint32_t *value)
{
    return etm_measure(handle, module, etm, status, value, NULL);
}

API F(ReadETMTotalTime)(void *handle, uint8_t module, uint8_t etm, uint32_t timeOut, uint8_t *status, uint32_t *value)
{
    return etm_measure(handle, module, etm, status, value, NULL);
}

API F(ReadETMDutyCycleValue)(void *handle, uint8_t module, uint8_t etm, uint32_t timeOut, uint8_t *status, double *dutyCycle)
{
    return etm_measure(handle, module, etm, status, NULL, dutyCycle);
}

/* an ETM value counts periods of the timing InitETM set */
API F(ConvertETMValue)(void *handle, uint8_t module, uint32_t value, uint32_t *hour, uint8_t *minute, uint8_t *second,
    uint32_t *millisecond, uint32_t *microsecond, uint32_t *nanosecond)
{
    plain_etm *e;
    uint64_t ns;
    int r = etm_of(handle, module, 0, 0, &e);
    if (r == SIM_OK)
    {
        ns = (uint64_t)value * plain[module].etmTiming * unitNs[plain[module].etmUnit];
        *hour = ns / 3600000000000ull, *minute = ns / 60000000000ull % 60, *second = ns / 1000000000 % 60;
        *millisecond = ns / 1000000 % 1000, *microsecond = ns / 1000 % 1000, *nanosecond = ns % 1000;
    }
    return sim_end(r);
}
#else
/* ---------------------------------------------------------------- measured values */

/* a measured value of the module: its encoder count, in one word or in a low and a high word */
static void encoder_words(uint8_t module, uint32_t *low, uint32_t *high)
{
    *low = (uint32_t)sim.module[module].encoder;
    if (high)
        *high = (uint32_t)(sim.module[module].encoder >> 32);
}

/* ---------------------------------------------------------------- PI cyclic acquisition (the board) */

static struct
{
    int init, running;
    uint32_t triggerSource, risingEdges, fallingEdges, timerValue, timerMode, acquisitions, perInterrupt;
    uint8_t extensionPins;
} pi;

/* locks the board, checks the handle and, with needInit, that the acquisition was initialised */
static int pi_begin(void *handle, int needInit)
{
    int r = sim_begin(handle);
    return r == SIM_OK && needInit && !pi.init ? SIM_NOT_INITIALISED : r;
}

API F(PI_InitCyclicAcquisition)(void *handle, uint32_t triggerSource, uint32_t risingEdges, uint32_t fallingEdges,
    uint32_t timerValue, uint32_t timerMode, uint32_t acquisitions, uint32_t perInterrupt)
{
    int r = pi_begin(handle, 0);
    if (r == SIM_OK)
    {
        pi.init = 1, pi.running = 0, pi.triggerSource = triggerSource, pi.risingEdges = risingEdges, pi.fallingEdges = fallingEdges;
        pi.timerValue = timerValue, pi.timerMode = timerMode, pi.acquisitions = acquisitions, pi.perInterrupt = perInterrupt;
    }
    return sim_end(r);
}

/* starts (1), stops (0) or releases (-1) the acquisition */
static int16_t pi_run(void *handle, int run)
{
    int r = pi_begin(handle, 1);
    if (r == SIM_OK)
        pi.running = run > 0, pi.init = run >= 0;
    return sim_end(r);
}

API F(PI_StartCyclicAcquisition)(void *handle)
{
    return pi_run(handle, 1);
}

API F(PI_StopCyclicAcquisition)(void *handle)
{
    return pi_run(handle, 0);
}

API F(PI_ReleaseCyclicAcquisition)(void *handle)
{
    return pi_run(handle, -1);
}

/* a PI value or duration: the encoder count of module 0 */
static int16_t pi_measure(void *handle, uint32_t *value)
{
    int r = pi_begin(handle, 1);
    if (r == SIM_OK)
        encoder_words(0, value, NULL);
    return sim_end(r);
}

/* the wrapper hands one word over (`out uint`), whatever the size: one value is read */
EXPORT int32_t L(PI_ReadData)(void *handle, uint32_t size, uint32_t *data)
{
    return size == 0 ? SIM_BAD_PARAMETER : pi_measure(handle, data);
}

API F(PI_ReadAcquisitionDuration)(void *handle, uint32_t *value)
{
    return pi_measure(handle, value);
}

API F(PI_ReadGatedAcquisitionDuration)(void *handle, uint32_t *value)
{
    return pi_measure(handle, value);
}

API F(PI_EnableDisableExtensionCardsPins)(void *handle, uint8_t value)
{
    int r = pi_begin(handle, 0);
    if (r == SIM_OK)
        pi.extensionPins = value;
    return sim_end(r);
}

/* the digital inputs of the four modules (8 bits each), which read their digital outputs back */
API F(PI_ReadDigitalInputs)(void *handle, uint32_t *value)
{
    uint32_t inputs = 0;
    int i, r = pi_begin(handle, 0);
    for (i = 0; i < SIM_MODULES; i++)
        inputs |= (uint32_t)sim.module[i].outputs << (8 * i);
    if (r == SIM_OK)
        *value = inputs;
    return sim_end(r);
}

/* ---------------------------------------------------------------- digital inputs E-G, output H */

/* inputs E, F, G read outputs H, A, B back, like ReadDigitalInputs */
API F(ReadInputsEFG)(void *handle, uint8_t module, uint8_t *value)
{
    return F(ReadDigitalInputs)(handle, module, value);
}

API F(WriteOutputH)(void *handle, uint8_t module, uint8_t value)
{
    uint8_t outputs;
    int16_t r = F(ReadDigitalInputs)(handle, module, &outputs);
    if (r != SIM_OK)
        return r;
    return value ? F(SetDigitalOutputsOn)(handle, module, outputs | 1) : F(SetDigitalOutputsOff)(handle, module, 1);
}

/* ---------------------------------------------------------------- BiSS (single cycle) */

/* locks the board and checks a slave (below the number InitSingleCycle set) of the module */
static int biss_slave(void *handle, uint8_t module, uint8_t slave, plain_module **p)
{
    sim_module *m;
    int r = module_n(handle, module, 0, 1, &m, p);
    if (r == SIM_OK && !(*p)->bissInit)
        r = SIM_NOT_INITIALISED;
    return r == SIM_OK && slave >= (*p)->bissSlaves ? SIM_BAD_PARAMETER : r;
}

API F(BissMasterInitSingleCycle)(void *handle, uint8_t module, uint16_t sensorDivisor, uint16_t registerDivisor,
    uint8_t channel0Ssi, uint8_t channel0Mode, uint8_t channel1Ssi, uint8_t channel1Mode, uint8_t slaves,
    uint8_t *channel, uint8_t *dataLength, uint8_t *option, uint8_t *crcPolynom, uint8_t *crcInvert)
{
    const uint8_t *settings[5] = { channel, dataLength, option, crcPolynom, crcInvert };
    sim_module *m;
    plain_module *p;
    int i, r = module_n(handle, module, slaves - 1, BISS_SLAVES, &m, &p);     /* 1 to 8 slaves */
    for (i = 0; r == SIM_OK && i < 5; i++)
        r = settings[i] ? SIM_OK : SIM_BAD_PARAMETER;
    for (i = 0; r == SIM_OK && i < slaves; i++)
        r = channel[i] > 1 ? SIM_BAD_PARAMETER : SIM_OK;
    for (i = 0; r == SIM_OK && i < 5; i++)
        memcpy(p->bissSlave[i], settings[i], slaves);
    if (r == SIM_OK)
    {
        p->bissInit = 1, p->bissSlaves = slaves, p->bissDivisor[0] = sensorDivisor, p->bissDivisor[1] = registerDivisor;
        p->bissMode[0] = channel0Ssi, p->bissMode[1] = channel0Mode, p->bissMode[2] = channel1Ssi, p->bissMode[3] = channel1Mode;
    }
    return sim_end(r);
}

/* the position a slave sends: the module's encoder count */
API F(BissMasterSingleCycleDataRead)(void *handle, uint8_t module, uint8_t slave, uint32_t *low, uint32_t *high)
{
    plain_module *p;
    int r = biss_slave(handle, module, slave, &p);
    if (r == SIM_OK)
        encoder_words(module, low, high);
    return sim_end(r);
}

/* size registers of a slave from address on, written from or read into data */
static int16_t biss_registers(void *handle, uint8_t module, uint8_t slave, uint8_t address, uint8_t size, uint8_t *data, int write)
{
    plain_module *p;
    int r = biss_slave(handle, module, slave, &p);
    if (r == SIM_OK && (!data || address + size > BISS_REGISTERS))
        r = SIM_BAD_PARAMETER;
    if (r == SIM_OK && write)
        memcpy(&p->bissRegister[slave][address], data, size);
    else if (r == SIM_OK)
        memcpy(data, &p->bissRegister[slave][address], size);
    return sim_end(r);
}

API F(BissMasterSingleCycleRegisterRead)(void *handle, uint8_t module, uint8_t slave, uint8_t address, uint8_t size, uint8_t *data)
{
    return biss_registers(handle, module, slave, address, size, data, 0);
}

API F(BissMasterSingleCycleRegisterWrite)(void *handle, uint8_t module, uint8_t slave, uint8_t address, uint8_t size, uint8_t *data)
{
    return biss_registers(handle, module, slave, address, size, data, 1);
}

API F(BissMasterReleaseSingleCycle)(void *handle, uint8_t module)
{
    plain_module *p;
    int r = biss_slave(handle, module, 0, &p);
    if (r == SIM_OK)
        p->bissInit = 0;
    return sim_end(r);
}

/* ---------------------------------------------------------------- EnDat 2.2 (two channels per module) */

static int endat_of(void *handle, uint8_t module, uint8_t channel, int needInit, plain_endat **e)
{
    sim_module *m;
    plain_module *p;
    int r = module_n(handle, module, channel, 2, &m, &p);
    *e = r == SIM_OK ? &p->endat[channel] : NULL;
    return r == SIM_OK && needInit && !(*e)->init ? SIM_NOT_INITIALISED : r;
}

API F(EndatInitialiseSensor)(void *handle, uint8_t module, uint8_t channel, uint32_t frequency)
{
    plain_endat *e;
    int r = endat_of(handle, module, channel, 0, &e);
    if (r == SIM_OK)
        e->init = 1, e->frequency = frequency, e->additional = 0;
    return sim_end(r);
}

/* the simulated sensor has nothing to reset and no errors: checks only */
API F(EndatSensorReceiveReset)(void *handle, uint8_t module, uint8_t channel)
{
    plain_endat *e;
    return sim_end(endat_of(handle, module, channel, 1, &e));
}

API F(EndatResetErrorBits)(void *handle, uint8_t module, uint8_t channel)
{
    return F(EndatSensorReceiveReset)(handle, module, channel);
}

API F(EndatGetErrorSources)(void *handle, uint8_t module, uint8_t channel, uint8_t *error1, uint8_t *error2, uint8_t *error3,
    uint8_t *error4, uint8_t *error7, uint8_t *error8, uint8_t *error9, uint8_t *error10, uint8_t *error11, uint8_t *error12, uint8_t *error13)
{
    int16_t r = F(EndatSensorReceiveReset)(handle, module, channel);
    if (r == SIM_OK)
        *error1 = *error2 = *error3 = *error4 = *error7 = *error8 = *error9 = *error10 = *error11 = *error12 = *error13 = 0;
    return r;
}

static int16_t endat_memory_area(void *handle, uint8_t module, uint8_t channel, uint32_t mrs)
{
    plain_endat *e;
    int r = endat_of(handle, module, channel, 1, &e);
    if (r == SIM_OK)
        e->memoryArea = mrs;
    return sim_end(r);
}

API F(EndatSelectMemoryArea)(void *handle, uint8_t module, uint8_t channel, uint32_t mrs)
{
    return endat_memory_area(handle, module, channel, mrs);
}

API F(EndatSensorSendPositionAndRecvMemArea)(void *handle, uint8_t module, uint8_t channel, uint32_t mrs)
{
    return endat_memory_area(handle, module, channel, mrs);
}

/* a parameter of the sensor at (MRS code, address): the sensor receives (keeps) it and sends it
   back; one never received is 0 */
static int16_t endat_parameter(void *handle, uint8_t module, uint8_t channel, uint32_t mrs, uint32_t address, uint32_t *value, int receive)
{
    plain_endat *e;
    int i, r = endat_of(handle, module, channel, 1, &e);
    for (i = 0; r == SIM_OK && i < e->parameters && (e->parameter[i][0] != mrs || e->parameter[i][1] != address); i++)
        ;
    if (r == SIM_OK && receive && i == ENDAT_PARAMETERS)
        r = SIM_BAD_PARAMETER;
    if (r == SIM_OK && receive)
    {
        e->parameter[i][0] = mrs, e->parameter[i][1] = address, e->parameter[i][2] = *value;
        e->parameters += i == e->parameters;
    }
    else if (r == SIM_OK)
        *value = i < e->parameters ? e->parameter[i][2] : 0;
    return sim_end(r);
}

API F(EndatSensorSendParameter)(void *handle, uint8_t module, uint8_t channel, uint32_t mrs, uint32_t address, uint32_t *value)
{
    return endat_parameter(handle, module, channel, mrs, address, value, 0);
}

API F(EndatSensorReceiveParameter)(void *handle, uint8_t module, uint8_t channel, uint32_t mrs, uint32_t address, uint32_t value)
{
    return endat_parameter(handle, module, channel, mrs, address, &value, 1);
}

API F(EndatSelectAdditionalData)(void *handle, uint8_t module, uint8_t channel, uint8_t count, uint32_t mrs1, uint32_t mrs2)
{
    plain_endat *e;
    int r = endat_of(handle, module, channel, 1, &e);
    if (r == SIM_OK && count > 2)
        r = SIM_BAD_PARAMETER;
    if (r == SIM_OK)
        e->additional = count, e->additionalMrs[0] = mrs1, e->additionalMrs[1] = mrs2;
    return sim_end(r);
}

/* the position (the module's encoder count, 32 bits) and, with info, the additional data words
   selected (each the MRS code it was selected with; 0 where none) */
static int16_t endat_position(void *handle, uint8_t module, uint8_t channel, uint32_t *low, uint32_t *high, uint32_t *size, uint32_t *info)
{
    plain_endat *e;
    int i, r = endat_of(handle, module, channel, 1, &e);
    if (r == SIM_OK)
        encoder_words(module, low, high), *size = 32;
    for (i = 0; r == SIM_OK && info && i < 2; i++)
        info[i] = i < e->additional ? e->additionalMrs[i] : 0;
    return sim_end(r);
}

API F(EndatSensorSendPositionValue)(void *handle, uint8_t module, uint8_t channel, uint32_t *low, uint32_t *high, uint32_t *size)
{
    return endat_position(handle, module, channel, low, high, size, NULL);
}

API F(EndatSensorSendPositionValueWithAdditionalData)(void *handle, uint8_t module, uint8_t channel, uint32_t *low, uint32_t *high,
    uint32_t *size, uint32_t *info1, uint32_t *info2)
{
    uint32_t info[2];
    int16_t r = endat_position(handle, module, channel, low, high, size, info);
    if (r == SIM_OK)
        *info1 = info[0], *info2 = info[1];
    return r;
}
#endif
