/*
 * Drives each PCIe1711 example program on the simulated board, with each program reached through
 * its own extern alias so that same-named namespaces from different assemblies stay apart. Most
 * tests open a form through Ui.Use, set its controls, click start and then pump events with
 * Ui.WaitFor while reading the labels the form updates. The helpers Interrupts, Spacing and Stop
 * cover the SinCos and counter runs, Refused covers starts the board turns down, WithConsole
 * covers the console acquisition and Outputs covers the digital outputs. The static Board handle
 * and the acquisition's static board are shared across tests, and each run is stopped before the
 * next one on the same form starts.
 */
extern alias CounterCompareLogicModuloInterval;
extern alias CounterLatchInterrupt;
extern alias CounterPatternMatchingRegister;
extern alias DigitalAcquisition;
extern alias Digital_Outputs;
extern alias SinCosCompare;
extern alias SinCosIndex;
extern alias SinCosTrigger;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PCIe1711_NET;
using Xunit;
using Acquisition = DigitalAcquisition::DigitalAcquisition.pcie1711;

namespace Tests
{
    // The PCIe1711 programs on the simulated board: the SinCos forms on module 0, the counter
    // forms on modules 1 to 3, the acquisition on module 3; each test stops what it started.
    public class PCIe1711ProgramTests
    {
        // starts a SinCos form and waits for `count` interrupts of `type` from module 0; checks the
        // values shown (step value read through Convert.ToDouble, as the form reads it) and gives
        // the raw values seen on the way
        static List<long> Interrupts(Form form, string type, int count, int milliseconds)
        {
            // These labels are read through Ui.Number, which gives -1 while a label shows no
            // number, so -1 stands for "nothing shown yet".
            Label counter = Ui.Find<Label>(form, "LIVCounter"), raw = Ui.Find<Label>(form, "LIVRawValue"),
                current = Ui.Find<Label>(form, "LCVRawValue");
            // The step is read before start, so text that is no number throws here and fails the
            // test.
            double step = Convert.ToDouble(Ui.Find<TextBox>(form, "TBQuotient").Text);
            List<long> seen = new List<long>();
            Ui.Find<Button>(form, "BStart").PerformClick();
            Assert.True(Ui.WaitFor(() =>
            {
                // A raw value is recorded only when one is shown and it differs from the last one
                // recorded, so repeated polls of the same interrupt add it once: polls reading
                // 2000, 2000 and 4000 give [2000, 4000].
                if (Ui.Number(raw) >= 0 && (seen.Count == 0 || seen[seen.Count - 1] != Ui.Number(raw)))
                    seen.Add(Ui.Number(raw));
                // The loop ends once the form has counted `count` interrupts; WaitFor gives false
                // when the time runs out, which fails the assert.
                return Ui.Number(counter) >= count;
            }, milliseconds));
            // The label name is built from the type, e.g. "LIVTypeTrigger" must show "Trigger".
            Assert.Equal(type, Ui.Find<Label>(form, "LIVType" + type).Text);
            Assert.Equal("Module 0", Ui.Find<Label>(form, "LIVSource").Text);
            // This is compared as text through double.ToString, so the form must format the
            // product the same way: a last value of 2000 with a step of 0.5 must show "1000".
            Assert.Equal((seen.Last() * step).ToString(), Ui.Find<Label>(form, "LIVValue").Text);
            string before = current.Text;
            // This waits for a fresh update of the current value so that the check below compares
            // values from a running form, not values left over from the start.
            Assert.True(Ui.WaitFor(() => current.Text != before, 1000));
            // No events are pumped between the two reads, so both labels come from the same
            // update.
            Assert.Equal((Ui.Number(current) * step).ToString(), Ui.Find<Label>(form, "LCVValue").Text);
            return seen;
        }

        // the smallest gap between the raw values seen; every gap is a multiple of it
        static long Spacing(List<long> seen)
        {
            // Consecutive values are paired by Zip, so [2000, 4000, 8000] gives gaps [2000, 4000];
            // with fewer than two values the array is empty and Min throws.
            long[] gaps = seen.Zip(seen.Skip(1), (a, b) => b - a).ToArray();
            // A missed interrupt (a gap of 4000 where the step is 2000) still passes, but a gap
            // that is not a multiple fails.
            Assert.All(gaps, gap => Assert.Equal(0, gap % gaps.Min()));
            return gaps.Min();
        }

        // stops a running form: start comes back and the count shown stands still
        static void Stop(Form form, string start, string stop, Label count)
        {
            Ui.Find<Button>(form, stop).PerformClick();
            // The first pump lets the stop take effect and lets updates already queued reach the
            // labels before the count is sampled.
            Ui.Pump(100);
            string stopped = count.Text;
            // If no interrupt reaches the form during these 300 ms, the count must stay as it was
            // sampled.
            Ui.Pump(300);
            Assert.Equal(stopped, count.Text);
            Assert.True(Ui.Find<Button>(form, start).Enabled);
        }

        [Fact]
        public void SinCosTriggerInterruptsEveryCountChosenEdges()
        {
            Ui.Use(new SinCosTrigger::SinCosTrigger.SinCosTrigger(), form =>
            {
                Label counter = Ui.Find<Label>(form, "LIVCounter");
                // This is set before Interrupts, because Interrupts clicks start and the form
                // reads its settings then.
                Ui.Find<TextBox>(form, "TBTriggerCounterValue").Text = "20";
                // one rising and one falling edge a tick of 100 counts: 20 rising edges are 2000 counts
                Assert.Equal(2000, Spacing(Interrupts(form, "Trigger", 5, 2000)));
                // The run is stopped before the edge choice changes, so the next start picks up
                // the new setting.
                Stop(form, "BStart", "BStop", counter);
                Ui.Find<RadioButton>(form, "RBBothEdges").Checked = true;
                // With both edges counted there are two edges per 100 counts, so 20 edges are 1000
                // counts.
                Assert.Equal(1000, Spacing(Interrupts(form, "Trigger", 5, 2000)));
                Stop(form, "BStart", "BStop", counter);
            });
        }

        [Fact]
        public void SinCosCompareInterruptsAtEachMultipleOrOnceAtTheValue()
        {
            Ui.Use(new SinCosCompare::SinCosCompare.SinCosCompare(), form =>
            {
                Label counter = Ui.Find<Label>(form, "LIVCounter"), current = Ui.Find<Label>(form, "LCVRawValue");
                Ui.Find<ComboBox>(form, "CBResolution").SelectedIndex = 25;
                Ui.Find<TextBox>(form, "TBCompareValue").Text = "1500";
                List<long> seen = Interrupts(form, "Compare", 4, 2000);
                Assert.Equal("635", Ui.Find<Label>(form, "LMaxInputFrequency").Text);
                // In the default mode each interrupt falls on a multiple of the compare value,
                // e.g. 1500, 3000, 4500, 6000.
                Assert.All(seen, value => Assert.Equal(0, value % 1500));
                Assert.Equal(1500, Spacing(seen));
                Stop(form, "BStart", "BStop", counter);

                Ui.Find<RadioButton>(form, "RBCompareAbsoluteMode").Checked = true;
                // In absolute mode the only value seen is the compare value itself.
                Assert.Equal(new long[] { 1500 }, Interrupts(form, "Compare", 1, 1000));
                // This waits until the position is past 3000, where the next multiple would have
                // interrupted, then pumps so that a late interrupt would still reach the counter.
                Assert.True(Ui.WaitFor(() => Ui.Number(current) > 3100, 1000));
                Ui.Pump(50);
                Assert.Equal("1", counter.Text);
                Stop(form, "BStart", "BStop", counter);
            });
        }

        [Fact]
        public void SinCosIndexInterruptsEachRevolutionAndClearsThePosition()
        {
            Ui.Use(new SinCosIndex::SinCosIndex.SinCosIndex(), form =>
            {
                Ui.Find<RadioButton>(form, "RBActionEachTime").Checked = true;
                // latched and cleared at each index: from the second on, one revolution of 10000 counts
                Assert.Equal(10000, Interrupts(form, "Index", 2, 2500).Last());
                // Since the position is cleared at each index, the current raw value stays within
                // one revolution.
                Assert.InRange(Ui.Number(Ui.Find<Label>(form, "LCVRawValue")), 0, 9999);
                Stop(form, "BStart", "BStop", Ui.Find<Label>(form, "LIVCounter"));
            });
        }

        [Fact]
        public void SinCosIndexLatchingOneTimeKeepsThePosition()
        {
            Ui.Use(new SinCosIndex::SinCosIndex.SinCosIndex(), form =>
            {
                Label counter = Ui.Find<Label>(form, "LIVCounter"), current = Ui.Find<Label>(form, "LCVRawValue");
                Ui.Find<RadioButton>(form, "RBLatch").Checked = true;
                // This is the position latched at the first index; it is the baseline for the wait
                // below.
                long latched = Interrupts(form, "Index", 1, 1500).Last();
                // past the next index: the position was not cleared and no second interrupt came
                Assert.True(Ui.WaitFor(() => Ui.Number(current) > latched + 10000, 1500));
                Ui.Pump(50);
                Assert.Equal("1", counter.Text);
                Stop(form, "BStart", "BStop", counter);
            });
        }

        /// <summary>
        /// The board is opened once for the class, apart from the forms' own handles, so a test can
        /// read the board state a form leaves behind.
        /// </summary>
        static readonly PCIe1711 Board = PCIe1711.OpenBoard(0);

        // a start the board refuses: the form says why, leaves the channel free and stays ready to start
        static void Refused(Form form, string control, string text, string message)
        {
            Ui.Use(form, _ =>
            {
                uint value, error;
                // The control is found as a plain Control so the same helper can set the text of a
                // TextBox or a ComboBox.
                Ui.Find<Control>(form, control).Text = text;
                // MessageBoxes closes the box the click raises, so the click does not block;
                // exactly one message is expected.
                Assert.Equal(new[] { message }, Ui.MessageBoxes(() => Ui.Find<Button>(form, "BStart").PerformClick()));
                Assert.Equal(4, Board.SinCosRead(0, 0, out value, out error));
                Assert.True(Ui.Find<Button>(form, "BStart").Enabled);
            });
        }

        [Fact]
        public void SinCosFormsRefuseACountOrCompareStepOfZeroAndAModuleTheBoardLacks()
        {
            // A count or compare step of 0 is passed to the board, and the board's error code
            // appears in the form's message.
            Refused(new SinCosTrigger::SinCosTrigger.SinCosTrigger(), "TBTriggerCounterValue", "0", "SinCosInitAndEnableHardwareTrigger error 3");
            Refused(new SinCosCompare::SinCosCompare.SinCosCompare(), "TBCompareValue", "0", "SinCosInitAndEnableCompare error 3");
            // Module 4 is set as combo box text; the other fields keep their defaults, so only the
            // module can make the start fail.
            Refused(new SinCosIndex::SinCosIndex.SinCosIndex(), "CBModuleIndex", "4", "SinCosInit error 2");
        }

        [Fact]
        public void SinCosFormsRefuseATriggerCountOrStepValueThatIsNoNumber()
        {
            // These values fail parsing in the form, which reports them as invalid input before
            // any SinCos error is reported.
            Refused(new SinCosTrigger::SinCosTrigger.SinCosTrigger(), "TBTriggerCounterValue", "x", "Invalid trigger counter value");
            Refused(new SinCosTrigger::SinCosTrigger.SinCosTrigger(), "TBQuotient", "", "Invalid step value");
            Refused(new SinCosCompare::SinCosCompare.SinCosCompare(), "TBQuotient", "", "Invalid step value");
            Refused(new SinCosIndex::SinCosIndex.SinCosIndex(), "TBQuotient", "", "Invalid step value");
        }

        [Fact]
        public void CounterCompareLogicModuloIntervalInterruptsAtMultiplesInsideTheShiftedInterval()
        {
            Ui.Use(new CounterCompareLogicModuloInterval::CounterCompareLogicInterrupt.CounterCompareLogicModuloInterrupt(), form =>
            {
                Label value = Ui.Find<Label>(form, "cnt1ValueLabel2"), at = Ui.Find<Label>(form, "counterValIntPoint");
                // The module is chosen by its index in the combo box.
                Ui.Find<ComboBox>(form, "modNumCombo").SelectedIndex = 1;
                Ui.Find<NumericUpDown>(form, "compareUpDn").Value = 1000;
                Ui.Find<NumericUpDown>(form, "beginUpDown").Value = 3000;
                Ui.Find<NumericUpDown>(form, "endUpDown").Value = 6000;
                Ui.Find<NumericUpDown>(form, "offsetUpDown").Value = 1000;
                HashSet<long> points = new HashSet<long>();
                Ui.Find<Button>(form, "startButton").PerformClick();
                // counting up from 0: multiples of 1000 from 3000 + 1000 to 6000 + 1000 only
                Assert.True(Ui.WaitFor(() => { points.Add(Ui.Number(at)); return Ui.Number(value) > 8000; }, 2000));
                // Points at or below 0 stand for the label before any interrupt (-1 shown as none,
                // or 0); because && binds tighter than ||, every other point must be a multiple
                // inside 4000..7000.
                Assert.All(points, point => Assert.True(point <= 0 || point % 1000 == 0 && point >= 4000 && point <= 7000));
                Assert.Equal("7000", at.Text);
                // The interrupts fall at 4000, 5000, 6000 and 7000, which makes four.
                Assert.Equal("4", Ui.Find<Label>(form, "interruptCntLabel2").Text);

                Ui.Find<Button>(form, "clearButton").PerformClick();
                // Once the counter is cleared it counts up from 0 again, so the value drops under
                // 2000.
                Assert.True(Ui.WaitFor(() => Ui.Number(value) < 2000, 1000));
                // The stop is clicked directly rather than through Stop, and the test only checks
                // that start is enabled again.
                Ui.Find<Button>(form, "stopButton").PerformClick();
                Assert.True(Ui.Find<Button>(form, "startButton").Enabled);
            });
        }

        [Fact]
        public void CounterCompareLogicModuloIntervalRefusesACompareValueOfZero()
        {
            Ui.Use(new CounterCompareLogicModuloInterval::CounterCompareLogicInterrupt.CounterCompareLogicModuloInterrupt(), form =>
            {
                // the compare value stays at 0 unless set; the form closes on the error
                Ui.Find<ComboBox>(form, "modNumCombo").SelectedIndex = 1;
                List<string> boxes = Ui.MessageBoxes(() => Ui.Find<Button>(form, "startButton").PerformClick());
                // The compare value is sent as 0, and the board's error code appears in the
                // message.
                Assert.Equal("Error 3 in InitModuloCompareLogic!", boxes[0]);
                // Closing on the error disposes the form, so Ui.Use finds it disposed and does not
                // close it again.
                Assert.True(form.IsDisposed);
            });
        }

        [Fact]
        public void CounterLatchInterruptCountsFourStrobeAPulsesToOneOfStrobeB()
        {
            Ui.Use(new CounterLatchInterrupt::CounterLatchInterrupt.CounterLatchInterrupt(), form =>
            {
                Label a = Ui.Find<Label>(form, "interruptACntLabel2"), b = Ui.Find<Label>(form, "interruptBCntLabel2");
                Ui.Find<ComboBox>(form, "modNumCombo").SelectedIndex = 2;
                Ui.Find<Button>(form, "startButton").PerformClick();
                // strobe A pulses with each B pulse and three times between
                Assert.True(Ui.WaitFor(() => Ui.Number(b) >= 1, 1500));
                // This is the strobe A count at the first B pulse, the baseline for one full B
                // period.
                long aAtFirstB = Ui.Number(a);
                Assert.True(Ui.WaitFor(() => Ui.Number(b) >= 2, 1500));
                // Three A pulses between the two B pulses, plus the one that comes with the second
                // B, make 4.
                Assert.Equal(aAtFirstB + 4, Ui.Number(a));
                long latched = Ui.Number(Ui.Find<Label>(form, "valueLabel2"));
                // Each latched value is a positive multiple of 100.
                Assert.True(latched > 0 && latched % 100 == 0);
                Stop(form, "startButton", "stopButton", a);
            });
        }

        [Fact]
        public void CounterLatchInterruptClearsTheRunningCounter()
        {
            Ui.Use(new CounterLatchInterrupt::CounterLatchInterrupt.CounterLatchInterrupt(), form =>
            {
                Label a = Ui.Find<Label>(form, "interruptACntLabel2"), latched = Ui.Find<Label>(form, "valueLabel2");
                Button clear = Ui.Find<Button>(form, "clearButton");
                // Clear is usable only while a run is going.
                Assert.False(clear.Enabled);
                Ui.Find<Button>(form, "startButton").PerformClick();
                // The test waits until the latched value reaches 10000, so a value after the clear
                // can be told apart from one latched before it.
                Assert.True(Ui.WaitFor(() => Ui.Number(latched) >= 10000, 2500));
                clear.PerformClick();
                // the next strobe may have latched before the clear; the one after it not
                long strobes = Ui.Number(a);
                Assert.True(Ui.WaitFor(() => Ui.Number(a) >= strobes + 2, 1500));
                // After the clear the latched value is far below the 10000 it had reached.
                Assert.InRange(Ui.Number(latched), 0, 5100);
                Stop(form, "startButton", "stopButton", a);
                Assert.False(clear.Enabled);
            });
        }

        [Fact]
        public void CounterPatternMatchingRegisterLatchesStrobeAIntoTheChosenRegister()
        {
            Ui.Use(new CounterPatternMatchingRegister::CounterLatchInterrupt.CounterLatchInterruptRegister(), form =>
            {
                Label register1 = Ui.Find<Label>(form, "interruptAReg1CntLabel2"), register4 = Ui.Find<Label>(form, "interruptAReg4CntLabel2"),
                    current = Ui.Find<Label>(form, "counterCurrentValue");
                // Module 3 is picked by its index; with the default register choice, strobe A is
                // counted under register 1.
                Ui.Find<ComboBox>(form, "modNumCombo").SelectedIndex = 3;
                Ui.Find<Button>(form, "startButton").PerformClick();
                Assert.True(Ui.WaitFor(() => Ui.Number(register1) >= 4 && Ui.Number(Ui.Find<Label>(form, "interruptBCntLabel2")) >= 1, 1500));
                // Register 4 has not latched anything yet, so its count is 0 and its value label
                // still shows "---".
                Assert.Equal("0", register4.Text);
                Assert.Equal("---", Ui.Find<Label>(form, "valueLatch4Label").Text);
                Assert.True(Ui.Number(Ui.Find<Label>(form, "valueLatch1Label")) > 0 && Ui.Number(Ui.Find<Label>(form, "valueLatch2Label")) > 0);
                Assert.True(Ui.Number(current) > 5000);
                Ui.Find<Button>(form, "clearButton").PerformClick();
                // The lower bound rejects -1, so the label must show a number again after the
                // clear, not just a smaller one.
                Assert.True(Ui.WaitFor(() => Ui.Number(current) >= 0 && Ui.Number(current) < 5000, 1000));
                Stop(form, "startButton", "stopButton", register1);

                // The register is picked by its index; after this change strobe A is counted under
                // register 4.
                Ui.Find<ComboBox>(form, "latchARegisterCombo").SelectedIndex = 1;
                Ui.Find<ComboBox>(form, "modRangeCombo").SelectedIndex = 1;
                Ui.Find<Button>(form, "startButton").PerformClick();
                Assert.True(Ui.WaitFor(() => Ui.Number(register4) >= 2 && Ui.Number(Ui.Find<Label>(form, "counter1CurrentValue")) > 0, 1000));
                // The new start reset the register 1 count, and nothing was latched into it
                // afterwards.
                Assert.Equal("0", register1.Text);
                Assert.True(Ui.Number(Ui.Find<Label>(form, "valueLatch4Label")) > 0);
                Stop(form, "startButton", "stopButton", register4);
            });
        }

        // runs the console program's calls with the console redirected; they read what it printed
        static void WithConsole(Action<Func<string>> calls)
        {
            StringWriter text = new StringWriter();
            // The StringWriter is wrapped as a synchronized writer so that the program can print
            // from another thread while the test reads it.
            TextWriter writer = TextWriter.Synchronized(text), saved = Console.Out;
            Console.SetOut(writer);
            try
            {
                // The text is read under a lock on the writer, and each \r\n is turned into \n so
                // that the expected text can use \n alone.
                calls(() => { lock (writer) return text.ToString().Replace("\r\n", "\n"); });
            }
            finally
            {
                // The console is restored even when an assertion fails inside the calls.
                Console.SetOut(saved);
                // The program's interrupt routine is reset when it has opened a board; the
                // null-conditional call skips this when no board was opened.
                Acquisition.board?.ResetBoardIntRoutine();
            }
        }

        [Fact]
        public void DigitalAcquisitionPrintsEach128SamplesUntilStopped()
        {
            Acquisition acquisition = new Acquisition();
            WithConsole(printed =>
            {
                // The arguments are module 3, start 1, a 500 µs period and 128 samples per
                // interrupt, matching the header checked below.
                Assert.Equal(0, acquisition.InitAndStartDigitalAcquisition(3, 1, 500, 128));
                Assert.Contains("    ModuleIndex = 000000003\n    Start       = 000000001\n    TimePeriod  = 000000500 us\n"
                    + "    NbrData     = 000000128\ni_PCIe1711_SetBoardIntRoutine OK\n\ni_PCIe1711_InitAndStartDigitalAcquisition OK\n", printed());
                // a sample each 500 µs, numbered: the second interrupt holds samples 128 to 255
                Assert.True(Ui.WaitFor(() => printed().Contains("Interrupt #3:"), 2000));
                // Range(128, 128) gives 128..255, printed in hex without padding, from 0x80 to
                // 0xFF; ArgsSize 0x80 is the 128 samples.
                Assert.Contains("\nInterrupt #2:\n  InterruptSource: 0x8\n  InterruptMask  : 0x0\n  ArgsSize       : 0x80\n"
                    + string.Concat(Enumerable.Range(128, 128).Select(i => "0x" + i.ToString("X") + "\n")) + "\nInterrupt #3:", printed());

                Assert.Equal(0, acquisition.StopDigitalAcquisition(3));
                Ui.Pump(50);
                string stopped = printed();
                Ui.Pump(300);
                // As in Stop, nothing is printed after the stop settles.
                Assert.Equal(stopped, printed());
            });
        }

        [Fact]
        public void DigitalAcquisitionReportsAModuleTheBoardLacks()
        {
            Acquisition acquisition = new Acquisition();
            WithConsole(printed =>
            {
                // For a module the board lacks, init and stop give different return codes, and
                // each one prints the board's error 2.
                Assert.Equal(-2, acquisition.InitAndStartDigitalAcquisition(4, 1, 500, 128));
                Assert.Equal(-1, acquisition.StopDigitalAcquisition(4));
                Assert.Contains("i_PCIe1711_InitAndStartDigitalAcquisition Error : 2 for module 4\n", printed());
                Assert.Contains("i_PCIe1711_StopDigitalAcquisition Error : 2 for module 4\n", printed());
            });
        }

        // the digital outputs line of the simulated board while the action runs
        static void Outputs(string line, Action action)
        {
            // Only a substring is matched, so other lines the board writes during the action do
            // not matter.
            Assert.Contains("PCIe1711 module " + line, Ui.StandardError(action));
        }

        [Fact]
        public void Digital_OutputsSwitchesTheOutputsOfTheSelectedModule()
        {
            // The form is created outside Ui.Use so that its opening can run inside the standard
            // error capture.
            var form = new Digital_Outputs::Digital_Outputs.Digital_Outputs();
            // opening turns every module's outputs off, here those module 1 had on
            string opening = Ui.StandardError(() =>
            {
                // Module 1's outputs are switched on through a separate board handle before the
                // form opens, so the opening has something to turn off.
                PCIe1711.OpenBoard(0).SetDigitalOutputsOn(1, 7);
                Ui.Open(form);
            });
            Ui.Use(form, _ =>   // already open: showing it again changes nothing
            {
                Assert.Contains("PCIe1711 module 1: digital outputs H=0 A=0 B=0", opening);
                CheckBox h = Ui.Find<CheckBox>(form, "output0CheckBox"), a = Ui.Find<CheckBox>(form, "output1CheckBox"),
                    b = Ui.Find<CheckBox>(form, "output2CheckBox"), memory = Ui.Find<CheckBox>(form, "outputMemoryCheckBox");
                // A fresh module has both ports set as outputs, the boxes enabled and no output
                // on.
                Func<bool> freshModule = () => Ui.Find<RadioButton>(form, "outputA").Checked && Ui.Find<RadioButton>(form, "outputB").Checked
                    && a.Enabled && b.Enabled && !h.Checked && !a.Checked && !b.Checked;
                Assert.True(freshModule() && !memory.Checked);

                // output memory off: one output at a time
                Outputs("0: digital outputs H=1 A=0 B=0", () => h.Checked = true);
                Outputs("0: digital outputs H=0 A=1 B=0", () => a.Checked = true);
                // With output memory off, switching A on clears H.
                Assert.False(h.Checked);
                // Unchecking the only output on writes nothing for module 0, and the box stays
                // checked.
                Assert.DoesNotContain("module 0", Ui.StandardError(() => a.Checked = false));
                Assert.True(a.Checked);

                // output memory on: outputs add up; port A as input switches A off and takes its box away
                memory.Checked = true;
                Outputs("0: digital outputs H=0 A=1 B=1", () => b.Checked = true);
                // Setting port A as input clears A in the written state while B stays on.
                Outputs("0: digital outputs H=0 A=0 B=1", () => Ui.Find<RadioButton>(form, "inputA").Checked = true);
                Assert.False(a.Enabled);

                // another module starts from the same state; closing with output memory off turns all off
                Ui.Find<RadioButton>(form, "module1Selection").Checked = true;
                // The memory box is not reset by the module switch, unlike the output boxes.
                Assert.True(freshModule() && memory.Checked);
                Outputs("1: digital outputs H=1 A=0 B=0", () => h.Checked = true);
                memory.Checked = false;
                string closing = Ui.StandardError(() => form.Close());
                // Both modules used during the test are written off on closing.
                Assert.Contains("PCIe1711 module 0: digital outputs H=0 A=0 B=0", closing);
                Assert.Contains("PCIe1711 module 1: digital outputs H=0 A=0 B=0", closing);
            });
        }
    }
}
