/*
 * Drives several PCI1712 example programs through their forms. The extern aliases keep apart
 * program assemblies that declare the same namespaces, since SinCosCompare and SinCosIndex each
 * come from two programs, and the using aliases give each form a short name. Ui.Use runs a test
 * body on an open form. The helpers pick module, channel and resolution, click buttons, read
 * numbers from labels and check scaled values. A static board handle lets tests see whether a form
 * released its SinCos channel, and release one while a form is polling it.
 */
extern alias CounterCompareLogicModuloInterrupt;
extern alias CounterIndex;
extern alias SinCosComparePeriodically;
extern alias SinCosIndexWithoutInterrupt;
extern alias SinCosRead;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PCI1712_NET;
using Xunit;
using CompareForm = SinCosComparePeriodically::SinCosCompare.SinCosCompareWithoutInterrupt;
using CounterCompareForm = CounterCompareLogicModuloInterrupt::CounterCompareLogicInterrupt.CounterCompareLogicModuloInterrupt;
using CounterIndexForm = CounterIndex::CounterIndex.CounterIndex;
using IndexForm = SinCosIndexWithoutInterrupt::SinCosIndex.SinCosIndexWithoutInterrupt;
using ReadForm = SinCosRead::SinCosRead.SinCosRead;

namespace Tests
{
    // Each program uses its own modules: the simulated board is shared by all tests
    public class PCI1712ProgramTests
    {
        /// <summary>
        /// Static, so one handle serves all tests and the static helpers; Released and
        /// StepValueAndReleasedChannel both go through it.
        /// </summary>
        static readonly PCI1712 Board = PCI1712.OpenBoard(0);

        /// <summary>
        /// Module 1, channel 1, resolution index 19 and compare 3000 in the form's starting mode
        /// raise an event at each multiple. After n events the latched raw value is 3000 × n, e.g.
        /// 6000 after two, and the current raw value is at least 6000. After stop the channel is
        /// free, and in absolute mode with 1000 exactly one event comes, at raw 1000.
        /// </summary>
        [Fact]
        public void SinCosComparePeriodicallyCountsModuloEventsThenOneAbsoluteEventAfterStopAndStart()
        {
            Ui.Use(new CompareForm(), form =>
            {
                Select(form, 1, 1, 19);
                Ui.Find<TextBox>(form, "TBCompareValue").Text = "3000";
                Click(form, "BStart");
                // The maximum input frequency label must equal the fourth space-separated word of
                // the chosen resolution's text.
                Assert.Equal(Ui.Find<ComboBox>(form, "CBResolution").Text.Split(' ')[3], Ui.Find<Label>(form, "LMaxInputFrequency").Text);
                Assert.True(Ui.WaitFor(() => N(form, "LIVCounter") >= 2));
                Assert.Equal(3000 * N(form, "LIVCounter"), Scaled(form, "LIVRawValue", "LIVValue"));
                Assert.True(Scaled(form, "LCVRawValue", "LCVValue") >= 6000);

                Click(form, "BStop");
                Assert.True(Released(1, 1));
                Ui.Find<RadioButton>(form, "RBCompareAbsoluteMode").Checked = true;
                Ui.Find<TextBox>(form, "TBCompareValue").Text = "1000";
                Click(form, "BStart");
                Assert.True(Ui.WaitFor(() => N(form, "LIVCounter") == 1));
                Assert.Equal(1000, N(form, "LIVRawValue"));
                // WaitFor returning false after 400 ms shows that no second absolute event came.
                Assert.False(Ui.WaitFor(() => N(form, "LIVCounter") > 1, 400));
            });
        }

        /// <summary>
        /// The driver refuses compare value 0 with code 3, and the form's own parsing refuses "x";
        /// both leave Start enabled and the channel released. With 5000 the run ends when the
        /// channel is released, and the form's stop then also reports the compare release and the
        /// channel release failing with 4.
        /// </summary>
        [Fact]
        public void SinCosComparePeriodicallyReportsARefusedCompareAndAChannelReleasedWhileRunning()
        {
            Ui.Use(new CompareForm(), form =>
            {
                Button start = Ui.Find<Button>(form, "BStart");
                Select(form, 0, 1, 7);
                Ui.Find<TextBox>(form, "TBCompareValue").Text = "0";
                Assert.Equal(new[] { "SinCosInitAndEnableCompare error 3" }, Ui.MessageBoxes(() => start.PerformClick()));
                Assert.True(start.Enabled && Released(0, 1));
                Ui.Find<TextBox>(form, "TBCompareValue").Text = "x";
                Assert.Equal(new[] { "Invalid compare value" }, Ui.MessageBoxes(() => start.PerformClick()));
                Assert.True(start.Enabled && Released(0, 1));

                Ui.Find<TextBox>(form, "TBCompareValue").Text = "5000";
                StepValueAndReleasedChannel(form, 0, 1, "SinCosDisableAndReleaseCompare error 4", "SinCosRelease error 4");
                Assert.False(Ui.Find<Button>(form, "BStop").Enabled);
            });
        }

        [Fact]
        public void SinCosIndexAndReadRefuseAStepValueThatIsNoNumberAndStopOnceOnAReleasedChannel()
        {
            // Both forms run the shared scenario on module 3 channel 0, one after the other, and
            // the index form adds its own index release error to the stop messages.
            Ui.Use(new IndexForm(), form => StepValueAndReleasedChannel(form, 3, 0, "SinCosDisableAndReleaseIndex error 4", "SinCosRelease error 4"));
            Ui.Use(new ReadForm(), form => StepValueAndReleasedChannel(form, 3, 0, "SinCosRelease error 4"));
        }

        // a step value that is no number is refused before the channel is taken; when another program
        // releases the channel, the next poll fails and the form stops: one message, then those of the stop
        static void StepValueAndReleasedChannel(Form form, byte module, byte channel, params string[] stopping)
        {
            Button start = Ui.Find<Button>(form, "BStart");
            // Resolution index 0, with the step value box emptied so parsing fails before any
            // channel is taken.
            Select(form, module, channel, 0);
            Ui.Find<TextBox>(form, "TBQuotient").Text = "";
            Assert.Equal(new[] { "Invalid step value" }, Ui.MessageBoxes(() => start.PerformClick()));
            Assert.True(start.Enabled && Released(module, channel));

            Ui.Find<TextBox>(form, "TBQuotient").Text = "2";
            start.PerformClick();
            Assert.True(Ui.WaitFor(() => N(form, "LCVRawValue") > 0));
            // Releasing through the test's own handle makes the form's next SinCosRead fail with
            // 4. WaitFor gives the form up to 2 s to stop and re-enable Start, and every message
            // box shown meanwhile is captured.
            List<string> boxes = Ui.MessageBoxes(() =>
            {
                Board.SinCosRelease(module, channel);
                Ui.WaitFor(() => start.Enabled, 2000);
            });
            // The read error comes first, then the given stop messages in order, e.g. the compare
            // form's disable-and-release error followed by its release error.
            Assert.Equal(new[] { "SinCosRead error 4" }.Concat(stopping), boxes);
        }

        [Fact]
        public void SinCosIndexLatchesOnceARevolutionClearingEachTimeOrLatchesOnlyOnce()
        {
            // Two index forms run at once on module 2: one on channel 0 with resolution 25 acts at
            // every index and clears, the other on channel 1 latches only on the first index. The
            // nested Ui.Use calls keep both forms open together.
            Ui.Use(new IndexForm(), each => Ui.Use(new IndexForm(), once =>
            {
                Select(each, 2, 0, 25);
                Select(once, 2, 1, 0);
                Ui.Find<RadioButton>(once, "RBActionOneTime").Checked = true;
                Ui.Find<RadioButton>(once, "RBLatch").Checked = true;
                Click(each, "BStart");
                Click(once, "BStart");
                Assert.True(Ui.WaitFor(() => N(each, "LIVCounter") >= 2, 2500));
                // cleared at the index before: one revolution since
                Assert.Equal(10000, Scaled(each, "LIVRawValue", "LIVValue"));
                // The range 0 to 2000 allows for the counts since the last index cleared the
                // value.
                Assert.InRange(N(each, "LCVRawValue"), 0, 2000);
                Ui.Pump(200);
                // After another 200 ms the one-time form still has a single event, and its value,
                // never cleared, has passed a full revolution of 10000.
                Assert.Equal(1, N(once, "LIVCounter"));
                Assert.True(N(once, "LCVRawValue") > 10000);
            }));
        }

        [Fact]
        public void SinCosReadShowsItsWholeLayoutThenReadsClearsStopsAndStartsAgain()
        {
            Ui.Use(new ReadForm(), form =>
            {
                // Every control, nested ones included, must be visible, labelled, sized and inside
                // its parent's client area; c.Name is the failure message, so a failing control is
                // named.
                foreach (Control c in All(form))
                    Assert.True(c.Visible && c.Text != "" && !c.Size.IsEmpty && c.Parent.ClientRectangle.Contains(c.Bounds), c.Name);
                Assert.Equal(26, Ui.Find<ComboBox>(form, "CBResolution").Items.Count);

                // Module 3 channel 1, resolution index 13 in fast mode: after at least 3000 counts
                // Scaled checks the displayed value. Clear brings the raw value below 1500, Stop
                // frees the channel, and a restart in full-range mode counts again.
                Select(form, 3, 1, 13);
                Ui.Find<RadioButton>(form, "RBFastMode").Checked = true;
                Click(form, "BStart");
                Assert.True(Ui.WaitFor(() => N(form, "LCVRawValue") >= 3000));
                // Only Scaled's own assertion matters here; its returned raw value is dropped.
                Scaled(form, "LCVRawValue", "LCVValue");
                Click(form, "BClear");
                Assert.True(Ui.WaitFor(() => N(form, "LCVRawValue") >= 0 && N(form, "LCVRawValue") < 1500));
                Click(form, "BStop");
                Assert.True(Released(3, 1));

                Ui.Find<RadioButton>(form, "RBFullRangeMode").Checked = true;
                Click(form, "BStart");
                Assert.True(Ui.WaitFor(() => N(form, "LCVRawValue") > 0));
            });
        }

        /// <summary>
        /// Module index 1, range index 1, counter 2 mode index 2 and compare 2000 put each
        /// interrupt at the next multiple. The value at the interrupt is therefore 2000 times the
        /// count, e.g. 6000 after three, and both counters are at least 6000. After Clear both fall
        /// below 2000, and the next interrupt point is the first multiple, 2000.
        /// </summary>
        [Fact]
        public void CounterCompareLogicModuloInterruptsAtEachMultipleOnBothCountersClearsAndStops()
        {
            Ui.Use(new CounterCompareForm(), form =>
            {
                Ui.Find<ComboBox>(form, "modNumCombo").SelectedIndex = 1;
                Ui.Find<ComboBox>(form, "modRangeCombo").SelectedIndex = 1;
                Ui.Find<ComboBox>(form, "cnt2ModeCombo").SelectedIndex = 2;
                Ui.Find<NumericUpDown>(form, "compareUpDn").Value = 2000;
                Click(form, "startButton");
                Assert.True(Ui.WaitFor(() => N(form, "interruptCntLabel2") >= 3 && N(form, "counterValIntPoint") == 2000 * N(form, "interruptCntLabel2")));
                Assert.True(N(form, "cnt1ValueLabel2") >= 6000 && N(form, "cnt2ValueLabel2") >= 6000);

                Click(form, "clearButton");
                Assert.True(Ui.WaitFor(() => N(form, "cnt1ValueLabel2") < 2000 && N(form, "cnt2ValueLabel2") < 2000));
                Assert.True(Ui.WaitFor(() => N(form, "counterValIntPoint") == 2000));

                Click(form, "stopButton");
                Assert.True(Ui.Find<Button>(form, "startButton").Enabled);
            });
        }

        [Fact]
        public void CounterIndexInterruptsOnceARevolutionOnlyWithTheIndexEnabled()
        {
            // With index and interrupts on, module index 2 raises one interrupt per revolution, so
            // the counter moves 9000 to 11000 between the first two, around a revolution of 10000.
            // Restarted with the index off, the counter passes 11000, more than a revolution, and
            // no interrupt comes.
            Ui.Use(new CounterIndexForm(), form =>
            {
                CheckBox index = Ui.Find<CheckBox>(form, "En_index");
                Ui.Find<ComboBox>(form, "modNumCombo").SelectedIndex = 2;
                index.Checked = true;
                Ui.Find<CheckBox>(form, "Enable_interruptions").Checked = true;
                Ui.Find<ComboBox>(form, "ref_action").SelectedIndex = 1;
                Click(form, "startButton");
                Assert.True(Ui.WaitFor(() => N(form, "interruptCntLabel2") == 1, 1500));
                long first = N(form, "cnt1ValueLabel2");
                Assert.True(Ui.WaitFor(() => N(form, "interruptCntLabel2") == 2, 1500));
                Assert.InRange(N(form, "cnt1ValueLabel2") - first, 9000, 11000);
                Click(form, "clearButton");
                Assert.True(Ui.WaitFor(() => N(form, "cnt1ValueLabel2") < 1000));
                Click(form, "stopButton");

                index.Checked = false;
                Click(form, "startButton");
                Assert.True(Ui.WaitFor(() => N(form, "cnt1ValueLabel2") > 11000, 2500));
                Assert.Equal(0, N(form, "interruptCntLabel2"));
            });
        }

        static void Click(Form form, string button)
        {
            Ui.Find<Button>(form, button).PerformClick();
        }

        // module, channel and resolution of a SinCos form
        static void Select(Form form, int module, int channel, int resolution)
        {
            Ui.Find<ComboBox>(form, "CBModuleIndex").SelectedIndex = module;
            Ui.Find<ComboBox>(form, "CBChannelIndex").SelectedIndex = channel;
            Ui.Find<ComboBox>(form, "CBResolution").SelectedIndex = resolution;
        }

        /// <summary>
        /// A label's number as Ui.Number reads it.
        /// </summary>
        static long N(Form form, string label)
        {
            return Ui.Number(Ui.Find<Label>(form, label));
        }

        // a raw value, checking that the value beside it is raw × step value (parsed as the program does)
        static long Scaled(Form form, string raw, string value)
        {
            // The uint times the double gives a double whose ToString must equal the value label,
            // e.g. raw 3000 with step "2" gives "6000".
            uint r = uint.Parse(Ui.Find<Label>(form, raw).Text);
            Assert.Equal((r * Convert.ToDouble(Ui.Find<TextBox>(form, "TBQuotient").Text)).ToString(), Ui.Find<Label>(form, value).Text);
            return r;
        }

        /// <summary>
        /// A SinCosRead return of 4 is taken as the channel no longer being held; the forms report
        /// the same code as "SinCosRead error 4" once a channel is released.
        /// </summary>
        static bool Released(byte module, byte channel)
        {
            uint value, error;
            return Board.SinCosRead(module, channel, out value, out error) == 4;
        }

        /// <summary>
        /// Each child comes before its own descendants, recursively, so the sequence covers the
        /// whole control tree.
        /// </summary>
        static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }
    }
}
