using System;
using System.Windows.Forms;
using PCIe1711_NET;

namespace CounterCompareLogicInterrupt
{
    /// <summary>
    /// Demonstrates the incremental counter compare logic modulo feature
    /// with events.
    /// </summary>
    /// <seealso cref="System.Windows.Forms.Form" />
    public partial class CounterCompareLogicModuloInterrupt : Form
    {
        /// <summary>
        /// The board
        /// </summary>
        PCIe1711 board = null;
        /// <summary>
        /// The interrupt counter
        /// </summary>
        int interruptCounter = 0;
        /// <summary>
        /// The counter at int point
        /// </summary>
        int cValueAtIntPoint = 0;

        /// <summary>
        /// Initializes a new instance of the <see cref="CounterCompareLogicModuloInterrupt"/> class.
        /// </summary>
        public CounterCompareLogicModuloInterrupt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles the Load event of the CounterCompareLogicInterrupt control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CounterCompareLogicInterrupt_Load(object sender, EventArgs e)
        {
            // Start compares each combo's Text with its items by index, so the item order encodes
            // the hardware settings.
            modNumCombo.Text = modNumCombo.Items[0].ToString();
            modRangeCombo.Text = modRangeCombo.Items[0].ToString();

            cnt1ModeCombo.Text = cnt1ModeCombo.Items[1].ToString();
            // Called directly so the option list is filled for the default mode before the user
            // changes anything.
            cnt1ModeCombo_SelectedIndexChanged(null, null);
            cnt2ModeCombo.Text = cnt2ModeCombo.Items[1].ToString();
            cnt2ModeCombo_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Handles the FormClosing event of the CounterCompareLogicInterrupt control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void CounterCompareLogicInterrupt_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The board exists only after a first Start. Without it there is nothing to stop or
            // release.
            if (this.board != null)
            {
                // Stop runs first so the timer and compare logic are off before the interrupt
                // routine is removed.
                this.stopButton_Click(null, null);
                this.board.ResetBoardIntRoutine();
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the ModRangeCombo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void modRangeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Item 0 is the single 32-bit range. Start and the read timer test the same item to
            // choose 32- or 16-bit calls.
            if (modRangeCombo.Text == modRangeCombo.Items[0].ToString())
            {
                cnt2ModeCombo.Visible = cnt2ModeLabel.Visible = cnt2OptionCombo.Visible
                    = cnt2OptionLabel.Visible = cnt2ValueLabel.Visible = cnt2ValueLabel2.Visible = false;
                compareUpDn.Maximum = UInt32.MaxValue;
            }
            else
            {
                cnt2ModeCombo.Visible = cnt2ModeLabel.Visible = cnt2OptionCombo.Visible
                    = cnt2OptionLabel.Visible = cnt2ValueLabel.Visible = cnt2ValueLabel2.Visible = true;
                // In 16-bit mode the limit is 65535. NumericUpDown clamps a larger current value
                // down to the new Maximum.
                compareUpDn.Maximum = UInt16.MaxValue;
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the Cnt1ModeCombo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cnt1ModeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Option lists always hold two items. Start maps item 1 to 0x60 and item 0 to 0x00, so
            // "Increment" and "Hysteresis on" send the same byte.
            if (cnt1ModeCombo.Text == cnt1ModeCombo.Items[0].ToString())
            {
                cnt1OptionCombo.Items.Clear();
                cnt1OptionCombo.Items.Add("Decrement");
                cnt1OptionCombo.Items.Add("Increment");
                cnt1OptionCombo.Text = cnt1OptionCombo.Items[1].ToString();
            }
            else
            {
                cnt1OptionCombo.Items.Clear();
                cnt1OptionCombo.Items.Add("Hysteresis off");
                cnt1OptionCombo.Items.Add("Hysteresis on");
                cnt1OptionCombo.Text = cnt1OptionCombo.Items[0].ToString();
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the Cnt2ModeCombo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cnt2ModeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule as counter 1: option item 1 maps to 0x60 in Start.
            if (cnt2ModeCombo.Text == cnt2ModeCombo.Items[0].ToString())
            {
                cnt2OptionCombo.Items.Clear();
                cnt2OptionCombo.Items.Add("Decrement");
                cnt2OptionCombo.Items.Add("Increment");
                cnt2OptionCombo.Text = cnt2OptionCombo.Items[1].ToString();
            }
            else
            {
                cnt2OptionCombo.Items.Clear();
                cnt2OptionCombo.Items.Add("Hysteresis off");
                cnt2OptionCombo.Items.Add("Hysteresis on");
                cnt2OptionCombo.Text = cnt2OptionCombo.Items[0].ToString();
            }
        }

        #region Counter in interrupt mode
        /// <summary>
        /// Interrupt routine called if module interrupt occurred.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="args">The <see cref="InterruptEventArgs"/> instance containing the event data.</param>
        private void interruptEventReceived(object source, InterruptEventArgs args)
        {
            // Only fields are updated here. readTimer_Tick copies them into the labels.
            interruptCounter++;
            // Only the value from the most recent interrupt is kept. An earlier one is overwritten
            // even if no tick has shown it.
            cValueAtIntPoint = (int)args.args[0];
        }

        /// <summary>
        /// Handles the Tick event of the ReadTimer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void readTimer_Tick(object sender, EventArgs e)
        {
            int err;
            // Module and range are re-read from the combos on every tick. Start disables both so
            // they keep matching the initialized module.
            Byte modNumber = Convert.ToByte(modNumCombo.Text);
            UInt32 counterValue;

            if (modRangeCombo.Text == modRangeCombo.Items[0].ToString())
            {
                err = this.board.Read32BitCounterValue(modNumber, out counterValue);
                if (err != 0)
                {
                    // The timer is stopped first because it keeps ticking inside the message box's
                    // modal loop, which would stack error dialogs.
                    readTimer.Stop();
                    MessageBox.Show("Error " + err + " in Read32BitCounterValue!", "Read32BitCounterValue error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Closing raises FormClosing, which disables the compare logic and removes the
                    // interrupt routine.
                    this.Close();
                    return;
                }

                this.cnt1ValueLabel2.Text = counterValue.ToString();
            }
            else
            {
                // In 2x16-bit mode counters 0 and 1 are read separately. A failure on the first
                // skips the second.
                err = this.board.Read16BitCounterValue(modNumber, 0, out counterValue);
                if (err != 0)
                {
                    readTimer.Stop();
                    MessageBox.Show("Error " + err + " in Read16BitCounterValue!", "Read16BitCounterValue error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return;
                }

                this.cnt1ValueLabel2.Text = counterValue.ToString();
                err = this.board.Read16BitCounterValue(modNumber, 1, out counterValue);
                if (err != 0)
                {
                    readTimer.Stop();
                    MessageBox.Show("Error " + err + " in Read16BitCounterValue!", "Read16BitCounterValue error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return;
                }

                this.cnt2ValueLabel2.Text = counterValue.ToString();
            }
            this.interruptCntLabel2.Text = this.interruptCounter.ToString();
            this.counterValIntPoint.Text = this.cValueAtIntPoint.ToString();
        }
        #endregion

        #region GUI-Buttons
        /// <summary>
        /// Handles the Click event of the StartButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void startButton_Click(object sender, EventArgs e)
        {
            Int32 err = 0;

            // The board is opened once and kept across Stop and Start until the form closes.
            if (this.board == null)
            {
                try
                {
                    this.board = PCIe1711.OpenBoard(0);
                    if (this.board == null)
                    {
                        // A null board takes the same path as a thrown exception.
                        throw new System.Exception();
                    }
                }
                catch (System.Exception)
                {
                    MessageBox.Show("Unable to open the board!\nPlease make sure that the board is plugged in and the driver is correctly installed.",
                                   "OpenBoard error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                err = this.board.SetBoardIntRoutine();
                if (err != 0)
                {
                    MessageBox.Show("Error " + err + " in SetBoardIntRoutine!", "SetBoardIntRoutine error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The board is already set, so closing also runs FormClosing's stop and
                    // ResetBoardIntRoutine.
                    this.Close();
                    return;
                }

                // Subscribing only when the board is first opened keeps repeated Start clicks from
                // attaching the handler twice.
                this.board.InterruptEventReceived += new PCIe1711.InterruptEventHandler(this.interruptEventReceived);
            }
            // Counts restart on every run. The labels show "---" until the first tick.
            interruptCounter = 0;
            cValueAtIntPoint = 0;
            cnt1ValueLabel2.Text = cnt2ValueLabel2.Text = interruptCntLabel2.Text = "---";

            Byte modNumber = Convert.ToByte(modNumCombo.Text);
            Byte cnt1Mode, cnt2Mode;
            Byte cnt1Option, cnt2Option;

            #region GUI Input
            // Mode bytes follow item order 0, 1, 2. Any other item gives 0x00.
            if (cnt1ModeCombo.Text == cnt1ModeCombo.Items[0].ToString())
                cnt1Mode = 0x80;
            else if (cnt1ModeCombo.Text == cnt1ModeCombo.Items[1].ToString())
                cnt1Mode = 0x0F;
            else if (cnt1ModeCombo.Text == cnt1ModeCombo.Items[2].ToString())
                cnt1Mode = 0x03;
            else
                cnt1Mode = 0x00;

            if (cnt2ModeCombo.Text == cnt2ModeCombo.Items[0].ToString())
                cnt2Mode = 0x80;
            else if (cnt2ModeCombo.Text == cnt2ModeCombo.Items[1].ToString())
                cnt2Mode = 0x0F;
            else if (cnt2ModeCombo.Text == cnt2ModeCombo.Items[2].ToString())
                cnt2Mode = 0x03;
            else
                cnt2Mode = 0x00;

            if (cnt1OptionCombo.Text == cnt1OptionCombo.Items[1].ToString())
                cnt1Option = 0x60;
            else
                cnt1Option = 0x00;

            if (cnt2OptionCombo.Text == cnt2OptionCombo.Items[1].ToString())
                cnt2Option = 0x60;
            else
                cnt2Option = 0x00;
            #endregion
            // The range byte is 0x00 for the first range item and 0x10 otherwise. readTimer_Tick
            // must use the same test to pick 32- or 16-bit reads.
            err = this.board.InitCounter(modNumber,
                                        (modRangeCombo.Text == modRangeCombo.Items[0].ToString()) ? (Byte)0x00 : (Byte)0x10,
                                        cnt1Mode, cnt1Option, cnt2Mode, cnt2Option);
            // Each setup step stops at the first non-zero code and closes the form. Later steps
            // are not attempted and the timer never starts.
            if (err != 0)
            {
                MessageBox.Show("Error " + err + " in InitCounter!", "InitCounter error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }
            // Convert.ToByte throws OverflowException above 255. The compare value is bounded by
            // the Maximum set in modRangeCombo_SelectedIndexChanged.
            err = this.board.InitModuloCompareLogic(modNumber, Convert.ToUInt32(compareUpDn.Value), Convert.ToByte(compareHysteresis.Value));
            if (err != 0)
            {
                MessageBox.Show("Error " + err + " in InitModuloCompareLogic!", "InitModuloCompareLogic error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }
            err = this.board.EnableCompareLogic(modNumber);
            if (err != 0)
            {
                MessageBox.Show("Error " + err + " in EnableCompareLogic!", "EnableCompareLogic error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }
            err = this.board.SetIntervalWithOffset(modNumber, Convert.ToUInt32(beginUpDown.Value),
                                     Convert.ToUInt32(endUpDown.Value),
                                     Convert.ToUInt32(offsetUpDown.Value));
            if (err != 0)
            {
                MessageBox.Show("Error " + err + " in SetInterval!", "SetInterval error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }
            err = this.board.ConfigDigitalChlUse(modNumber, 0x08);
            if (err != 0)
            {
                MessageBox.Show("Error " + err + " in ConfigDigitalChlUse!", "ConfigDigitalChlUse error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }
            // Convert.ToUInt16 throws OverflowException above 65535.
            err = this.board.SetLengthValueOutputH(modNumber, Convert.ToUInt16(lengthPulseHUpDn.Value));
            if (err != 0)
            {
                MessageBox.Show("Error " + err + " in SetLengthValueOutputH!", "SetLengthValueOutputH error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }
            // Settings are locked while running because each tick re-reads the module and range
            // from these controls.
            modNumCombo.Enabled = modRangeCombo.Enabled = false;
            cnt1ModeCombo.Enabled = cnt1OptionCombo.Enabled = false;
            cnt2ModeCombo.Enabled = cnt2OptionCombo.Enabled = false;
            compareUpDn.Enabled = false;
            startButton.Enabled = false;
            clearInterrupts.Enabled = false;

            this.beginUpDown.Enabled = false;
            this.endUpDown.Enabled = false;
            lengthPulseHUpDn.Enabled = false;
            stopButton.Enabled = clearButton.Enabled = true;
            // Started last so that ticks only read a fully initialized module.
            readTimer.Start();
        }

        /// <summary>
        /// Handles the Click event of the StopButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void stopButton_Click(object sender, EventArgs e)
        {
            Int32 err;

            // Callers are the Stop button and FormClosing, which checks the board first. A failure
            // here is reported, but the UI still returns to the stopped state.
            err = this.board.DisableCompareLogic(Convert.ToByte(modNumCombo.Text));
            if (err != 0)
            {
                MessageBox.Show("Error " + err + " in DisableCompareLogic!", "DisableCompareLogic error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            readTimer.Stop();

            modNumCombo.Enabled = modRangeCombo.Enabled = true;
            cnt1ModeCombo.Enabled = cnt1OptionCombo.Enabled = true;
            cnt2ModeCombo.Enabled = cnt2OptionCombo.Enabled = true;
            compareUpDn.Enabled = true;
            startButton.Enabled = true;
            clearInterrupts.Enabled = true;

            this.beginUpDown.Enabled = true;
            this.endUpDown.Enabled = true;
            lengthPulseHUpDn.Enabled = true;
            stopButton.Enabled = clearButton.Enabled = false;
        }

        /// <summary>
        /// Handles the Click event of the ClearButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void clearButton_Click(object sender, EventArgs e)
        {
            // Clears only the hardware counter. The interrupt count and the captured value are
            // kept.
            Int32 err = this.board.ClearCounterValue(Convert.ToByte(modNumCombo.Text));
            if (err != 0)
            {
                MessageBox.Show("Error " + err + " in ClearCounterValue!", "ClearCounterValue error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles the Click event of the ClearInterrupts control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void clearInterrupts_Click(object sender, EventArgs e)
        {
            // Only the labels are reset. This button is enabled only while stopped, when the timer
            // no longer overwrites them. The fields reset at the next Start.
            interruptCntLabel2.Text = 0.ToString();
            counterValIntPoint.Text = 0.ToString();
        }
        #endregion

        private void label6_Click(object sender, EventArgs e)
        {

        }
    }
}
