/*
 * Drives PCI1710 example forms as a user would: Ui.Open shows a form and Ui.Find fetches a control
 * by name. Setting SelectedIndex, Value or Checked, or calling PerformClick, fires the form's own
 * handlers. Ui.MessageBoxes collects the text of message boxes shown during an action, and
 * Ui.StandardError collects the log lines written to standard error. Each test checks the form's
 * dialogs and the board calls it made, and one test also opens board 0 directly to check what the
 * form left behind.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CounterCompareLogicInterrupt;
using PCI1710_NET;
using ReadTimer;
using Xunit;

namespace Tests
{
    public class PCI1710ProgramTests
    {
        /// <summary>
        /// Module index 2, clock index 1 and filter index 5 are logged as module 2, 40 MHz and
        /// filter 5; the EFG button then uses the same module with filter index 7.
        /// </summary>
        [Fact]
        public void FilterFormSetsFilterABCDAndEFGOfTheChosenModule()
        {
            using (Filter form = Ui.Open(new Filter()))
            {
                List<string> boxes = null;
                Ui.Find<ComboBox>(form, "modNumCombo").SelectedIndex = 2;
                Ui.Find<ComboBox>(form, "clockCombo").SelectedIndex = 1;
                Ui.Find<ComboBox>(form, "filterSelectionCombo").SelectedIndex = 5;
                // The click is nested inside both captures, so one click yields both its message
                // boxes and its log lines.
                string lines = Ui.StandardError(() => boxes = Ui.MessageBoxes(() => Ui.Find<Button>(form, "filterButton").PerformClick()));
                Assert.Equal(new[] { "Filter set successfully!" }, boxes);
                Assert.Contains("PCI1710 module 2: input filter A-D 5, clock 40 MHz", lines);

                Ui.Find<ComboBox>(form, "filterSelectionCombo").SelectedIndex = 7;
                lines = Ui.StandardError(() => boxes = Ui.MessageBoxes(() => Ui.Find<Button>(form, "filterEFGButton").PerformClick()));
                Assert.Equal(new[] { "FilterEFG set successfully!" }, boxes);
                Assert.Contains("PCI1710 module 2: input filter E-G 7", lines);
            }
        }

        /// <summary>
        /// Clicking before any combo is chosen gives the fill-fields message; with clock index 0,
        /// which the test name calls 33 MHz, the EFG filter is refused.
        /// </summary>
        [Fact]
        public void FilterFormRefusesEmptyFieldsAndFilterEFGAt33MHz()
        {
            using (Filter form = Ui.Open(new Filter()))
            {
                Assert.Equal(new[] { "Please fill all configuration fields" },
                    Ui.MessageBoxes(() => Ui.Find<Button>(form, "filterButton").PerformClick()));
                Ui.Find<ComboBox>(form, "modNumCombo").SelectedIndex = 0;
                Ui.Find<ComboBox>(form, "clockCombo").SelectedIndex = 0;
                Ui.Find<ComboBox>(form, "filterSelectionCombo").SelectedIndex = 3;
                Assert.Equal(new[] { "Only 40MHz clock is available for filterEFG" },
                    Ui.MessageBoxes(() => Ui.Find<Button>(form, "filterEFGButton").PerformClick()));
            }
        }

        /// <summary>
        /// Starts the encoder at 2000 with cycle and interrupt options chosen by index. The value
        /// label leaves its initial --- and falls below 2000, and the status turns 1 after at least
        /// two interrupts.
        /// </summary>
        [Fact]
        public void PulseEncoderCountsDownInterruptsRestartsAndStops()
        {
            using (PulseEncoder form = Ui.Open(new PulseEncoder()))
            {
                Label value = Ui.Find<Label>(form, "valueLabel"), status = Ui.Find<Label>(form, "statusLabel"),
                    interrupts = Ui.Find<Label>(form, "interruptCntLabel");
                Ui.Find<NumericUpDown>(form, "startValUD").Value = 2000;
                Ui.Find<ComboBox>(form, "cycSelCombo").SelectedIndex = 1;
                Ui.Find<ComboBox>(form, "interruptCombo").SelectedIndex = 1;
                Ui.Find<Button>(form, "IniAndEnaButton").PerformClick();

                Assert.True(Ui.WaitFor(() => value.Text != "---" && uint.Parse(value.Text) < 2000));
                Assert.True(Ui.WaitFor(() => status.Text == "1" && int.Parse(interrupts.Text) >= 2));
                Assert.InRange(uint.Parse(value.Text), 0u, 2000u);

                // Writing 900000 while running must show a value above 800000, leaving a margin
                // for the counting that follows the write.
                Ui.Find<NumericUpDown>(form, "writeValUD").Value = 900000;
                Ui.Find<Button>(form, "writePulseEncoderButton").PerformClick();
                Assert.True(Ui.WaitFor(() => uint.Parse(value.Text) > 800000));

                // After disabling, the test reads encoder 0 of module 0 through its own board
                // handle, 100 ms apart. Equal readings show the counter stopped, and the start
                // button must be enabled again.
                Ui.Find<Button>(form, "disablePulseEncoderButton").PerformClick();
                PCI1710 board = PCI1710.OpenBoard(0);
                uint before, after;
                board.ReadPulseEncoderValue(0, 0, out before);
                Ui.Pump(100);
                board.ReadPulseEncoderValue(0, 0, out after);
                Assert.Equal(before, after);
                Assert.True(Ui.Find<Button>(form, "IniAndEnaButton").Enabled);
                form.Close();
            }
        }

        /// <summary>
        /// Module 0, manual setting Used and reset are the form's initial state, and checking set
        /// or reset writes output H of the selected module. Choosing manual index 0 turns manual
        /// setting off and disables the set button. Selecting module 2 turns manual setting on for
        /// that module, and closing the form resets its output H.
        /// </summary>
        [Fact]
        public void SetPWMDigitalOutputsSwitchesOutputHOfTheSelectedModuleByHand()
        {
            using (var form = new SetPWMDigitalOutputs.SetPWMDigitalOutputs())
            {
                Ui.Open(form);
                RadioButton set = Ui.Find<RadioButton>(form, "setButton"), reset = Ui.Find<RadioButton>(form, "resetButton");
                ComboBox manual = Ui.Find<ComboBox>(form, "manualSetting");
                Assert.True(Ui.Find<RadioButton>(form, "module0Selection").Checked);
                Assert.Equal("Used", manual.Text);
                Assert.True(reset.Checked);

                Assert.Contains("PCI1710 module 0: PWM digital output H set", Ui.StandardError(() => set.Checked = true));
                Assert.Contains("PCI1710 module 0: PWM digital output H reset", Ui.StandardError(() => reset.Checked = true));
                Assert.Contains("PCI1710 module 0: PWM digital output H manual setting off", Ui.StandardError(() => manual.SelectedIndex = 0));
                Assert.False(set.Enabled);

                string lines = Ui.StandardError(() => Ui.Find<RadioButton>(form, "module2Selection").Checked = true);
                Assert.Contains("PCI1710 module 2: PWM digital output H manual setting on", lines);
                Assert.Contains("PCI1710 module 2: PWM digital output H set", Ui.StandardError(() => set.Checked = true));
                Assert.Contains("PCI1710 module 2: PWM digital output H reset", Ui.StandardError(() => form.Close()));
            }
        }
    }
}
