/*
 * STAND-IN, NOT THE VENDOR'S DRIVER: shared core of the simulated ADDI-DATA boards that stand in
 * for the drivers PCI1710.dll, PCI1712.dll and PCIe1711.dll (built as libPCI1710.so,
 * libPCI1712.so and libPCIe1711.so). One board, four modules, a simulation thread that ticks
 * every 10 ms and turns the encoder input of every module by 100 counts a tick.
 * A real board needs the vendor's driver instead.
 */
#ifndef SIM_H
#define SIM_H

#include <stdint.h>
#include <pthread.h>

/* exported entry points: i_<board>_<name> (l_<board>_<name> returning int32_t), returning 0 or an error code */
#if defined(BOARD_PCI1710)
#define BOARD_NAME "PCI1710"
#define F(name) i_PCI1710_##name
#define L(name) l_PCI1710_##name
#elif defined(BOARD_PCI1712)
#define BOARD_NAME "PCI1712"
#define F(name) i_PCI1712_##name
#define L(name) l_PCI1712_##name
#else
#define BOARD_NAME "PCIe1711"
#define F(name) i_PCIe1711_##name
#define L(name) l_PCIe1711_##name
#endif
#define EXPORT __attribute__((visibility("default")))
#define API EXPORT int16_t

#define SIM_MODULES 4
#define SIM_COUNTS_PER_TICK 100
#define SIM_COUNTS_PER_REVOLUTION 10000
#define SIM_TICK_US 10000

/* return codes */
#define SIM_OK 0
#define SIM_BAD_HANDLE 1
#define SIM_BAD_MODULE 2
#define SIM_BAD_PARAMETER 3
#define SIM_NOT_INITIALISED 4

typedef struct
{
    int init;
    uint8_t mode;
    uint32_t resolution;
    uint32_t position;
    uint32_t status;            /* event bits: index 0x01, trigger 0x02, compare 0x10 */
    uint32_t eventValue[4];     /* 0 compare, 1 trigger, 3 index */
    int cmpEnabled, cmpModulo, cmpIrq, cmpDone;
    uint32_t cmpValue;
    int trgEnabled, trgIrq;
    uint32_t trgEdges, trgCount, trgEdgeCounter;
    int idxEnabled, idxIrq, idxDone;
    uint32_t idxEdge, idxAction, idxMode;
    int latchOther;
} sim_sincos;

typedef struct
{
    int init, enabled, cycle, irq;
    uint8_t level, action, status;
    uint32_t start, value;
} sim_pulse;

typedef struct
{
    int init, enabled, irq;
    uint8_t mode, clockSelection, clockLevel, outputLevel, gateLevel, status;
    uint32_t reload, value;
} sim_timer;

typedef struct
{
    int init, enabled, manual, manualOutput;
    uint8_t timingUnit, startLevel, stopMode, stopLevel, externGate, irq;
    uint32_t low, high;
} sim_pwm;

typedef struct
{
    uint64_t encoder;           /* counts turned since the board was opened */

    /* incremental counter */
    int counterInit;
    uint8_t range, mode[2], option[2];
    uint32_t counter[2];
    int cmpSet, cmpModulo, cmpEnabled;
    uint32_t cmpValue, cmpLatch;
    uint8_t cmpHysteresis;
    uint32_t intervalBegin, intervalEnd, intervalOffset;
    uint8_t strobes;            /* bit n: strobe n initialised */
    uint8_t strobeLevel[3];
    int latchIrq;
    uint32_t latchValue[8];
    uint8_t latchStatus[8];
    int indexInit, indexEnabled, indexIrq;
    uint8_t indexStatus, referenceAction, indexOperation, autoMode;
    uint8_t indexReferenceSource, referenceLevel, digitalChlUse, digitalChl;
    uint32_t lengthValueOutputH;

    /* input filters */
    uint8_t filterClock, filter, filterEFG;

    sim_sincos sincos[2];
    sim_pulse pulse[4];
    sim_timer timer[3];
    sim_pwm pwm[2];

    /* digital acquisition */
    int acqRunning;
    uint32_t acqPeriodUs, acqCount, acqSample, acqElapsedUs, acqFilled;
    uint32_t *acqBuffer;

    /* digital outputs */
    uint8_t portA, portB, outputs;
} sim_module;

typedef struct
{
    int open;
    void *routine;              /* interrupt routine of this handle, or NULL */
} sim_handle;

typedef struct
{
    const char *name;
    pthread_mutex_t lock;
    uint64_t ticks;
    int outputMemory;
    sim_module module[SIM_MODULES];
} sim_board;

extern sim_board sim;
extern __thread int sim_lastError;  /* code of the last call on this thread, for GetLastError */

/* board access for an entry point: locks the board and checks the handle (and the module);
   sim_end unlocks it and hands back the code */
int sim_begin(void *handle);
int sim_begin_module(void *handle, uint8_t module, sim_module **m);
int sim_end(int code);
/* sim_begin_module, and the counter must be initialised */
int counter_module(void *handle, uint8_t module, sim_module **m);

/* one line on standard error for an output nobody can see otherwise */
void sim_report(uint8_t module, const char *format, ...);

#endif
