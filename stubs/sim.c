/*
 * STAND-IN, NOT THE VENDOR'S DRIVER: the simulated board behind the entry points of
 * PCI1710.dll, PCI1712.dll and PCIe1711.dll (see sim.h and README.md of the project).
 * Board access, the simulation thread and interrupts, and the board functions the sample
 * programs use: incremental counter, input filters, digital outputs, PWM, pulse encoder,
 * SinCos and digital acquisition.
 */
#include "sim.h"

#include <stdarg.h>
#include <stddef.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define SIM_HANDLES 256
#define SIM_EVENTS 1024

sim_board sim = { .name = BOARD_NAME, .lock = PTHREAD_MUTEX_INITIALIZER };
__thread int sim_lastError;

static sim_handle handles[SIM_HANDLES];
static pthread_t thread;
static int threadStarted;

typedef struct
{
    uint32_t source, mask, size;
    uint32_t small[2];
    uint32_t *args;             /* small, or a copy of acquired samples */
} sim_event;

static sim_event events[SIM_EVENTS];
static int eventCount;

/* ---------------------------------------------------------------- board access */

static sim_handle *find_handle(void *handle)
{
    sim_handle *h = (sim_handle *)handle;
    if (h < handles || h >= handles + SIM_HANDLES || !h->open)
        return NULL;
    return h;
}

int sim_begin(void *handle)
{
    pthread_mutex_lock(&sim.lock);
    return find_handle(handle) ? SIM_OK : SIM_BAD_HANDLE;
}

int sim_begin_module(void *handle, uint8_t module, sim_module **m)
{
    int r = sim_begin(handle);
    if (r == SIM_OK && module >= SIM_MODULES)
        r = SIM_BAD_MODULE;
    *m = r == SIM_OK ? &sim.module[module] : NULL;
    return r;
}

int sim_end(int code)
{
    sim_lastError = code;
    pthread_mutex_unlock(&sim.lock);
    return code;
}

void sim_report(uint8_t module, const char *format, ...)
{
    va_list args;
    fprintf(stderr, "%s module %u: ", sim.name, module);
    va_start(args, format);
    vfprintf(stderr, format, args);
    va_end(args);
    fputc('\n', stderr);
    fflush(stderr);
}

static void add_event(uint8_t module, uint32_t mask, uint32_t arg0, uint32_t arg1, uint32_t size)
{
    sim_event *e;
    if (eventCount == SIM_EVENTS)
        return;
    e = &events[eventCount++];
    e->source = 1u << module;
    e->mask = mask;
    e->size = size;
    e->small[0] = arg0;
    e->small[1] = arg1;
    e->args = e->small;
}

/* ---------------------------------------------------------------- simulation */

/* every multiple of step in (from, to] when counting up, in [to, from) when counting down */
static void crossings(int64_t from, int64_t to, uint32_t step, void (*hit)(sim_module *, int64_t), sim_module *m)
{
    int64_t low = from < to ? from + 1 : to, high = from < to ? to : from - 1, v;
    if (step == 0)
        return;
    v = low >= 0 ? (low + step - 1) / step * step : -(-low / step) * step;
    for (; v <= high; v += step)
        hit(m, v);
}

static uint32_t counter_mask(sim_module *m)
{
    return m->range == 0x10 ? 0xFFFFu : 0xFFFFFFFFu;
}

static void compare_hit(sim_module *m, int64_t v)
{
    uint32_t value = (uint32_t)v & counter_mask(m);
    if (m->intervalBegin != 0 || m->intervalEnd != 0)
    {
        if (value < m->intervalBegin + m->intervalOffset || value > m->intervalEnd + m->intervalOffset)
            return;
    }
    m->cmpLatch = value;
    add_event(m - sim.module, 0x08, value, 0, 1);
}

static void tick_counter(sim_module *m, int revolution)
{
    static const uint8_t strobeMask[3] = { 0x01, 0x02, 0x10 };
    int c, counters = m->range == 0x10 ? 2 : 1;
    int64_t from = m->counter[0];

    for (c = 0; c < counters; c++)
    {
        int down = m->mode[c] == 0x80 && m->option[c] == 0x00;
        m->counter[c] = (m->counter[c] + (down ? -SIM_COUNTS_PER_TICK : SIM_COUNTS_PER_TICK)) & counter_mask(m);
    }
    if (m->cmpSet && m->cmpEnabled)
    {
        int down = m->mode[0] == 0x80 && m->option[0] == 0x00;
        int64_t to = from + (down ? -SIM_COUNTS_PER_TICK : SIM_COUNTS_PER_TICK);
        if (m->cmpModulo)
            crossings(from, to, m->cmpValue, compare_hit, m);
        else if ((m->cmpValue > from && m->cmpValue <= to) || (m->cmpValue < from && m->cmpValue >= to))
            compare_hit(m, m->cmpValue);
    }
    /* strobe A pulses 4 times a second, B once */
    for (c = 0; c < 3; c++)
    {
        int pulse = c == 1 ? sim.ticks % 100 == 0 : sim.ticks % 25 == 0;
        if (!(m->strobes & (1 << c)) || !pulse)
            continue;
        m->latchValue[c] = m->counter[0];
        m->latchStatus[c] = 1;
        if (m->latchIrq)
            add_event(m - sim.module, strobeMask[c], m->counter[0], 0, 1);
    }
    if (revolution && m->indexInit && m->indexEnabled)
    {
        m->indexStatus = 1;
        if (m->indexIrq)
            add_event(m - sim.module, 0x04, m->counter[0], 0, 1);
    }
}

static void sincos_event(sim_module *m, sim_sincos *s, uint32_t bit, int event, uint32_t value, int irq)
{
    s->status |= bit;
    s->eventValue[event] = value;
    if (irq)
        add_event(m - sim.module, bit, value, 0, 2);
}

static sim_sincos *hitChannel;

static void sincos_compare_hit(sim_module *m, int64_t v)
{
    sincos_event(m, hitChannel, 0x10, 0, (uint32_t)v, hitChannel->cmpIrq);
}

static void tick_sincos(sim_module *m, sim_sincos *s, int revolution)
{
    uint32_t from = s->position, edge;
    if (!s->init)
        return;
    s->position += SIM_COUNTS_PER_TICK;
    if (s->cmpEnabled && s->cmpModulo)
    {
        hitChannel = s;
        crossings(from, (int64_t)from + SIM_COUNTS_PER_TICK, s->cmpValue, sincos_compare_hit, m);
    }
    else if (s->cmpEnabled && !s->cmpDone && s->cmpValue > from && s->cmpValue <= s->position)
    {
        s->cmpDone = 1;
        sincos_event(m, s, 0x10, 0, s->cmpValue, s->cmpIrq);
    }
    /* the trigger input has one rising (edge 1) and one falling edge (edge 2) a tick */
    for (edge = 1; edge <= 2 && s->trgEnabled; edge++)
    {
        if ((s->trgEdges & edge) && ++s->trgEdgeCounter >= s->trgCount)
        {
            s->trgEdgeCounter = 0;
            sincos_event(m, s, 0x02, 1, s->position, s->trgIrq);
        }
    }
    if (revolution && s->idxEnabled && !(s->idxMode == 0 && s->idxDone))
    {
        s->idxDone = 1;
        sincos_event(m, s, 0x01, 3, s->position, s->idxIrq);
        if (s->idxAction == 0)
            s->position = 0;
    }
}

static void tick_pulse_encoders(sim_module *m)
{
    int n;
    for (n = 0; n < 4; n++)
    {
        sim_pulse *p = &m->pulse[n];
        if (!p->enabled || p->value == 0)
            continue;
        p->value = p->value > SIM_COUNTS_PER_TICK ? p->value - SIM_COUNTS_PER_TICK : 0;
        if (p->value != 0)
            continue;
        p->status = 1;
        if (p->irq)
            add_event(m - sim.module, 1u << n, 0, 0, 1);
        if (p->cycle == 1)
            p->value = p->start;
    }
}

static void tick_timers(sim_module *m)
{
    int n;
    for (n = 0; n < 3; n++)
    {
        sim_timer *t = &m->timer[n];
        if (!t->enabled)
            continue;
        if (t->value > SIM_COUNTS_PER_TICK)
        {
            t->value -= SIM_COUNTS_PER_TICK;
            continue;
        }
        t->value = t->reload;
        t->status = 1;
        if (t->irq)
            add_event(m - sim.module, 1u << n, t->value, 0, 1);
    }
}

static void tick_acquisition(sim_module *m)
{
    uint32_t n;
    if (!m->acqRunning)
        return;
    m->acqElapsedUs += SIM_TICK_US;
    n = m->acqElapsedUs / m->acqPeriodUs;
    if (n == 0)
        n = 1, m->acqElapsedUs = 0;
    else
        m->acqElapsedUs -= n * m->acqPeriodUs;
    while (n-- > 0)
    {
        m->acqBuffer[m->acqFilled++] = m->acqSample++;
        if (m->acqFilled == m->acqCount && eventCount < SIM_EVENTS)
        {
            add_event(m - sim.module, 0, 0, 0, m->acqCount);
            events[eventCount - 1].args = malloc(m->acqCount * sizeof(uint32_t));
            memcpy(events[eventCount - 1].args, m->acqBuffer, m->acqCount * sizeof(uint32_t));
            m->acqFilled = 0;
        }
    }
}

static void tick(void)
{
    int i;
    sim.ticks++;
    for (i = 0; i < SIM_MODULES; i++)
    {
        sim_module *m = &sim.module[i];
        int revolution = (m->encoder + SIM_COUNTS_PER_TICK) / SIM_COUNTS_PER_REVOLUTION != m->encoder / SIM_COUNTS_PER_REVOLUTION;
        m->encoder += SIM_COUNTS_PER_TICK;
        if (m->counterInit)
            tick_counter(m, revolution);
        tick_sincos(m, &m->sincos[0], revolution);
        tick_sincos(m, &m->sincos[1], revolution);
        tick_pulse_encoders(m);
        tick_timers(m);
        tick_acquisition(m);
    }
}

/* calls the interrupt routine of every handle that set one with each event of the tick, outside
   the board lock (only the simulation thread writes the events) */
static void *dispatch(void *unused)
{
    int e, h;
    for (e = 0; e < eventCount; e++)
    {
        for (h = 0; h < SIM_HANDLES; h++)
        {
            void *routine = handles[h].routine;
            if (!routine)
                continue;
#ifdef BOARD_PCI1710
            ((void (*)(void *, uint32_t, uint32_t, uint32_t, uint32_t, uint32_t *))routine)
                (&handles[h], 0, events[e].source, events[e].mask, events[e].size, events[e].args);
#else
            ((void (*)(void *, uint8_t, uint32_t, uint32_t, uint32_t *, uint32_t))routine)
                (&handles[h], 0, events[e].source, events[e].mask, events[e].args, events[e].size);
#endif
        }
    }
    return unused;
}

/* The routines run on a short-lived thread of their own: a thread that entered the runtime
   and stays alive would keep the program from ending. */
static void *run(void *unused)
{
    pthread_t caller;
    int e, routines;
    for (;;)
    {
        usleep(SIM_TICK_US);
        pthread_mutex_lock(&sim.lock);
        eventCount = 0;
        tick();
        for (e = 0, routines = 0; e < SIM_HANDLES; e++)
            routines |= handles[e].routine != NULL;
        pthread_mutex_unlock(&sim.lock);
        if (eventCount > 0 && routines && pthread_create(&caller, NULL, dispatch, NULL) == 0)
            pthread_join(caller, NULL);
        for (e = 0; e < eventCount; e++)
            if (events[e].args != events[e].small)
                free(events[e].args);
    }
    return unused;
}

static int sim_open(uint8_t index, void **handle)
{
    int h, r = SIM_BAD_PARAMETER;
    pthread_mutex_lock(&sim.lock);
    *handle = NULL;
    for (h = 0; index == 0 && h < SIM_HANDLES; h++)
    {
        if (handles[h].open)
            continue;
        handles[h].open = 1;
        handles[h].routine = NULL;
        *handle = &handles[h];
        r = SIM_OK;
        break;
    }
    if (r == SIM_OK && !threadStarted)
        threadStarted = pthread_create(&thread, NULL, run, NULL) == 0;
    return sim_end(r);
}

static int sim_close(void *handle)
{
    int r = sim_begin(handle);
    if (r == SIM_OK)
    {
        handles[(sim_handle *)handle - handles].open = 0;
        handles[(sim_handle *)handle - handles].routine = NULL;
    }
    return sim_end(r);
}

static int sim_set_routine(void *handle, void *routine)
{
    int r = sim_begin(handle);
    if (r == SIM_OK)
        ((sim_handle *)handle)->routine = routine;
    return sim_end(r);
}

API F(GetNumberOfBoards)(uint8_t *count)
{
    *count = 1;
    return SIM_OK;
}

API F(OpenBoardViaIndex)(uint8_t index, void **handle)
{
    return sim_open(index, handle);
}

API F(CloseBoard)(void *handle)
{
    return sim_close(handle);
}

API F(SetBoardIntRoutine)(void *handle, void *routine)
{
    return routine ? sim_set_routine(handle, routine) : SIM_BAD_PARAMETER;
}

API F(ResetBoardIntRoutine)(void *handle)
{
    return sim_set_routine(handle, NULL);
}

/* ---------------------------------------------------------------- incremental counter */

API F(InitCounter)(void *handle, uint8_t module, uint8_t range, uint8_t mode1, uint8_t option1, uint8_t mode2, uint8_t option2)
{
    sim_module *m;
    int r = sim_begin_module(handle, module, &m);
    if (r == SIM_OK && range != 0x00 && range != 0x10)
        r = SIM_BAD_PARAMETER;
    if (r == SIM_OK)
    {
        /* a new initialisation starts the counter and all its functions afresh */
        memset(&m->counterInit, 0, offsetof(sim_module, filterClock) - offsetof(sim_module, counterInit));
        m->counterInit = 1;
        m->range = range;
        m->mode[0] = mode1;
        m->option[0] = option1;
        m->mode[1] = mode2;
        m->option[1] = option2;
    }
    return sim_end(r);
}

int counter_module(void *handle, uint8_t module, sim_module **m)
{
    int r = sim_begin_module(handle, module, m);
    if (r == SIM_OK && !(*m)->counterInit)
        r = SIM_NOT_INITIALISED;
    return r;
}

API F(ClearCounterValue)(void *handle, uint8_t module)
{
    sim_module *m;
    int r = counter_module(handle, module, &m);
    if (r == SIM_OK)
        m->counter[0] = m->counter[1] = 0;
    return sim_end(r);
}

API F(ClearAllCounterValue)(void *handle)
{
    int i, r = sim_begin(handle);
    for (i = 0; r == SIM_OK && i < SIM_MODULES; i++)
        sim.module[i].counter[0] = sim.module[i].counter[1] = 0;
    return sim_end(r);
}

/* sets the enable flag of a counter function at offset flag, once the flag at offset init is set */
static int16_t enable(void *handle, uint8_t module, size_t flag, size_t init, int on)
{
    sim_module *m;
    int r = counter_module(handle, module, &m);
    if (r == SIM_OK && !*(int *)((char *)m + init))
        r = SIM_NOT_INITIALISED;
    if (r == SIM_OK)
        *(int *)((char *)m + flag) = on;
    return sim_end(r);
}

API F(Read32BitCounterValue)(void *handle, uint8_t module, uint32_t *value)
{
    sim_module *m;
    int r = counter_module(handle, module, &m);
    if (r == SIM_OK)
        *value = m->range == 0x10 ? m->counter[0] | m->counter[1] << 16 : m->counter[0];
    return sim_end(r);
}

API F(Read16BitCounterValue)(void *handle, uint8_t module, uint8_t counter, uint32_t *value)
{
    sim_module *m;
    int r = counter_module(handle, module, &m);
    if (r == SIM_OK && counter > 1)
        r = SIM_BAD_PARAMETER;
    if (r == SIM_OK)
        *value = m->range == 0x10 ? m->counter[counter] : (m->counter[0] >> (16 * counter)) & 0xFFFF;
    return sim_end(r);
}

API F(Write32BitCounterValue)(void *handle, uint8_t module, uint32_t value)
{
    sim_module *m;
    int r = counter_module(handle, module, &m);
    if (r == SIM_OK && m->range == 0x10)
        m->counter[0] = value & 0xFFFF, m->counter[1] = value >> 16;
    else if (r == SIM_OK)
        m->counter[0] = value;
    return sim_end(r);
}

API F(Write16BitCounterValue)(void *handle, uint8_t module, uint8_t counter, uint32_t value)
{
    sim_module *m;
    int r = counter_module(handle, module, &m);
    if (r == SIM_OK && (counter > 1 || m->range != 0x10))
        r = SIM_BAD_PARAMETER;
    if (r == SIM_OK)
        m->counter[counter] = value & 0xFFFF;
    return sim_end(r);
}

API F(InitCompareLogic)(void *handle, uint8_t module, uint32_t value)
{
    sim_module *m;
    int r = counter_module(handle, module, &m);
    if (r == SIM_OK)
        m->cmpSet = 1, m->cmpModulo = 0, m->cmpValue = value;
    return sim_end(r);
}

API F(InitModuloCompareLogic)(void *handle, uint8_t module, uint32_t value, uint8_t hysteresis)
{
    sim_module *m;
    int r = counter_module(handle, module, &m);
    if (r == SIM_OK && value == 0)
        r = SIM_BAD_PARAMETER;
    if (r == SIM_OK)
        m->cmpSet = 1, m->cmpModulo = 1, m->cmpValue = value, m->cmpHysteresis = hysteresis;
    return sim_end(r);
}

API F(EnableCompareLogic)(void *handle, uint8_t module)
{
    return enable(handle, module, offsetof(sim_module, cmpEnabled), offsetof(sim_module, cmpSet), 1);
}

API F(DisableCompareLogic)(void *handle, uint8_t module)
{
    return enable(handle, module, offsetof(sim_module, cmpEnabled), offsetof(sim_module, cmpSet), 0);
}

API F(ReadCompareLatchRegister)(void *handle, uint8_t module, uint32_t *value)
{
    sim_module *m;
    int r = counter_module(handle, module, &m);
    if (r == SIM_OK)
        *value = m->cmpLatch;
    return sim_end(r);
}

API F(InitExternalStrobe)(void *handle, uint8_t module, uint8_t strobe, uint8_t level)
{
    sim_module *m;
    int r = counter_module(handle, module, &m);
    if (r == SIM_OK && strobe > 2)
        r = SIM_BAD_PARAMETER;
    if (r == SIM_OK)
        m->strobes |= 1 << strobe, m->strobeLevel[strobe] = level;
    return sim_end(r);
}

API F(EnableLatchInterrupt)(void *handle, uint8_t module)
{
    return enable(handle, module, offsetof(sim_module, latchIrq), offsetof(sim_module, counterInit), 1);
}

API F(DisableLatchInterrupt)(void *handle, uint8_t module)
{
    return enable(handle, module, offsetof(sim_module, latchIrq), offsetof(sim_module, counterInit), 0);
}

API F(LatchCounter)(void *handle, uint8_t module, uint8_t latch)
{
    sim_module *m;
    int r = counter_module(handle, module, &m);
    if (r == SIM_OK && latch > 7)
        r = SIM_BAD_PARAMETER;
    if (r == SIM_OK)
        m->latchValue[latch] = m->counter[0], m->latchStatus[latch] = 1;
    return sim_end(r);
}

API F(ReadLatchRegisterStatus)(void *handle, uint8_t module, uint8_t latch, uint8_t *status)
{
    sim_module *m;
    int r = counter_module(handle, module, &m);
    if (r == SIM_OK && latch > 7)
        r = SIM_BAD_PARAMETER;
    if (r == SIM_OK)
        *status = m->latchStatus[latch];
    return sim_end(r);
}

API F(ReadLatchRegisterValue)(void *handle, uint8_t module, uint8_t latch, uint32_t *value)
{
    sim_module *m;
    int r = counter_module(handle, module, &m);
    if (r == SIM_OK && latch > 7)
        r = SIM_BAD_PARAMETER;
    if (r == SIM_OK)
        *value = m->latchValue[latch], m->latchStatus[latch] = 0;
    return sim_end(r);
}

API F(InitIndex)(void *handle, uint8_t module, uint8_t referenceAction, uint8_t indexOperation, uint8_t autoMode, uint8_t interruptEnable)
{
    sim_module *m;
    int r = counter_module(handle, module, &m);
    if (r == SIM_OK)
    {
        m->indexInit = 1;
        m->referenceAction = referenceAction;
        m->indexOperation = indexOperation;
        m->autoMode = autoMode;
        m->indexIrq = interruptEnable;
        m->indexStatus = 0;
    }
    return sim_end(r);
}

API F(EnableIndex)(void *handle, uint8_t module)
{
    return enable(handle, module, offsetof(sim_module, indexEnabled), offsetof(sim_module, indexInit), 1);
}

API F(DisableIndex)(void *handle, uint8_t module)
{
    return enable(handle, module, offsetof(sim_module, indexEnabled), offsetof(sim_module, indexInit), 0);
}

API F(GetIndexStatus)(void *handle, uint8_t module, uint8_t *status)
{
    sim_module *m;
    int r = counter_module(handle, module, &m);
    if (r == SIM_OK && !m->indexInit)
        r = SIM_NOT_INITIALISED;
    if (r == SIM_OK)
        *status = m->indexStatus;
    return sim_end(r);
}

/* keeps a setting of the counter at offset */
static int16_t keep(void *handle, uint8_t module, size_t offset, uint8_t value)
{
    sim_module *m;
    int r = counter_module(handle, module, &m);
    if (r == SIM_OK)
        *((uint8_t *)m + offset) = value;
    return sim_end(r);
}

API F(SetIndexAndReferenceSource)(void *handle, uint8_t module, uint8_t source)
{
    return keep(handle, module, offsetof(sim_module, indexReferenceSource), source);
}

API F(InitReference)(void *handle, uint8_t module, uint8_t level)
{
    return keep(handle, module, offsetof(sim_module, referenceLevel), level);
}

API F(ConfigDigitalChlUse)(void *handle, uint8_t module, uint8_t source)
{
    return keep(handle, module, offsetof(sim_module, digitalChlUse), source);
}

/* ---------------------------------------------------------------- input filters */

API F(SetInputFilter)(void *handle, uint8_t module, uint8_t clock, uint8_t filter)
{
    sim_module *m;
    int r = sim_begin_module(handle, module, &m);
    if (r == SIM_OK && ((clock != 33 && clock != 40) || filter > 15))
        r = SIM_BAD_PARAMETER;
    if (r == SIM_OK && (m->filterClock != clock || m->filter != filter))
        sim_report(module, "input filter A-D %u, clock %u MHz", filter, clock);
    if (r == SIM_OK)
        m->filterClock = clock, m->filter = filter;
    return sim_end(r);
}

API F(SetInputFilterEFG)(void *handle, uint8_t module, uint8_t filter)
{
    sim_module *m;
    int r = sim_begin_module(handle, module, &m);
    if (r == SIM_OK && filter > 15)
        r = SIM_BAD_PARAMETER;
    if (r == SIM_OK && m->filterEFG != filter)
        sim_report(module, "input filter E-G %u", filter);
    if (r == SIM_OK)
        m->filterEFG = filter;
    return sim_end(r);
}

/* ---------------------------------------------------------------- digital outputs */

static void set_outputs(sim_module *m, uint8_t outputs)
{
    if (outputs != m->outputs)
        sim_report(m - sim.module, "digital outputs H=%u A=%u B=%u", outputs & 1, (outputs >> 1) & 1, (outputs >> 2) & 1);
    m->outputs = outputs;
}

API F(SetPortConfiguration)(void *handle, uint8_t module, uint8_t portA, uint8_t portB)
{
    sim_module *m;
    int r = sim_begin_module(handle, module, &m);
    if (r == SIM_OK)
        m->portA = portA, m->portB = portB;
    return sim_end(r);
}

API F(SetDigitalOutputMemory)(void *handle, uint8_t flag)
{
    int r = sim_begin(handle);
    if (r == SIM_OK)
        sim.outputMemory = flag;
    return sim_end(r);
}

API F(SetDigitalOutputsOn)(void *handle, uint8_t module, uint8_t outputs)
{
    sim_module *m;
    int r = sim_begin_module(handle, module, &m);
    if (r == SIM_OK)
        set_outputs(m, (sim.outputMemory ? m->outputs : 0) | (outputs & 7));
    return sim_end(r);
}

API F(SetDigitalOutputsOff)(void *handle, uint8_t module, uint8_t outputs)
{
    sim_module *m;
    int r = sim_begin_module(handle, module, &m);
    if (r == SIM_OK)
        set_outputs(m, m->outputs & ~outputs);
    return sim_end(r);
}

API F(ReadDigitalInputs)(void *handle, uint8_t module, uint8_t *inputs)
{
    sim_module *m;
    int r = sim_begin_module(handle, module, &m);
    if (r == SIM_OK)
        *inputs = m->outputs;
    return sim_end(r);
}

/* ---------------------------------------------------------------- PWM */

static int pwm_of(void *handle, uint8_t module, uint8_t pwm, sim_pwm **p)
{
    sim_module *m;
    int r = sim_begin_module(handle, module, &m);
    if (r == SIM_OK && pwm > 1)
        r = SIM_BAD_PARAMETER;
    *p = r == SIM_OK ? &m->pwm[pwm] : NULL;
    return r;
}

API F(InitPWM)(void *handle, uint8_t module, uint8_t pwm, uint8_t timingUnit, uint32_t low, uint32_t high, uint32_t *realLow, uint32_t *realHigh)
{
    sim_pwm *p;
    int r = pwm_of(handle, module, pwm, &p);
    if (r == SIM_OK)
    {
        p->init = 1;
        p->timingUnit = timingUnit;
        p->low = *realLow = low;
        p->high = *realHigh = high;
    }
    return sim_end(r);
}

API F(EnablePWM)(void *handle, uint8_t module, uint8_t pwm, uint8_t startLevel, uint8_t stopMode, uint8_t stopLevel, uint8_t externGate, uint8_t interruptEnable)
{
    sim_pwm *p;
    int r = pwm_of(handle, module, pwm, &p);
    if (r == SIM_OK && !p->init)
        r = SIM_NOT_INITIALISED;
    if (r == SIM_OK)
    {
        p->enabled = 1;
        p->startLevel = startLevel;
        p->stopMode = stopMode;
        p->stopLevel = stopLevel;
        p->externGate = externGate;
        p->irq = interruptEnable;
    }
    return sim_end(r);
}

API F(DisablePWM)(void *handle, uint8_t module, uint8_t pwm)
{
    sim_pwm *p;
    int r = pwm_of(handle, module, pwm, &p);
    if (r == SIM_OK)
        p->enabled = 0;
    return sim_end(r);
}

API F(GetPWMInitialisation)(void *handle, uint8_t module, uint8_t pwm, uint8_t *timingUnit, uint32_t *low, uint32_t *high,
    uint8_t *startLevel, uint8_t *stopMode, uint8_t *stopLevel, uint8_t *externGate, uint8_t *interruptEnable, uint8_t *enable)
{
    sim_pwm *p;
    int r = pwm_of(handle, module, pwm, &p);
    if (r == SIM_OK && !p->init)
        r = SIM_NOT_INITIALISED;
    if (r == SIM_OK)
    {
        *timingUnit = p->timingUnit, *low = p->low, *high = p->high;
        *startLevel = p->startLevel, *stopMode = p->stopMode, *stopLevel = p->stopLevel;
        *externGate = p->externGate, *interruptEnable = p->irq, *enable = p->enabled;
    }
    return sim_end(r);
}

/* the output follows the manual setting, else it toggles each tick while the PWM runs */
API F(GetPWMStatus)(void *handle, uint8_t module, uint8_t pwm, uint8_t *outputStatus, uint8_t *externGateStatus)
{
    sim_pwm *p;
    int r = pwm_of(handle, module, pwm, &p);
    if (r == SIM_OK)
    {
        *outputStatus = p->manual ? p->manualOutput : p->enabled ? sim.ticks & 1 : p->stopLevel;
        *externGateStatus = p->externGate;
    }
    return sim_end(r);
}

/* the manual setting drives digital output H of the module (PWM 0) */
API F(EnableDisablePWMDigitalOutputManualSetting)(void *handle, uint8_t module, uint8_t flag)
{
    sim_pwm *p;
    int r = pwm_of(handle, module, 0, &p);
    if (r == SIM_OK && p->manual != (flag != 0))
        sim_report(module, "PWM digital output H manual setting %s", flag ? "on" : "off");
    if (r == SIM_OK)
        p->manual = flag != 0;
    return sim_end(r);
}

static int16_t set_pwm_output(void *handle, uint8_t module, int on)
{
    sim_pwm *p;
    int r = pwm_of(handle, module, 0, &p);
    if (r == SIM_OK && !p->manual)
        r = SIM_NOT_INITIALISED;
    if (r == SIM_OK && p->manualOutput != on)
        sim_report(module, "PWM digital output H %s", on ? "set" : "reset");
    if (r == SIM_OK)
        p->manualOutput = on;
    return sim_end(r);
}

API F(SetPWMDigitalOutputOn)(void *handle, uint8_t module)
{
    return set_pwm_output(handle, module, 1);
}

API F(SetPWMDigitalOutputOff)(void *handle, uint8_t module)
{
    return set_pwm_output(handle, module, 0);
}

#ifdef BOARD_PCI1710
/* ---------------------------------------------------------------- pulse encoder (PCI1710) */

static int pulse_of(void *handle, uint8_t module, uint8_t n, int needInit, sim_pulse **p)
{
    sim_module *m;
    int r = sim_begin_module(handle, module, &m);
    if (r == SIM_OK && n > 3)
        r = SIM_BAD_PARAMETER;
    if (r == SIM_OK && needInit && !m->pulse[n].init)
        r = SIM_NOT_INITIALISED;
    *p = r == SIM_OK ? &m->pulse[n] : NULL;
    return r;
}

API F(InitPulseEncoder)(void *handle, uint8_t module, uint8_t n, uint8_t level, uint8_t action, uint32_t start)
{
    sim_pulse *p;
    int r = pulse_of(handle, module, n, 0, &p);
    if (r == SIM_OK)
    {
        memset(p, 0, sizeof(*p));
        p->init = 1;
        p->level = level;
        p->action = action;
        p->start = p->value = start;
    }
    return sim_end(r);
}

API F(EnablePulseEncoder)(void *handle, uint8_t module, uint8_t n, uint8_t cycle, uint8_t irq)
{
    sim_pulse *p;
    int r = pulse_of(handle, module, n, 1, &p);
    if (r == SIM_OK)
        p->enabled = 1, p->cycle = cycle, p->irq = irq, p->status = 0;
    return sim_end(r);
}

API F(DisablePulseEncoder)(void *handle, uint8_t module, uint8_t n)
{
    sim_pulse *p;
    int r = pulse_of(handle, module, n, 1, &p);
    if (r == SIM_OK)
        p->enabled = 0;
    return sim_end(r);
}

API F(ReadPulseEncoderStatus)(void *handle, uint8_t module, uint8_t n, uint8_t *status)
{
    sim_pulse *p;
    int r = pulse_of(handle, module, n, 1, &p);
    if (r == SIM_OK)
        *status = p->status;
    return sim_end(r);
}

API F(ReadPulseEncoderValue)(void *handle, uint8_t module, uint8_t n, uint32_t *value)
{
    sim_pulse *p;
    int r = pulse_of(handle, module, n, 1, &p);
    if (r == SIM_OK)
        *value = p->value;
    return sim_end(r);
}

API F(WritePulseEncoderValue)(void *handle, uint8_t module, uint8_t n, uint32_t value)
{
    sim_pulse *p;
    int r = pulse_of(handle, module, n, 1, &p);
    if (r == SIM_OK)
        p->value = value, p->status = 0;
    return sim_end(r);
}

#else
/* ---------------------------------------------------------------- PCI1712 / PCIe1711 */

API F(SetInterval)(void *handle, uint8_t module, uint32_t begin, uint32_t end)
{
    sim_module *m;
    int r = counter_module(handle, module, &m);
    if (r == SIM_OK)
        m->intervalBegin = begin, m->intervalEnd = end, m->intervalOffset = 0;
    return sim_end(r);
}

API F(SetIntervalWithOffset)(void *handle, uint8_t module, uint32_t begin, uint32_t end, uint32_t offset)
{
    sim_module *m;
    int r = counter_module(handle, module, &m);
    if (r == SIM_OK)
        m->intervalBegin = begin, m->intervalEnd = end, m->intervalOffset = offset;
    return sim_end(r);
}

API F(SetLengthValueOutputH)(void *handle, uint8_t module, uint32_t length)
{
    sim_module *m;
    int r = sim_begin_module(handle, module, &m);
    if (r == SIM_OK)
        m->lengthValueOutputH = length;
    return sim_end(r);
}

/* SinCos: the resolutions the forms list and the maximum input frequency of each */
static const uint32_t resolutions[26][2] = {
    { 16, 250000 }, { 25, 26000 }, { 32, 162500 }, { 40, 16300 }, { 50, 26000 }, { 64, 81300 },
    { 80, 16300 }, { 100, 26000 }, { 125, 20800 }, { 128, 40600 }, { 160, 16300 }, { 200, 26000 },
    { 250, 20800 }, { 256, 20300 }, { 320, 16300 }, { 400, 13000 }, { 500, 10400 }, { 512, 10200 },
    { 800, 6500 }, { 1000, 5200 }, { 1024, 5100 }, { 1600, 3300 }, { 2000, 2600 }, { 2048, 2540 },
    { 4096, 1270 }, { 8192, 635 } };

static int sim_sincos_max_frequency(uint32_t resolution, uint32_t *frequency)
{
    int i;
    for (i = 0; i < 26; i++)
    {
        if (resolutions[i][0] == resolution)
        {
            *frequency = resolutions[i][1];
            return SIM_OK;
        }
    }
    return SIM_BAD_PARAMETER;
}

static int sim_sincos_channel(void *handle, uint8_t module, uint8_t channel, int needInit, sim_sincos **s)
{
    sim_module *m;
    int r = sim_begin_module(handle, module, &m);
    if (r == SIM_OK && channel > 1)
        r = SIM_BAD_PARAMETER;
    if (r == SIM_OK && needInit && !m->sincos[channel].init)
        r = SIM_NOT_INITIALISED;
    *s = r == SIM_OK ? &m->sincos[channel] : NULL;
    return r;
}

API F(SinCosInit)(void *handle, uint8_t module, uint8_t channel, uint8_t mode, uint32_t resolution, uint32_t *maxInputFrequency)
{
    sim_sincos *s;
    uint32_t frequency;
    int r = sim_sincos_channel(handle, module, channel, 0, &s);
    if (r == SIM_OK)
        r = sim_sincos_max_frequency(resolution, &frequency);
    if (r == SIM_OK)
    {
        memset(s, 0, sizeof(*s));
        s->init = 1;
        s->mode = mode;
        s->resolution = resolution;
        *maxInputFrequency = frequency;
    }
    return sim_end(r);
}

API F(SinCosRead)(void *handle, uint8_t module, uint8_t channel, uint32_t *position, uint32_t *error)
{
    sim_sincos *s;
    int r = sim_sincos_channel(handle, module, channel, 1, &s);
    if (r == SIM_OK)
        *position = s->position, *error = 0;
    return sim_end(r);
}

API F(SinCosClear)(void *handle, uint8_t module, uint8_t channel)
{
    sim_sincos *s;
    int r = sim_sincos_channel(handle, module, channel, 1, &s);
    if (r == SIM_OK)
        s->position = 0;
    return sim_end(r);
}

API F(SinCosRelease)(void *handle, uint8_t module, uint8_t channel)
{
    sim_sincos *s;
    int r = sim_sincos_channel(handle, module, channel, 1, &s);
    if (r == SIM_OK)
        memset(s, 0, sizeof(*s));
    return sim_end(r);
}

/* stops the SinCos event whose enable flag stands at offset */
static int16_t disable_sincos_event(void *handle, uint8_t module, uint8_t channel, size_t offset)
{
    sim_sincos *s;
    int r = sim_sincos_channel(handle, module, channel, 1, &s);
    if (r == SIM_OK)
        *(int *)((char *)s + offset) = 0;
    return sim_end(r);
}

API F(SinCosInitAndEnableCompare)(void *handle, uint8_t module, uint8_t channel, uint32_t mode, uint32_t value, uint32_t irq)
{
    sim_sincos *s;
    int r = sim_sincos_channel(handle, module, channel, 1, &s);
    if (r == SIM_OK && (mode > 1 || (mode == 1 && value == 0)))
        r = SIM_BAD_PARAMETER;
    if (r == SIM_OK)
        s->cmpEnabled = 1, s->cmpModulo = mode, s->cmpValue = value, s->cmpIrq = irq != 0, s->cmpDone = 0;
    return sim_end(r);
}

API F(SinCosDisableAndReleaseCompare)(void *handle, uint8_t module, uint8_t channel)
{
    return disable_sincos_event(handle, module, channel, offsetof(sim_sincos, cmpEnabled));
}

API F(SinCosInitAndEnableHardwareTrigger)(void *handle, uint8_t module, uint8_t channel, uint32_t edges, uint32_t count, uint32_t irq)
{
    sim_sincos *s;
    int r = sim_sincos_channel(handle, module, channel, 1, &s);
    if (r == SIM_OK && (edges < 1 || edges > 3 || count == 0))
        r = SIM_BAD_PARAMETER;
    if (r == SIM_OK)
        s->trgEnabled = 1, s->trgEdges = edges, s->trgCount = count, s->trgIrq = irq != 0, s->trgEdgeCounter = 0;
    return sim_end(r);
}

API F(SinCosDisableAndReleaseHardwareTrigger)(void *handle, uint8_t module, uint8_t channel)
{
    return disable_sincos_event(handle, module, channel, offsetof(sim_sincos, trgEnabled));
}

API F(SinCosInitAndEnableIndex)(void *handle, uint8_t module, uint8_t channel, uint32_t edge, uint32_t action, uint32_t mode, uint32_t irq)
{
    sim_sincos *s;
    int r = sim_sincos_channel(handle, module, channel, 1, &s);
    if (r == SIM_OK && (action > 1 || mode > 1))
        r = SIM_BAD_PARAMETER;
    if (r == SIM_OK)
        s->idxEnabled = 1, s->idxEdge = edge, s->idxAction = action, s->idxMode = mode, s->idxIrq = irq != 0, s->idxDone = 0;
    return sim_end(r);
}

API F(SinCosDisableAndReleaseIndex)(void *handle, uint8_t module, uint8_t channel)
{
    return disable_sincos_event(handle, module, channel, offsetof(sim_sincos, idxEnabled));
}

API F(SinCosCheckEventStatus)(void *handle, uint8_t module, uint8_t channel, uint32_t *status)
{
    sim_sincos *s;
    int r = sim_sincos_channel(handle, module, channel, 1, &s);
    if (r == SIM_OK)
        *status = s->status;
    return sim_end(r);
}

API F(SinCosReadEventValue)(void *handle, uint8_t module, uint8_t channel, uint8_t event, uint32_t *position, uint32_t *error)
{
    static const uint32_t bits[4] = { 0x10, 0x02, 0, 0x01 };
    sim_sincos *s;
    int r = sim_sincos_channel(handle, module, channel, 1, &s);
    if (r == SIM_OK && (event > 3 || bits[event] == 0))
        r = SIM_BAD_PARAMETER;
    if (r == SIM_OK)
        *position = s->eventValue[event], *error = 0, s->status &= ~bits[event];
    return sim_end(r);
}

API F(SinCosLatchWithOtherChannel)(void *handle, uint8_t module, uint8_t channel, uint8_t enable)
{
    sim_sincos *s;
    int r = sim_sincos_channel(handle, module, channel, 1, &s);
    if (r == SIM_OK)
        s->latchOther = enable;
    return sim_end(r);
}

/* ---------------------------------------------------------------- digital acquisition */

API F(InitAndStartDigitalAcquisition)(void *handle, uint8_t module, uint8_t start, uint32_t periodUs, uint32_t count)
{
    sim_module *m;
    int r = sim_begin_module(handle, module, &m);
    if (r == SIM_OK && (periodUs == 0 || count == 0))
        r = SIM_BAD_PARAMETER;
    if (r == SIM_OK)
    {
        free(m->acqBuffer);
        m->acqBuffer = calloc(count, sizeof(uint32_t));
        m->acqPeriodUs = periodUs;
        m->acqCount = count;
        m->acqSample = m->acqFilled = m->acqElapsedUs = 0;
        m->acqRunning = start == 1;
    }
    return sim_end(r);
}

API F(StopDigitalAcquisition)(void *handle, uint8_t module)
{
    sim_module *m;
    int r = sim_begin_module(handle, module, &m);
    if (r == SIM_OK)
        m->acqRunning = 0;
    return sim_end(r);
}
#endif
