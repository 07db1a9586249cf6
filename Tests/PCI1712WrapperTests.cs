/*
 * Calls PCI1712 wrapper methods directly on board 0, reusing BoardChecks for the counter, timer,
 * digital, TTL, SSI and PWM calls it shares with PCI1710. It adds checks for calls only this
 * wrapper has: 16-bit counters, intervals, cyclic acquisition, BiSS, EnDat, output H and digital
 * acquisition interrupts. Several return codes are often added so one assertion requires them all
 * to be 0, while refused calls must give a nonzero code.
 */
using System.Runtime.InteropServices;
using PCI1712_NET;
using Xunit;

namespace Tests
{
    // The public calls of PCI1712_NET that no program makes, on the simulated board
    public class PCI1712WrapperTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test opens board 0 again.
        /// </summary>
        readonly PCI1712 board = PCI1712.OpenBoard(0);

        [Fact]
        public void EveryDllImportEntryPointResolves() => Marshal.PrelinkAll(typeof(DllImport));

        [Fact]
        public void CounterWritesLatchesComparesWithinAnIntervalAndGivesItsStatuses()
        {
            byte status;
            uint value;
            BoardChecks.Counter(board);
            // After the shared counter checks, the counter self test must return 0.
            Assert.Equal(0, board.CounterAutoTest(out status));
            board.InitCounter(1, 0x10, 0, 0, 0, 0);                                 // two 16-bit counters counting up
            // Counter 1, written with 40000, reads within 40000 to 41000 as it keeps counting up;
            // after ClearAllCounterValue it restarts near 0.
            Assert.Equal(0, board.Write16BitCounterValue(1, 1, 40000));
            board.Read16BitCounterValue(1, 1, out value);
            Assert.InRange(value, 40000u, 41000u);
            Assert.Equal(0, board.ClearAllCounterValue());
            board.Read16BitCounterValue(1, 1, out value);
            Assert.InRange(value, 0u, 1000u);

            // Re-initialised with all-zero options before the interval and compare checks.
            board.InitCounter(1, 0, 0, 0, 0, 0);
            Assert.Equal(0, board.SetIntervalWithOffset(1, 100, 200, 1000));        // compare events from 1100 to 1200 only
            // A modulo of 50 puts compare points at multiples of 50, and only 1100, 1150 and 1200
            // fall inside the interval, so the first latched compare value lies there.
            board.InitModuloCompareLogic(1, 50, 0);
            board.EnableCompareLogic(1);
            Assert.True(Ui.WaitFor(() => board.ReadCompareLatchRegister(1, out value) == 0 && value != 0));
            Assert.InRange(value, 1100u, 1200u);
            // With external strobe and latch interrupt enabled, latch 0's status is polled until
            // it reads 1.
            Assert.Equal(0, board.InitExternalStrobe(1, 0, 1) + board.EnableLatchInterrupt(1));
            Assert.True(Ui.WaitFor(() => board.ReadLatchRegisterStatus(1, 0, out status) == 0 && status == 1));
            // The three return codes are added, so all must be 0.
            Assert.Equal(0, board.DisableLatchInterrupt(1) + board.SetInterval(1, 0, 0) + board.SetLengthValueOutputH(1, 500));
            // The filter log names clock 40 MHz and filter 3 for module 1, then filter 4 for E-G.
            Assert.Contains("PCI1712 module 1: input filter A-D 3, clock 40 MHz", Ui.StandardError(() => board.SetInputFilter(1, 40, 3)));
            Assert.Contains("PCI1712 module 1: input filter E-G 4", Ui.StandardError(() => board.SetInputFilterEFG(1, 4)));
        }

        [Fact]
        public void PiAcquisitionMeasuresTheEncoderAndReadsTheDigitalInputs()
        {
            uint value, later, inputs;
            Assert.NotEqual(0, board.PI_StartCyclicAcquisition());                  // not initialised
            // Cyclic acquisition on module 1 is set up, started and its extension card pins
            // enabled. The acquisition duration is polled until it exceeds the first data value,
            // and the gated duration read afterwards must also exceed it.
            Assert.Equal(0, board.PI_InitCyclicAcquisition(1, 0x3, 0, 100, 0, 1000, 100));
            Assert.Equal(0, board.PI_StartCyclicAcquisition() + board.PI_EnableDisableExtensionCardsPins(1));
            Assert.Equal(0, board.PI_ReadData(1, out value));
            Assert.True(Ui.WaitFor(() => board.PI_ReadAcquisitionDuration(out later) == 0 && later > value));
            Assert.Equal(0, board.PI_ReadGatedAcquisitionDuration(out later));
            Assert.True(later > value);
            board.WriteOutputH(2, 1);
            Assert.Equal(0, board.PI_ReadDigitalInputs(out inputs));
            // The >> operator binds tighter than &, so this is (inputs >> 16) & 0xFF, the third
            // byte, where output H of module 2 shows as 1.
            Assert.Equal(1u, inputs >> 16 & 0xFF);
            board.WriteOutputH(2, 0);
            // After stop and release, reading data is refused.
            Assert.Equal(0, board.PI_StopCyclicAcquisition() + board.PI_ReleaseCyclicAcquisition());
            Assert.NotEqual(0, board.PI_ReadData(1, out value));
        }

        [Fact]
        public void TimerCountsDownWithTheEncoderAndKeepsWhatItIsGiven() => BoardChecks.Timer(board);

        [Fact]
        public void SsiPositionFollowsTheEncoderAndAcquisitionLatchesIt()
        {
            // Pre-filled with 9 so entries the call does not write stay visible.
            uint[] raw = { 9, 9, 9, 9 };
            Assert.Equal(0, board.InitSSI(1, 32, 16, 16, 100000, 1));
            uint latched = BoardChecks.Ssi(board);
            // Asking for two words fills raw[0] with the latched position and raw[1] with 0 and
            // leaves the rest at 9. Reading four words then gives a later position in raw[2] and 0
            // in raw[3].
            Assert.Equal(0, board.GetSSIRawDataValue(1, 0, raw, 2));
            Assert.Equal(new uint[] { latched, 0, 9, 9 }, raw);                      // as many words as asked for
            Assert.Equal(0, board.ReadAllSSIRawDataValue(1, raw, 4));
            Assert.True(raw[2] > latched);
            Assert.Equal(0u, raw[3]);
            // Both codes are added, so both must be 0.
            Assert.Equal(0, board.Read1SSIRawDataValue(1, 2, raw, 1) + board.InitSSIRawData(1, 32, 100000));
        }

        [Fact]
        public void BissRegistersAreReadBackAndTheDataFollowsTheEncoder()
        {
            uint low, high, later;
            byte[] data = new byte[4];
            Assert.NotEqual(0, board.BissMasterSingleCycleDataRead(2, 0, out low, out high));       // not initialised
            // Module 2 is set up with two slaves, each with its own entry in the two-byte arrays.
            Assert.Equal(0, board.BissMasterInitSingleCycle(2, 10, 20, 0, 1, 0, 1, 2, new byte[] { 0, 1 }, new byte[] { 32, 24 },
                new byte[2], new byte[] { 0x43, 0x43 }, new byte[2]));
            // Writing three bytes at 0x41 and then reading four from 0x40 gives 0 at 0x40,
            // followed by the written 1, 2, 3.
            Assert.Equal(0, board.BissMasterSingleCycleRegisterWrite(2, 1, 0x41, 3, new byte[] { 1, 2, 3 }));
            Assert.Equal(0, board.BissMasterSingleCycleRegisterRead(2, 1, 0x40, 4, data));
            Assert.Equal(new byte[] { 0, 1, 2, 3 }, data);
            // Data reads of slaves 1 and 0 succeed, slave 0's value grows as the encoder moves,
            // and slave 2 is refused.
            Assert.Equal(0, board.BissMasterSingleCycleDataRead(2, 1, out low, out high));
            Assert.True(Ui.WaitFor(() => board.BissMasterSingleCycleDataRead(2, 0, out later, out high) == 0 && later > low));
            Assert.NotEqual(0, board.BissMasterSingleCycleDataRead(2, 2, out low, out high));       // two slaves
            Assert.Equal(0, board.BissMasterReleaseSingleCycle(2));
        }

        [Fact]
        public void EndatSensorKeepsParametersAndSendsTheEncoderPosition()
        {
            // info1 and info2 are set only by out arguments inside the WaitFor lambda, which the
            // compiler cannot count as definite assignment, so they need initial values before the
            // final assertion reads them. high and size are already assigned by the plain position
            // call.
            uint value, low, high, size, info1 = 0, info2 = 0;
            byte[] e = new byte[11];
            Assert.Equal(0, board.EndatInitialiseSensor(3, 1, 1000000));
            Assert.Equal(0, board.EndatSensorReceiveReset(3, 1) + board.EndatResetErrorBits(3, 1));
            // The eleven error source bytes go into one array, so a single assertion expects them
            // all to be zero after the reset.
            Assert.Equal(0, board.EndatGetErrorSources(3, 1, out e[0], out e[1], out e[2], out e[3], out e[4], out e[5], out e[6], out e[7], out e[8], out e[9], out e[10]));
            Assert.Equal(new byte[11], e);
            Assert.Equal(0, board.EndatSelectMemoryArea(3, 1, 0xA1) + board.EndatSensorSendPositionAndRecvMemArea(3, 1, 0xA3));
            // Parameter 0x1234, written to address 0x0D of memory area 0xA1, is read back by the
            // send call.
            Assert.Equal(0, board.EndatSensorReceiveParameter(3, 1, 0xA1, 0x0D, 0x1234));
            Assert.Equal(0, board.EndatSensorSendParameter(3, 1, 0xA1, 0x0D, out value));
            Assert.Equal(0x1234u, value);
            Assert.Equal(0, board.EndatSensorSendPositionValue(3, 1, out low, out high, out size));
            Assert.Equal(0, board.EndatSelectAdditionalData(3, 1, 1, 0x45, 0x4B));
            // The position with additional data is polled until it exceeds the plain position read
            // before. Then high must be 0, size 32, info1 the 0x45 given above and info2 0.
            Assert.True(Ui.WaitFor(() => board.EndatSensorSendPositionValueWithAdditionalData(3, 1, out value, out high, out size, out info1, out info2) == 0 && value > low));
            Assert.Equal(new uint[] { 0, 32, 0x45, 0 }, new uint[] { high, size, info1, info2 });
        }

        [Fact]
        public void DigitalOutputsPortsAndPwmAreReadBack()
        {
            BoardChecks.DigitalOutputs(board);
            BoardChecks.Pwm(board);
        }

        [Fact]
        public void TtlChannelsAndOutputHAreReadBack()
        {
            byte value;
            BoardChecks.Ttl(board);
            // Setting output H of module 0 is logged and reads back as 1 on its E-G inputs, and it
            // is reset afterwards.
            Assert.Contains("PCI1712 module 0: digital outputs H=1", Ui.StandardError(() => board.WriteOutputH(0, 1)));
            Assert.Equal(0, board.ReadInputsEFG(0, out value));
            Assert.Equal(1, value);
            board.WriteOutputH(0, 0);
        }

        [Fact]
        public void DigitalAcquisitionInterruptsWithItsSamples()
        {
            uint[] samples = null;
            // Keeps only the first event whose source is bit 3 (value 8) with mask 0, because ??
            // stops later events from overwriting it.
            board.InterruptEventReceived += (source, e) => samples = samples ?? (e.interruptSource == 1 << 3 && e.interruptMask == 0 ? e.args : null);
            // The interrupt routine is installed before module 3 starts a four-sample acquisition,
            // and after stopping and resetting the routine the captured samples must be 0, 1, 2,
            // 3.
            Assert.Equal(0, board.SetBoardIntRoutine());
            Assert.Equal(0, board.InitAndStartDigitalAcquisition(3, 1, 5000, 4));
            Assert.True(Ui.WaitFor(() => samples != null));
            Assert.Equal(0, board.StopDigitalAcquisition(3) + board.ResetBoardIntRoutine());
            Assert.Equal(new uint[] { 0, 1, 2, 3 }, samples);
        }
    }
}
