using System;
using System.Reflection;
using System.Runtime.InteropServices;
using PCI1710_NET;
using Xunit;

namespace Tests
{
    // The public calls of PCI1710_NET that no program makes, on the simulated board
    public class PCI1710WrapperTests
    {
        readonly PCI1710 board = PCI1710.OpenBoard(0);

        [Fact]
        public void EveryDllImportEntryPointResolves()
        {
            foreach (MethodInfo method in typeof(DllImport).GetMethods(BindingFlags.Public | BindingFlags.Static))
                Marshal.Prelink(method);
        }

        [Fact]
        public void BoardDataGivesFixedNumbersAndKeepsEepromWords()
        {
            byte type, interrupt;
            uint value, ui, device, bus, base0, base1, base2, base3;
            byte[] identifier;
            IntPtr handle;
            int version;
            Assert.Equal(0, board.GetBoardHardwareType(out type));
            Assert.Equal(0, board.GetMasterVersion(out value));
            Assert.Equal(0, board.GetModuleConfiguration(3, out value));
            Assert.Equal(0, board.ConfigureAllModule(new byte[] { 65, 0 }, null, null, null, out value));
            Assert.Equal(0u, value);
            Assert.Equal(0, board.EepromWrite(0x20, 0x1234));
            Assert.Equal(0, board.EepromRead(0x20, out value));
            Assert.Equal(0x1234u, value);
            Assert.NotEqual(0, board.GetModuleConfiguration(4, out value));
            Assert.Equal("module above 3", board.GetLastError());

            Assert.Equal(0, DllImport.i_PCI1710_GetBoardInformation(0, 20, out identifier, out ui, out device, out bus,
                out base0, out base1, out base2, out base3, out interrupt));
            Assert.Equal(0, DllImport.i_PCI1710_GetDLLVersion(out version));
            Assert.Equal(0, DllImport.i_PCI1710_OpenBoardViaIdentifier(out identifier, out handle));
            Assert.Equal(0, DllImport.i_PCI1710_GetDeviceDriverVersion(handle, out version));
            Assert.Equal(0, DllImport.i_PCI1710_CloseBoard(handle));
        }

        [Fact]
        public void CounterWritesLatchesComparesAndGivesItsStatuses()
        {
            byte status, status1;
            uint latched, value;
            Assert.Equal(0, board.InitCounter(1, 0x00, 0x80, 0x00, 0, 0));    // one 32-bit counter, counting down
            board.Write32BitCounterValue(1, 50000);
            board.LatchCounter(1, 2);
            board.ReadLatchRegisterStatus(1, 2, out status);
            board.ReadLatchRegisterValue(1, 2, out latched);
            board.Read32BitCounterValue(1, out value);
            Assert.Equal(1, status);
            Assert.InRange(latched, 45000u, 50000u);
            Assert.InRange(value, 40000u, latched);
            Assert.Equal(0, board.GetUDStatus(1, out status));
            Assert.Equal(0, status);
            Assert.Equal(0, board.GetInterruptUDLatchedStatus(1, out status) + board.GetUASStatus(1, out status1) + status + status1);
            Assert.Equal(0, board.GetCBStatus(1, out status) + board.Get16BitCBStatus(1, out status, out status1) + status + status1);

            board.Write32BitCounterValue(1, 1000);
            board.InitCompareLogic(1, 500);
            board.EnableCompareLogic(1);
            Assert.True(Ui.WaitFor(() => board.ReadCompareLatchRegister(1, out value) == 0 && value == 500));
            board.DisableCompareLogic(1);

            board.InitIndex(1, 0, 0, 0, 0);
            board.EnableIndex(1);
            Assert.Equal(0, board.InitReference(1, 1));
            Assert.True(Ui.WaitFor(() => board.GetReferenceStatus(1, out status) == 0 && status == 1));
            board.DisableIndex(1);
            Assert.Contains("PCI1710 module 1: digital channel on", Ui.StandardError(() => board.SetDigitalChlOn(1)));
            Assert.Contains("PCI1710 module 1: digital channel off", Ui.StandardError(() => board.SetDigitalChlOff(1)));
        }

        [Fact]
        public void TimerCountsDownWithTheEncoderAndKeepsWhatItIsGiven()
        {
            byte status;
            uint value;
            uint[] values = new uint[3];
            Assert.Equal(0, board.InitTimer(2, 1, 0, 1000, 0, 0, 1, 0));
            Assert.Equal(0, board.EnableTimer(2, 1, 0));
            Assert.True(Ui.WaitFor(() => board.ReadTimerValue(2, 1, out value) == 0 && value < 1000));
            Assert.True(Ui.WaitFor(() => board.GetTimerProgressStatusEx(2, 1, out status) == 0 && status == 1));
            Assert.Equal(0, board.GetTimerOutputLevel(2, 1, out status));
            Assert.Equal(1, status);
            Assert.Equal(0, board.GetTimerProgressStatus(2, 1, out status));
            Assert.Equal(1, status);

            board.DisableTimer(2, 1);
            Assert.Equal(0, board.WriteTimerValue(2, 1, 42));
            Assert.Equal(0, board.ReadAllTimerValue(2, values));
            Assert.Equal(42u, values[1]);
            board.GetTimerProgressStatus(2, 1, out status);
            Assert.Equal(0, status);
            Assert.NotEqual(0, board.EnableTimer(2, 3, 0));
        }

        [Fact]
        public void DigitalOutputsAreReadBackAsInputs()
        {
            byte inputs;
            Assert.Equal(0, board.SetPortConfiguration(3, 1, 1));
            Assert.Equal(0, board.SetDigitalOutputMemory(1));
            board.SetDigitalOutputsOn(3, 0x05);
            board.SetDigitalOutputsOff(3, 0x01);
            Assert.Equal(0, board.ReadDigitalInputs(3, out inputs));
            Assert.Equal(0x04, inputs);
            board.SetDigitalOutputsOff(3, 0x04);
        }

        [Fact]
        public void TtlChannelsOfOutputPortsAreReadBack()
        {
            byte value;
            uint all;
            Assert.Equal(0, board.InitTTLIODirection(0, 1, 0, 1, 0));
            Assert.Equal(0, board.SetTTLIOChannelOn(0, 2, 5));
            Assert.Equal(0, board.SetTTLIOChlOn(0, 3));
            Assert.NotEqual(0, board.SetTTLIOChannelOn(0, 1, 0));                 // port B is an input
            board.ReadTTLIOChannelValue(0, 2, 5, out value);
            Assert.Equal(1, value);
            board.ReadTTLIOPortValue(0, 0, out value);
            Assert.Equal(0x08, value);
            board.ReadTTLIOAllPortValue(0, out all);
            Assert.Equal(0x200008u, all);
            board.SetTTLIOChannelOff(0, 2, 5);
            board.SetTTLIOChlOff(0, 3);
            board.ReadTTLIOAllPortValue(0, out all);
            Assert.Equal(0u, all);
        }

        [Fact]
        public void SsiPositionFollowsTheEncoderAndAcquisitionLatchesIt()
        {
            uint position, turn, latched, later, raw;
            uint[] positions = new uint[3], turns = new uint[3];
            byte status;
            Assert.Equal(0, board.InitSSI(1, 32, 16, 16, 33, 100000, 1));
            Assert.Equal(0, board.Read1SSIValue(1, 0, out position, out turn));
            Assert.Equal(position / 10000, turn);
            Assert.True(Ui.WaitFor(() => board.ReadAllSSIValue(1, positions, turns) == 0 && positions[2] > position));
            Assert.Equal(0, board.StartSSIAcquisition(1));
            Assert.Equal(0, board.GetSSIAcquisitionStatus(1, out status));
            Assert.Equal(1, status);
            board.GetSSIValue(1, 2, out latched, out turn);
            Ui.Pump(50);
            Assert.Equal(0, board.GetSSIValue(1, 1, out later, out turn));
            Assert.Equal(latched, later);
            Assert.Equal(0, board.GetSSIRawDataValue(1, 0, out raw, 1));
            Assert.Equal(latched, raw);
            Assert.Equal(0, board.Read1SSIRawDataValue(1, 0, out raw, 4) + board.ReadAllSSIRawDataValue(1, out raw, 8));
            Assert.True(raw > latched);
            Assert.Equal(0, board.InitSSIRawData(1, 32, 33, 100000));

            board.SetSSIDigitalOutputOn(1);
            Assert.Equal(0, board.ReadSSI1DigitalInput(1, 2, out status));
            Assert.Equal(1, status);
            board.ReadSSIAllDigitalInput(1, out status);
            Assert.Equal(7, status);
            board.SetSSIDigitalOutputOff(1);
            board.ReadSSIAllDigitalInput(1, out status);
            Assert.Equal(0, status);
        }

        [Fact]
        public void EtmKeepsItsInitialisationAndMeasuresTheEncoder()
        {
            byte unit, edge, trigger, cycle, first, irq, enable, status, minute, second;
            uint timing, value, later, hour, ms, us, ns;
            double duty;
            Assert.NotEqual(0, board.ReadETMValue(2, 1, 100, out status, out value));
            Assert.Equal(0, board.InitETM(2, 0, 1, 10, out timing));
            Assert.Equal(10u, timing);
            Assert.Equal(0, board.EnableETM(2, 1, 1, 0, 1, 0, 1));
            Assert.Equal(0, board.GetETMInitialisation(2, 1, out unit, out timing, out edge, out trigger, out cycle, out first, out irq, out enable));
            Assert.Equal(new uint[] { 1, 10, 1, 0, 1, 0, 1, 1 }, new uint[] { unit, timing, edge, trigger, cycle, first, irq, enable });
            board.GetETMProgressStatus(2, 1, out status);
            Assert.Equal(1, status);
            Assert.Equal(0, board.ReadETMValue(2, 1, 100, out status, out value));
            Assert.True(Ui.WaitFor(() => board.ReadETMTotalTime(2, 1, 100, out status, out later) == 0 && later > value));
            Assert.Equal(0, board.ReadETMDutyCycleValue(2, 1, 100, out status, out duty));
            Assert.Equal(50.0, duty);
            Assert.Equal(0, board.ConvertETMValue(2, 123456789, out hour, out minute, out second, out ms, out us, out ns));
            Assert.Equal(new uint[] { 0, 20, 34, 567, 890, 0 }, new uint[] { hour, minute, second, ms, us, ns });   // 1 234 567 890 us
            board.DisableETM(2, 1);
            board.GetETMProgressStatus(2, 1, out status);
            Assert.Equal(0, status);
        }

        [Fact]
        public void PwmGivesBackItsInitialisationStatusAndOutputs()
        {
            byte unit, start, stopMode, stopLevel, gate, irq, enable, output;
            uint low, high;
            board.InitPWM(1, 1, 2, 300, 700, out low, out high);
            Assert.Equal(0, board.SetNewPWMTiming(1, 1, 1, 30, 70));
            Assert.Equal(0, board.EnablePWM(1, 1, 1, 0, 0, 1, 0));
            Assert.Equal(0, board.GetPWMInitialisation(1, 1, out unit, out low, out high, out start, out stopMode, out stopLevel, out gate, out irq, out enable));
            Assert.Equal(new uint[] { 1, 30, 70, 1, 0, 0, 1, 0, 1 }, new uint[] { unit, low, high, start, stopMode, stopLevel, gate, irq, enable });
            Assert.Equal(0, board.GetPWMStatus(1, 1, out output, out gate));
            Assert.Equal(1, gate);
            board.DisablePWM(1, 1);

            board.EnableDisablePWMDigitalOutputManualSetting(1, 1);
            board.SetPWMDigitalOutputOn(1);
            Assert.Equal(0, board.ReadPWM1DigitalInput(1, 0, out output));
            Assert.Equal(1, output);
            Assert.Equal(0, board.ReadPWMAllDigitalInputs(1, out output));
            Assert.Equal(1, output);
            board.SetPWMDigitalOutputOff(1);
            board.EnableDisablePWMDigitalOutputManualSetting(1, 0);
        }
    }
}
