/*
 * Runs one scenario per hardware function against a board passed as dynamic, so the same calls
 * bind at run time to whichever wrapper class the test hands in. Each scenario uses a fixed
 * module: counter, SSI and PWM use 1, the timer uses 2, digital outputs use 3 and TTL uses 0. It
 * asserts return codes of 0 and the values the board gives back. Values that follow the moving
 * encoder are polled with Ui.WaitFor rather than read once, and Ui.StandardError captures the log
 * lines some calls write. Ssi expects InitSSI to have run on module 1 beforehand.
 */
using Xunit;

namespace Tests
{
    // The checks of the calls PCI1710_NET and PCI1712_NET share (same arguments, same simulated
    // behaviour), on either wrapper's board
    static class BoardChecks
    {
        /// <summary>
        /// Loads 50000 into module 1's down-counting counter, latches it with second argument 2 and
        /// reads that latch and then the live counter. The latch must be at most 50000, and the
        /// later live read no more than the latch, showing the count fell between the two reads. It
        /// then checks compare and reference on the same counter, and the digital channel log
        /// lines.
        /// </summary>
        public static void Counter(dynamic board)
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
            // The lower bounds 45000 and 40000 leave room for counts that pass while the test
            // runs; the upper bound, latched, holds because the counter counts down.
            Assert.InRange(value, 40000u, latched);
            Assert.Equal(0, board.GetUDStatus(1, out status));
            Assert.Equal(0, status);
            // Both return codes and both statuses are added so one assertion covers all four; with
            // each expected to be 0, the sum must be 0.
            Assert.Equal(0, board.GetInterruptUDLatchedStatus(1, out status) + board.GetUASStatus(1, out status1) + status + status1);
            Assert.Equal(0, board.GetCBStatus(1, out status) + board.Get16BitCBStatus(1, out status, out status1) + status + status1);

            // Reloading 1000 puts the counter above the compare value: counting down, it passes
            // 500 after about 500 counts, and the compare latch register then reads exactly 500.
            board.Write32BitCounterValue(1, 1000);
            board.InitCompareLogic(1, 500);
            board.EnableCompareLogic(1);
            Assert.True(Ui.WaitFor(() => board.ReadCompareLatchRegister(1, out value) == 0 && value == 500));
            board.DisableCompareLogic(1);

            // After InitReference the reference status turns to 1 only once the moving encoder has
            // passed the reference, so it is polled rather than read once.
            board.InitIndex(1, 0, 0, 0, 0);
            board.EnableIndex(1);
            Assert.Equal(0, board.InitReference(1, 1));
            Assert.True(Ui.WaitFor(() => board.GetReferenceStatus(1, out status) == 0 && status == 1));
            board.DisableIndex(1);
            // The log line starts with the wrapper's class name, PCI1710 or PCI1712, depending on
            // which board object came in.
            Assert.Contains(board.GetType().Name + " module 1: digital channel on", Ui.StandardError(() => board.SetDigitalChlOn(1)));
            Assert.Contains(board.GetType().Name + " module 1: digital channel off", Ui.StandardError(() => board.SetDigitalChlOff(1)));
        }

        /// <summary>
        /// Timer 1 of module 2 is loaded with 1000 and enabled: its value drops below 1000 while
        /// the progress status and output level read 1. Once it is disabled, a written value is
        /// kept and comes back as entry 1 of ReadAllTimerValue's array, and the progress status
        /// returns to 0. Enabling timer 3 is refused with a nonzero code.
        /// </summary>
        public static void Timer(dynamic board)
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

        public static void DigitalOutputs(dynamic board)
        {
            byte inputs;
            Assert.Equal(0, board.SetPortConfiguration(3, 1, 1));
            Assert.Equal(0, board.SetDigitalOutputMemory(1));
            // With output memory on, SetDigitalOutputsOff clears only the bits it is given.
            // Setting 0x05 (bits 0 and 2) and then clearing 0x01 leaves 0x04, which module 3's
            // inputs read back.
            board.SetDigitalOutputsOn(3, 0x05);
            board.SetDigitalOutputsOff(3, 0x01);
            Assert.Equal(0, board.ReadDigitalInputs(3, out inputs));
            Assert.Equal(0x04, inputs);
            // Clears the remaining bit so module 3 ends with all its outputs off.
            board.SetDigitalOutputsOff(3, 0x04);
        }

        public static void Ttl(dynamic board)
        {
            byte value;
            uint all;
            Assert.Equal(0, board.InitTTLIODirection(0, 1, 0, 1, 0));
            Assert.Equal(0, board.SetTTLIOChannelOn(0, 2, 5));
            // SetTTLIOChlOn numbers channels across ports, and channel 3 lands in port 0, which
            // then reads 0x08.
            Assert.Equal(0, board.SetTTLIOChlOn(0, 3));
            Assert.NotEqual(0, board.SetTTLIOChannelOn(0, 1, 0));                 // port B is an input
            board.ReadTTLIOChannelValue(0, 2, 5, out value);
            Assert.Equal(1, value);
            board.ReadTTLIOPortValue(0, 0, out value);
            Assert.Equal(0x08, value);
            // Each port is one byte of the 32-bit all-port value, with port p at bits 8p to 8p+7.
            // Port 2 channel 5 is bit 21 (0x200000), and adding port 0's 0x08 gives 0x200008.
            board.ReadTTLIOAllPortValue(0, out all);
            Assert.Equal(0x200008u, all);
            board.SetTTLIOChannelOff(0, 2, 5);
            board.SetTTLIOChlOff(0, 3);
            board.ReadTTLIOAllPortValue(0, out all);
            // With both channels switched off, every port reads 0.
            Assert.Equal(0u, all);
        }

        // after InitSSI of module 1: the positions follow the encoder, an acquisition latches them
        // (the latched position is handed back), the SSI digital output is read back
        public static uint Ssi(dynamic board)
        {
            uint position, turn, latched, later;
            uint[] positions = new uint[3], turns = new uint[3];
            byte status;
            Assert.Equal(0, board.Read1SSIValue(1, 0, out position, out turn));
            // Turn is the position divided by 10000 in integer division, e.g. position 25300 gives
            // turn 2.
            Assert.Equal(position / 10000, turn);
            // Polls the all-values read until channel 2's position exceeds the first reading,
            // showing the positions move with the encoder.
            Assert.True(Ui.WaitFor(() => board.ReadAllSSIValue(1, positions, turns) == 0 && positions[2] > position));
            Assert.Equal(0, board.StartSSIAcquisition(1));
            Assert.Equal(0, board.GetSSIAcquisitionStatus(1, out status));
            Assert.Equal(1, status);
            // After the acquisition the values stop following the encoder: channel 1, read 50 ms
            // later, equals channel 2's latched value.
            board.GetSSIValue(1, 2, out latched, out turn);
            Ui.Pump(50);
            Assert.Equal(0, board.GetSSIValue(1, 1, out later, out turn));
            Assert.Equal(latched, later);

            // Switching the SSI output on shows on the inputs: input 2 reads 1 and the all-inputs
            // byte reads 7 (bits 0 to 2). Switching it off brings the byte back to 0.
            board.SetSSIDigitalOutputOn(1);
            Assert.Equal(0, board.ReadSSI1DigitalInput(1, 2, out status));
            Assert.Equal(1, status);
            board.ReadSSIAllDigitalInput(1, out status);
            Assert.Equal(7, status);
            board.SetSSIDigitalOutputOff(1);
            board.ReadSSIAllDigitalInput(1, out status);
            Assert.Equal(0, status);
            return latched;
        }

        public static void Pwm(dynamic board)
        {
            byte unit, start, stopMode, stopLevel, gate, irq, enable, output;
            uint low, high;
            // SetNewPWMTiming replaces InitPWM's timing (300, 700) with 30 and 70 before enabling,
            // and GetPWMInitialisation overwrites low and high with those values.
            board.InitPWM(1, 1, 2, 300, 700, out low, out high);
            Assert.Equal(0, board.SetNewPWMTiming(1, 1, 1, 30, 70));
            Assert.Equal(0, board.EnablePWM(1, 1, 1, 0, 0, 1, 0));
            Assert.Equal(0, board.GetPWMInitialisation(1, 1, out unit, out low, out high, out start, out stopMode, out stopLevel, out gate, out irq, out enable));
            // The bytes and uints are widened into two uint arrays so one assertion compares all
            // nine fields in order. Start 1, stop mode 0, stop level 0, gate 1 and interrupt 0 are
            // EnablePWM's arguments, and the final 1 is the enabled flag.
            Assert.Equal(new uint[] { 1, 30, 70, 1, 0, 0, 1, 0, 1 }, new uint[] { unit, low, high, start, stopMode, stopLevel, gate, irq, enable });
            Assert.Equal(0, board.GetPWMStatus(1, 1, out output, out gate));
            // gate is reused for GetPWMStatus's second out value, which must read 1 while the PWM
            // is enabled.
            Assert.Equal(1, gate);
            board.DisablePWM(1, 1);

            // With manual setting on, SetPWMDigitalOutputOn drives the output, which reads back as
            // 1 on PWM input 0 and in the all-inputs byte; manual setting is switched off again at
            // the end.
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
