/*
 * Calls PCI1710 wrapper methods and raw DllImport functions directly on board 0. Accepted calls
 * must return 0, refused ones a nonzero code, and GetLastError gives the text of the last refusal.
 * Most tests check that written values read back or that values tied to the moving encoder grow
 * over time. The counter, timer, digital, TTL and PWM checks come from BoardChecks, so both
 * wrappers face the same checks.
 */
using System;
using System.Runtime.InteropServices;
using PCI1710_NET;
using Xunit;

namespace Tests
{
    // The public calls of PCI1710_NET that no program makes, on the simulated board
    public class PCI1710WrapperTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test opens board 0 through this
        /// initialiser.
        /// </summary>
        readonly PCI1710 board = PCI1710.OpenBoard(0);

        [Fact]
        public void EveryDllImportEntryPointResolves()
        {
            // PrelinkAll binds every DllImport method of the class at once and throws if any entry
            // point is missing from the native library.
            Marshal.PrelinkAll(typeof(DllImport));
        }

        [Fact]
        public void BoardDataGivesFixedNumbersAndKeepsEepromWords()
        {
            byte type, interrupt;
            uint value, ui, device, bus, base0, base1, base2, base3;
            byte[] identifier = new byte[20];
            IntPtr handle;
            int version;
            Assert.Equal(0, board.GetBoardHardwareType(out type));
            Assert.Equal(0, board.GetMasterVersion(out value));
            Assert.Equal(0, board.GetModuleConfiguration(3, out value));
            Assert.Equal(0, board.ConfigureAllModule(new byte[] { 65, 0 }, null, null, null, out value));
            Assert.Equal(0u, value);
            // An EEPROM word written at address 0x20 reads back unchanged.
            Assert.Equal(0, board.EepromWrite(0x20, 0x1234));
            Assert.Equal(0, board.EepromRead(0x20, out value));
            Assert.Equal(0x1234u, value);
            // Module 3 was accepted above while module 4 is refused, and GetLastError gives the
            // reason.
            Assert.NotEqual(0, board.GetModuleConfiguration(4, out value));
            Assert.Equal("module above 3", board.GetLastError());

            // The identifier comes back null-padded in the 20-byte buffer, so TrimEnd strips the
            // zeros before the string compare.
            Assert.Equal(0, DllImport.i_PCI1710_GetBoardInformation(0, 20, identifier, out ui, out device, out bus,
                out base0, out base1, out base2, out base3, out interrupt));
            Assert.Equal("APCI-1710 0", System.Text.Encoding.ASCII.GetString(identifier).TrimEnd('\0'));
            Assert.Equal(0, DllImport.i_PCI1710_GetDLLVersion(out version));
            // The explicit \0 ends the string for the native call. Board 1's identifier is
            // refused, while the buffer read back from board 0 opens a handle, which is used for
            // the driver version and then closed.
            Assert.NotEqual(0, DllImport.i_PCI1710_OpenBoardViaIdentifier(System.Text.Encoding.ASCII.GetBytes("APCI-1710 1\0"), out handle));
            Assert.Equal(0, DllImport.i_PCI1710_OpenBoardViaIdentifier(identifier, out handle));
            Assert.Equal(0, DllImport.i_PCI1710_GetDeviceDriverVersion(handle, out version));
            Assert.Equal(0, DllImport.i_PCI1710_CloseBoard(handle));
        }

        [Fact]
        public void CounterWritesLatchesComparesAndGivesItsStatuses() => BoardChecks.Counter(board);

        [Fact]
        public void TimerCountsDownWithTheEncoderAndKeepsWhatItIsGiven() => BoardChecks.Timer(board);

        [Fact]
        public void DigitalOutputsAreReadBackAsInputs() => BoardChecks.DigitalOutputs(board);

        [Fact]
        public void TtlChannelsOfOutputPortsAreReadBack() => BoardChecks.Ttl(board);

        [Fact]
        public void SsiPositionFollowsTheEncoderAndAcquisitionLatchesIt()
        {
            uint raw;
            // Initialises SSI module 1, as BoardChecks.Ssi requires, with the PCI1710 argument
            // list.
            Assert.Equal(0, board.InitSSI(1, 32, 16, 16, 33, 100000, 1));
            uint latched = BoardChecks.Ssi(board);
            // One raw word from channel 0 holds the position the acquisition latched.
            Assert.Equal(0, board.GetSSIRawDataValue(1, 0, out raw, 1));
            Assert.Equal(latched, raw);
            // Operands are evaluated left to right, so raw ends with ReadAllSSIRawDataValue's
            // value, read after the latch and so larger as the encoder keeps moving.
            Assert.Equal(0, board.Read1SSIRawDataValue(1, 0, out raw, 4) + board.ReadAllSSIRawDataValue(1, out raw, 8));
            Assert.True(raw > latched);
            Assert.Equal(0, board.InitSSIRawData(1, 32, 33, 100000));
        }

        [Fact]
        public void EtmKeepsItsInitialisationAndMeasuresTheEncoder()
        {
            byte unit, edge, trigger, cycle, first, irq, enable, status, minute, second;
            uint timing, value, later, hour, ms, us, ns;
            double duty;
            // Reading before InitETM is refused.
            Assert.NotEqual(0, board.ReadETMValue(2, 1, 100, out status, out value));
            Assert.Equal(0, board.InitETM(2, 0, 1, 10, out timing));
            Assert.Equal(10u, timing);
            // GetETMInitialisation returns unit 1 and timing 10, then EnableETM's edge 1, trigger
            // 0, cycle 1, first 0 and interrupt 1, followed by enable 1.
            Assert.Equal(0, board.EnableETM(2, 1, 1, 0, 1, 0, 1));
            Assert.Equal(0, board.GetETMInitialisation(2, 1, out unit, out timing, out edge, out trigger, out cycle, out first, out irq, out enable));
            Assert.Equal(new uint[] { 1, 10, 1, 0, 1, 0, 1, 1 }, new uint[] { unit, timing, edge, trigger, cycle, first, irq, enable });
            board.GetETMProgressStatus(2, 1, out status);
            Assert.Equal(1, status);
            Assert.Equal(0, board.ReadETMValue(2, 1, 100, out status, out value));
            // Total time is polled until it exceeds the earlier ETM value, and the duty cycle must
            // read 50.0.
            Assert.True(Ui.WaitFor(() => board.ReadETMTotalTime(2, 1, 100, out status, out later) == 0 && later > value));
            Assert.Equal(0, board.ReadETMDutyCycleValue(2, 1, 100, out status, out duty));
            Assert.Equal(50.0, duty);
            // The total splits as 1234 s (20 min 34 s), 567 ms, 890 us and 0 ns; it is ten times
            // 123456789, matching the timing 10 given to InitETM.
            Assert.Equal(0, board.ConvertETMValue(2, 123456789, out hour, out minute, out second, out ms, out us, out ns));
            Assert.Equal(new uint[] { 0, 20, 34, 567, 890, 0 }, new uint[] { hour, minute, second, ms, us, ns });   // 1 234 567 890 us
            // Disabling drops the progress status from 1 to 0.
            board.DisableETM(2, 1);
            board.GetETMProgressStatus(2, 1, out status);
            Assert.Equal(0, status);
        }

        [Fact]
        public void PwmGivesBackItsInitialisationStatusAndOutputs() => BoardChecks.Pwm(board);
    }
}
