/*
 * Runs a compare on one SinCos channel of a PCI1712 board and watches it by polling instead of by
 * interrupt. BStart_Click reads module, channel, resolution, step value and compare settings,
 * initializes the channel, arms the compare and then starts timer1. Each tick reads the current
 * value and status, then checks the event flags and, when the compare bit is set, reads the
 * latched event value. Both paths count status error bits in fields that BStart_Click resets.
 * BStop_Click, which every tick read failure also calls, stops the timer, releases the compare and
 * then the channel, and restores the configuration controls.
 */
using System;
using System.Windows.Forms;
using PCI1712_NET;

namespace SinCosCompare
{
    public partial class SinCosCompareWithoutInterrupt : Form
    {

        /// <summary>
        /// Opened in SinCosCompare_Load and shared by all handlers. It stays null if opening
        /// failed, which FormClosing checks before touching the board.
        /// </summary>
        private PCI1712 board = null;
        /// <summary>
        /// Set in BStart_Click and reused by every later board call, including Stop and
        /// FormClosing, so all of them address the channel that was started.
        /// </summary>
        private byte ModuleIndex;
        private byte ChannelIndex;
        /// <summary>
        /// Unsigned counters set to zero in BStart_Click. Each is incremented at most once per
        /// timer tick.
        /// </summary>
        uint EventCounter;
        uint EventValueFrequencyErrorCounter;
        uint EventValueAmplitudeErrorCounter;
        uint EventValueCRCErrorCounter;
        uint CurrentValueFrequencyErrorCounter;
        uint CurrentValueAmplitudeErrorCounter;
        uint CurrentValueCRCErrorCounter;

        public SinCosCompareWithoutInterrupt()
        {
            InitializeComponent();
        }

        private void SinCosCompare_Load(object sender, EventArgs e)
        {
            // Preselecting the first entries gives BStart_Click valid combo texts to convert and a
            // valid index into resolution_array.
            CBModuleIndex.SelectedIndex = 0;
            CBChannelIndex.SelectedIndex = 0;
            CBResolution.SelectedIndex = 0;
            GBConfiguration.Enabled = true;
            GBCurrentValues.Enabled = false;
            GBEvent.Enabled = false;
            BStart.Enabled = true;
            BStop.Enabled = false;

            // Open the board driver
            try // to open the board driver
            {
                // A null result is turned into an exception, so a null return and a thrown error
                // reach the same message and close path.
                board = PCI1712.OpenBoard(0);
                if (null == board)
                {
                    throw (new System.Exception());
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show("Unable to open the board!\n" +
                                "Please make sure that the board is plugged in and the driver is correctly installed.",
                                "OpenBoard error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Closing from Load raises FormClosing, which skips the board calls because board
                // is still null.
                this.Close();
            }

        }
        /// <summary>
        /// The timer is stopped first so no tick reads a channel that is being released. The
        /// compare is released before the channel. An error code is only shown and does not stop
        /// later steps, so the form always returns to the configuration state.
        /// </summary>
        private void BStop_Click(object sender, EventArgs e)
        {
            int errorCode = 0;

            // Timer disable
            timer1.Enabled = false;

            // Disable and release compare
            errorCode = board.SinCosDisableAndReleaseCompare(ModuleIndex, ChannelIndex);
            if (errorCode != 0)
                MessageBox.Show("SinCosDisableAndReleaseCompare error " + errorCode, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            // Release
            errorCode = board.SinCosRelease(ModuleIndex, ChannelIndex);
            if (errorCode != 0)
                MessageBox.Show("SinCosRelease error " + errorCode, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            // Enable Configuration group
            GBConfiguration.Enabled = true;
            GBCurrentValues.Enabled = false;
            GBEvent.Enabled = false;
            BStart.Enabled = true;
            BStop.Enabled = false;
        }

        private void BStart_Click(object sender, EventArgs e)
        {
            ModuleIndex = Convert.ToByte(CBModuleIndex.Text);
            ChannelIndex = Convert.ToByte(CBChannelIndex.Text);
            byte SignalType = 1;
            int errorCode = 0;

            // Reset counters 
            EventCounter = 0;
            EventValueFrequencyErrorCounter = 0;
            EventValueAmplitudeErrorCounter = 0;
            EventValueCRCErrorCounter = 0;
            CurrentValueFrequencyErrorCounter = 0;
            CurrentValueAmplitudeErrorCounter = 0;
            CurrentValueCRCErrorCounter = 0;
            LIVFrequencyError.Text = "";
            LIVAmplitudeError.Text = "";
            LIVCRCError.Text = "";
            LIVRawValue.Text = "";
            LIVValue.Text = "";
            LIVCounter.Text = "";
            LCVRawValue.Text = "";
            LCVValue.Text = "";
            LCVFrequencyError.Text = "";
            LCVAmplitudeError.Text = "";
            LCVCRCError.Text = "";

            double Quotient;
            // The step value is checked before SinCosInit, so this early return has no channel to
            // release. In timer1_Tick it scales raw values: raw 250 with step 0.5 shows 125.
            if (!Double.TryParse(TBQuotient.Text, out Quotient))
            {
                MessageBox.Show("Invalid step value", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Entries follow the order of the CBResolution items, so SelectedIndex maps straight
            // to a resolution. For example, index 2 gives 32. Reordering either list without the
            // other selects a different resolution.
            uint[] resolution_array = { 16, 25, 32, 40, 50, 64, 80, 100, 125, 128, 160, 200, 250, 256, 320, 400, 500, 512, 800, 1000, 1024, 1600, 2000, 2048, 4096, 8192 };
            uint maxInputFrequency = 0;

            // Init
            errorCode = board.SinCosInit(ModuleIndex, ChannelIndex, SignalType, resolution_array[CBResolution.SelectedIndex], out maxInputFrequency);
            if (errorCode != 0)
            {
                MessageBox.Show("SinCosInit error " + errorCode, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            LMaxInputFrequency.Text = maxInputFrequency.ToString();

            uint CompareMode = 0;
            uint CompareValue;
            // From here on the channel is initialized, so each failure calls SinCosRelease before
            // returning. Stop is still disabled and cannot release it.
            if (!UInt32.TryParse(TBCompareValue.Text, out CompareValue))
            {
                MessageBox.Show("Invalid compare value", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                board.SinCosRelease(ModuleIndex, ChannelIndex);
                return;
            }
            // Absolute mode sends 0 and modulo mode sends 1. Modulo is the radio button checked by
            // default.
            if (RBCompareModuloMode.Checked)
                CompareMode = 1;

            // Init and enable compare
            errorCode = board.SinCosInitAndEnableCompare(ModuleIndex, ChannelIndex, CompareMode, CompareValue, 0);
            if (errorCode != 0)
            {
                MessageBox.Show("SinCosInitAndEnableCompare error " + errorCode, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                board.SinCosRelease(ModuleIndex, ChannelIndex);
                return;
            }

            // Disable Configuration group and Enable Current values group
            GBConfiguration.Enabled = false;
            GBCurrentValues.Enabled = true;
            GBEvent.Enabled = true;
            BStart.Enabled = false;
            BStop.Enabled = true;

            // Timer enable
            timer1.Enabled = true;
        }

        /// <summary>
        /// Return codes are ignored here because the form is closing anyway. The interrupt routine
        /// is reset before the compare and channel are released.
        /// </summary>
        private void SinCosCompare_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Enabled = false;

            if (board != null)
            {
                board.ResetBoardIntRoutine();
                board.SinCosDisableAndReleaseCompare(ModuleIndex, ChannelIndex);
                board.SinCosRelease(ModuleIndex, ChannelIndex);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            uint value = 0;
            uint status = 0;
            uint eventFlags = 0;
            int errorCode = 0;

            // Read value and current status
            errorCode = board.SinCosRead(ModuleIndex, ChannelIndex, out value, out status);
            if (errorCode != 0)
            {
                // The timer is disabled before the modal MessageBox because Windows Forms timers
                // keep ticking while it is shown.
                timer1.Enabled = false;
                MessageBox.Show("SinCosRead error " + errorCode, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                BStop_Click(sender, e);
                return;
            }
            else // Process values
            {
                LCVRawValue.Text = value.ToString();
                // TBQuotient sits in the configuration group, which is disabled while running, so
                // this re-parse sees the text already validated in BStart_Click.
                LCVValue.Text = (value * Convert.ToDouble(TBQuotient.Text)).ToString();

                // Each status bit adds to its own counter. For example, status 0x05 increments the
                // frequency and CRC counters, and an error that persists adds one on every tick.
                if ((status & 0x01) == 0x01)
                    CurrentValueFrequencyErrorCounter++;
                if ((status & 0x02) == 0x02)
                    CurrentValueAmplitudeErrorCounter++;
                if ((status & 0x04) == 0x04)
                    CurrentValueCRCErrorCounter++;

                LCVFrequencyError.Text = CurrentValueFrequencyErrorCounter.ToString();
                LCVAmplitudeError.Text = CurrentValueAmplitudeErrorCounter.ToString();
                LCVCRCError.Text = CurrentValueCRCErrorCounter.ToString();
            }

            errorCode = board.SinCosCheckEventStatus(ModuleIndex, ChannelIndex, out eventFlags);
            if (errorCode != 0)
            {
                timer1.Enabled = false;
                MessageBox.Show("SinCosCheckEventStatus error " + errorCode, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                BStop_Click(sender, e);
                return;
            }

            // Only when bit 0x10 of the event flags is set is the latched event value read, using
            // event index 0. Several events between two ticks still raise EventCounter by one.
            if ((eventFlags & 0x10) == 0x10)
            {
                // Read event value and status
                errorCode = board.SinCosReadEventValue(ModuleIndex, ChannelIndex, 0, out value, out status);
                if (errorCode != 0)
                {
                    timer1.Enabled = false;
                    MessageBox.Show("SinCosReadEventValue error " + errorCode, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    BStop_Click(sender, e);
                    return;
                }
                else // Process values
                {
                    LIVRawValue.Text = value.ToString();
                    LIVValue.Text = (value * Convert.ToDouble(TBQuotient.Text)).ToString();

                    if ((status & 0x01) == 0x01)
                        EventValueFrequencyErrorCounter++;
                    if ((status & 0x02) == 0x02)
                        EventValueAmplitudeErrorCounter++;
                    if ((status & 0x04) == 0x04)
                        EventValueCRCErrorCounter++;

                    LIVFrequencyError.Text = EventValueFrequencyErrorCounter.ToString();
                    LIVAmplitudeError.Text = EventValueAmplitudeErrorCounter.ToString();
                    LIVCRCError.Text = EventValueCRCErrorCounter.ToString();
                }

                EventCounter++;
            }

            // Updated on every tick, even without an event, so the label shows 0 right after a
            // start.
            LIVCounter.Text = EventCounter.ToString();
        }
    }
}
