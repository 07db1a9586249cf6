/*
 * Drives a sine/cosine encoder channel on board 0 and shows its position and errors from two
 * sources: a polled current value and hardware-trigger interrupts. Load opens the board and hooks
 * the interrupt event; Start initializes the channel and trigger, then runs a timer that polls the
 * value and a background worker that drains queued interrupts. Interrupt arguments pass from the
 * board's event handler through a locked queue to the ProgressChanged handler, which updates the
 * labels. Stop and form closing release the trigger and then the channel, using the module and
 * channel captured at Start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using PCIe1711_NET;

namespace SinCosTrigger
{
    public partial class SinCosTrigger : Form
    {
        #region Variables

        /// <summary>
        /// Stays null if opening fails, which is what FormClosing checks before touching the
        /// hardware.
        /// </summary>
        private PCIe1711 board;

        /// <summary>
        /// Captured from the combo boxes at Start and reused by Stop, the timer and FormClosing, so
        /// they always address the channel that was initialized.
        /// </summary>
        private Byte ModuleIndex;
        private Byte ChannelIndex;

        /// <summary>
        /// Incremented once per interrupt in the event handler, and shown in ProgressChanged.
        /// </summary>
        private UInt32 InterruptCounter;
        /// <summary>
        /// Counts interrupts whose error word has the matching bit set; reset at each Start.
        /// </summary>
        private UInt32 InterruptFrequencyErrorCounter;
        private UInt32 InterruptAmplitudeErrorCounter;
        private UInt32 InterruptReadErrorCounter;

        /// <summary>
        /// Counts polls whose error mask has the matching bit set, so one lasting error grows by
        /// one per tick.
        /// </summary>
        private UInt32 CurrentValueFrequencyErrorCounter;
        private UInt32 CurrentValueAmplitudeErrorCounter;
        private UInt32 CurrentValueCRCErrorCounter;

        /// <summary>
        /// Hand-off between the interrupt event handler, which enqueues, and ProgressChanged, which
        /// dequeues; the queue itself is the lock object.
        /// </summary>
        private Queue<InterruptEventArgs> interruptFIFO;

        #endregion

        #region Constructors and Destructors

        public SinCosTrigger()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        private void SinCosTrigger_Load(object sender, EventArgs e)
        {
            // Index 0 gives a valid starting selection; Start converts these texts and uses the
            // resolution index to pick from its array.
            CBModuleIndex.SelectedIndex = 0;
            CBChannelIndex.SelectedIndex = 0;
            CBResolution.SelectedIndex = 0;

            InterruptCounter = 0;

            GBConfiguration.Enabled = true;
            GBCurrentValues.Enabled = false;
            GBInterrupt.Enabled = false;
            BStart.Enabled = true;
            BStop.Enabled = false;

            // Open Board
            try
            {
                // A null result is turned into an exception so both failure kinds reach the same
                // message and close.
                board = PCIe1711.OpenBoard(0);
                if (board == null)
                {
                    throw new Exception();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to open the board!\nPlease make sure that the board is plugged in and the driver is correctly installed.",
                    "OpenBoard error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning after Close keeps the rest of Load from running without a board.
                Close();
                return;
            }

            // The interrupt routine must be installed before the event handler is useful; a
            // nonzero code aborts like a failed open.
            Int32 returnCode = board.SetBoardIntRoutine();
            if (returnCode != 0)
            {
                MessageBox.Show("SetBoardIntRoutine error " + returnCode, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            // Add Event Handler for Interrupt
            board.InterruptEventReceived += new PCIe1711.InterruptEventHandler(interruptEventReceived);

            // Interrupt fifo
            try
            {
                interruptFIFO = new Queue<InterruptEventArgs>();
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to create the interrupt fifo.",
                    "interruptFIFO error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        /// <summary>
        /// Continues past errors so the trigger and the channel are both released and the UI always
        /// returns to configuration mode.
        /// </summary>
        private void BStop_Click(object sender, EventArgs e)
        {
            Int32 returnCode = 0;

            // Stop Timer and Background Worker
            timer1.Enabled = false;
            // Only sets a flag; the worker loop ends the next time it checks CancellationPending.
            backgroundWorker.CancelAsync();

            // SinCosDisableAndReleaseHardwareTrigger
            returnCode = board.SinCosDisableAndReleaseHardwareTrigger(ModuleIndex, ChannelIndex);
            if (returnCode != 0)
            {
                MessageBox.Show("SinCosDisableAndReleaseHardwareTrigger error " + returnCode,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // SinCosRelease
            returnCode = board.SinCosRelease(ModuleIndex, ChannelIndex);
            if (returnCode != 0)
            {
                MessageBox.Show("SinCosRelease error " + returnCode, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            GBConfiguration.Enabled = true;
            GBCurrentValues.Enabled = false;
            GBInterrupt.Enabled = false;
            BStart.Enabled = true;
            BStop.Enabled = false;
        }

        /// <summary>
        /// Any failure after SinCosInit succeeds releases the channel before returning, so a later
        /// Start finds it free.
        /// </summary>
        private void BStart_Click(object sender, EventArgs e)
        {
            ModuleIndex = Convert.ToByte(CBModuleIndex.Text);
            ChannelIndex = Convert.ToByte(CBChannelIndex.Text);

            Byte encoderType = 1;
            Int32 returnCode = 0;

            InterruptCounter = 0;
            InterruptFrequencyErrorCounter = 0;
            InterruptAmplitudeErrorCounter = 0;
            InterruptReadErrorCounter = 0;
            CurrentValueFrequencyErrorCounter = 0;
            CurrentValueAmplitudeErrorCounter = 0;
            CurrentValueCRCErrorCounter = 0;

            LIVTypeIndex.Text = "";
            LIVTypeTrigger.Text = "";
            LIVTypeCompare.Text = "";
            LIVRawValue.Text = "";
            LIVValue.Text = "";
            LIVFrequencyError.Text = "";
            LIVAmplitudeError.Text = "";
            LIVReadError.Text = "";
            LIVSource.Text = "";
            LIVCounter.Text = "";
            LCVRawValue.Text = "";
            LCVValue.Text = "";
            LCVFrequencyError.Text = "";
            LCVAmplitudeError.Text = "";
            LCVCRCError.Text = "";

            try
            {
                // Cleared under the lock so interrupts left from a previous run are not shown.
                lock (interruptFIFO) { interruptFIFO.Clear(); }
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to clear the interrupt fifo.",
                    "interruptFIFO error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Double quotient;
            if (!Double.TryParse(TBQuotient.Text, out quotient))
            {
                MessageBox.Show("Invalid step value", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Holds 26 values in the same order as the resolution combo box's 26 items, e.g. index
            // 0 gives 16 and index 25 gives 8192.
            UInt32[] ResolutionArray = { 16, 25, 32, 40, 50, 64, 80, 100, 125, 128,
			    160, 200, 250, 256, 320, 400, 500, 512, 800, 1000,
			    1024, 1600, 2000, 2048, 4096, 8192};

            UInt32 maxInputFrequency;
            returnCode = board.SinCosInit(ModuleIndex,
            ChannelIndex,
            encoderType,
            ResolutionArray[CBResolution.SelectedIndex],
            out maxInputFrequency);
            if (returnCode != 0)
            {
                MessageBox.Show("SinCosInit error " + returnCode, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            LMaxInputFrequency.Text = maxInputFrequency.ToString();

            // The radio buttons share one group, so only one is checked; with none checked the
            // default 1 remains.
            UInt32 triggerType = 1;
            if (RBRisingEdge.Checked)
            {
                triggerType = 1; // Rising Edges
            }
            if (RBFallingEdge.Checked)
            {
                triggerType = 2; // Falling Edges
            }
            if (RBBothEdges.Checked)
            {
                triggerType = 3;	// Both Edges
            }

            // Trigger Counter Value
            UInt32 counterValue;
            if (!UInt32.TryParse(TBTriggerCounterValue.Text, out counterValue))
            {
                MessageBox.Show("Invalid trigger counter value", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Releases the channel that SinCosInit has already claimed.
                board.SinCosRelease(ModuleIndex, ChannelIndex);
                return;
            }

            returnCode = board.SinCosInitAndEnableHardwareTrigger(ModuleIndex,
                ChannelIndex,
                triggerType,
                counterValue,
                1);

            if (returnCode != 0)
            {
                MessageBox.Show("SinCosInitAndEnableHardwareTrigger error " + returnCode, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                board.SinCosRelease(ModuleIndex, ChannelIndex);
                return;
            }

            GBConfiguration.Enabled = false;
            GBCurrentValues.Enabled = true;
            GBInterrupt.Enabled = true;
            BStart.Enabled = false;
            BStop.Enabled = true;

            // Both loops start only after the hardware is fully set up, so neither reads an
            // uninitialized channel.
            timer1.Enabled = true;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// The interrupt routine is reset before the trigger and channel are released.
        /// </summary>
        private void SinCosTrigger_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Enabled = false;

            if (board != null)
            {
                backgroundWorker.CancelAsync();
                board.ResetBoardIntRoutine();
                board.SinCosDisableAndReleaseHardwareTrigger(ModuleIndex, ChannelIndex);
                board.SinCosRelease(ModuleIndex, ChannelIndex);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            UInt32 value = 0;
            UInt32 errorMask = 0;
            // Polls the current position once per tick on the UI thread.
            Int32 returnCode = board.SinCosRead(ModuleIndex, ChannelIndex, out value, out errorMask);
            if (returnCode != 0)
            {
                // The timer is stopped before the modal message box, since the box keeps pumping
                // messages and further ticks would keep failing.
                timer1.Enabled = false;
                MessageBox.Show("SinCosRead error " + returnCode, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                BStop_Click(sender, e);
                return;
            }

            LCVRawValue.Text = value.ToString();
            // Scales the raw count by the quotient, e.g. 1000 with a quotient of 0.5 shows 500.
            LCVValue.Text = (value * Convert.ToDouble(TBQuotient.Text)).ToString();

            // Bit 1 is counted as a frequency error, bit 2 as an amplitude error and bit 4 as a
            // CRC error; several may be set at once.
            if ((errorMask & 1) == 1)
            {
                CurrentValueFrequencyErrorCounter++;
            }
            if ((errorMask & 2) == 2)
            {
                CurrentValueAmplitudeErrorCounter++;
            }
            if ((errorMask & 4) == 4)
            {
                CurrentValueCRCErrorCounter++;
            }

            LCVFrequencyError.Text = CurrentValueFrequencyErrorCounter.ToString();
            LCVAmplitudeError.Text = CurrentValueAmplitudeErrorCounter.ToString();
            LCVCRCError.Text = CurrentValueCRCErrorCounter.ToString();
        }

        /// <summary>
        /// Only queues and counts; all label updates are left to ProgressChanged on the UI thread.
        /// </summary>
        private void interruptEventReceived(object source, InterruptEventArgs args)
        {
            // Add to Interrupt fifo 
            try
            {
                lock (interruptFIFO) { interruptFIFO.Enqueue(args); }
            }
            catch (Exception)
            {
                // Invoke runs the message and the stop on the UI thread, where the form's controls
                // can be used.
                this.Invoke((MethodInvoker)delegate ()
                {
                    MessageBox.Show("Unable to enqueue in the interrupt fifo.",
                    "interruptFIFO error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    BStop_Click(null, null);
                    return;
                });
            }

            // Increase Interrupt counter
            InterruptCounter = InterruptCounter + 1;
        }

        /// <summary>
        /// Does no hardware work; it only raises ProgressChanged about every millisecond so the
        /// queue is drained on the UI thread.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Main work
            while (!backgroundWorker.CancellationPending)
            {
                // Report progress
                backgroundWorker.ReportProgress(0);

                // Wait before next loop
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Drains every queued interrupt; the labels end up showing the last one, while the error
        /// counters add up over all of them.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Interrupt fifo
            while (interruptFIFO.Count > 0)
            {
                // Dequeue
                InterruptEventArgs args;
                try
                {
                    // Dequeued under the same lock the event handler uses to enqueue.
                    lock (interruptFIFO) { args = interruptFIFO.Dequeue(); }
                }
                catch (Exception)
                {
                    MessageBox.Show("Unable to dequeue from the interrupt fifo.",
                        "interruptFIFO error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    BStop_Click(sender, e);
                    return;
                }

                // Raw Value
                LIVRawValue.Text = args.args[0].ToString();
                // args[0] is used as the latched raw position and scaled by the quotient the same
                // way as the polled value.
                LIVValue.Text = (args.args[0] * Convert.ToDouble(TBQuotient.Text)).ToString();

                // Type
                if ((args.interruptMask & 0x1) == 0x1)
                {
                    LIVTypeIndex.Text = "Index";
                }
                else
                {
                    LIVTypeIndex.Text = "";
                }
                if ((args.interruptMask & 0x2) == 0x2)
                {
                    LIVTypeTrigger.Text = "Trigger";
                }
                else
                {
                    LIVTypeTrigger.Text = "";
                }
                if ((args.interruptMask & 0x10) == 0x10)
                {
                    LIVTypeCompare.Text = "Compare";
                }
                else
                {
                    LIVTypeCompare.Text = "";
                }

                // Error
                if ((args.args[1] & 0x1) == 0x1)
                {
                    InterruptFrequencyErrorCounter++;
                }
                if ((args.args[1] & 0x2) == 0x2)
                {
                    InterruptAmplitudeErrorCounter++;
                }
                if ((args.args[1] & 0x4) == 0x4)
                {
                    InterruptReadErrorCounter++;
                }

                LIVFrequencyError.Text = InterruptFrequencyErrorCounter.ToString();
                LIVAmplitudeError.Text = InterruptAmplitudeErrorCounter.ToString();
                LIVReadError.Text = InterruptReadErrorCounter.ToString();

                // Source
                if ((args.interruptSource & 0x1) == 0x1)
                {
                    LIVSource.Text = "Module 0";
                }
                if ((args.interruptSource & 0x2) == 0x2)
                {
                    LIVSource.Text = "Module 1";
                }
                if ((args.interruptSource & 0x4) == 0x4)
                {
                    LIVSource.Text = "Module 2";
                }
                if ((args.interruptSource & 0x8) == 0x8)
                {
                    LIVSource.Text = "Module 3";
                }
                if ((args.interruptSource & 0x10) == 0x10)
                {
                    LIVSource.Text = "FM Channel 0";
                }
                if ((args.interruptSource & 0x20) == 0x20)
                {
                    LIVSource.Text = "FM Channel 1";
                }
                if ((args.interruptSource & 0x40) == 0x40)
                {
                    LIVSource.Text = "Other channel latched";
                }
            }

            // Update counter
            LIVCounter.Text = InterruptCounter.ToString();
        }

        #endregion
    }
}
