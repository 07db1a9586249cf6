/*
 * Configures one counter module of a PCIe1711 board and arms two external latch strobes with
 * interrupts, then shows latched values, interrupt counts and live counter readings. Load picks
 * default combo entries. Start opens the board and registers the interrupt routine on first use,
 * turns the combo texts into byte codes, and calls InitCounter, InitExternalStrobe twice and
 * EnableLatchInterrupt in that order, stopping at the first nonzero result. It then locks the
 * configuration and starts the timer, which polls the counter using the range and moduleNbr fixed
 * at Start. Stop undoes the lock and the timer, and closing the form also releases the interrupt
 * routine.
 */
using System;
using System.Windows.Forms;
using PCIe1711_NET;

namespace CounterLatchInterrupt
{
    public partial class CounterLatchInterruptRegister : Form
    {
        /// <summary>
        /// Stays null until the first successful Start, then is reused by every later Start/Stop
        /// cycle; FormClosing uses it being non-null to decide whether board cleanup is needed.
        /// </summary>
        PCIe1711 board;

        //Interrupt counters
        int strobeAReg1Counter;
        /// <summary>
        /// Incremented only in interruptEventReceived and reset to zero on every Start.
        /// </summary>
        int strobeAReg4Counter;
        int strobeBCounter;

        /// <summary>
        /// Constructor
        /// </summary>
        public CounterLatchInterruptRegister()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called when the app is loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CounterLatchInterrupt_Load(object sender, EventArgs e)
        {
            //Initialize the comboboxes
            modNumCombo.Text = modNumCombo.Items[0].ToString();
            modRangeCombo.Text = modRangeCombo.Items[0].ToString();
            // Index 1 is "Simple", so the direct handler call below fills the option list with the
            // hysteresis choices.
            cnt1ModeCombo.Text = cnt1ModeCombo.Items[1].ToString();
            cnt1ModeCombo_SelectedIndexChanged(null, null);
            cnt2ModeCombo.Text = cnt2ModeCombo.Items[1].ToString();
            cnt2ModeCombo_SelectedIndexChanged(null, null);
            // Index 1 is "Rising edge latch" for both strobes; latch register 1 is the default
            // target for strobe A.
            strobeACombo.Text = strobeACombo.Items[1].ToString();
            strobeBCombo.Text = strobeBCombo.Items[1].ToString();
            latchARegisterCombo.Text = latchARegisterCombo.Items[0].ToString();
        }

        /// <summary>
        /// Called when the app is closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CounterLatchInterrupt_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A board exists only once Start has opened it; if it never ran, there is nothing to
            // disable or release.
            if (board != null)
            {
                // Reuses the stop path so the latch interrupt is disabled and the timer stopped
                // before the routine registered in Start is released.
                stopButton_Click(null, null);
                board.ResetBoardIntRoutine();
            }

        }

        /// <summary>
        /// Called when the range combo is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void modRangeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is "1x 32bit", a single counter, so the counter 2 settings and the second
            // readout (label7, counter1CurrentValue) are hidden; "2x 16bit" shows them.
            if (modRangeCombo.Text == modRangeCombo.Items[0].ToString())
            {
                cnt2ModeCombo.Visible = cnt2ModeLabel.Visible = cnt2OptionCombo.Visible = cnt2OptionLabel.Visible = false;
                label7.Visible = counter1CurrentValue.Visible = false;
            }
            else
            {
                cnt2ModeCombo.Visible = cnt2ModeLabel.Visible = cnt2OptionCombo.Visible = cnt2OptionLabel.Visible = true;
                label7.Visible = counter1CurrentValue.Visible = true;
            }
        }

        /// <summary>
        /// Called when the counter 1 mode combo is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cnt1ModeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "Direct" (index 0) offers a counting direction, defaulting to Increment; the other
            // modes offer hysteresis, defaulting to off. Start reads only the option's position,
            // so "Increment" and "Hysteresis on" both become code 96.
            if (cnt1ModeCombo.Text == cnt1ModeCombo.Items[0].ToString())
            {
                //Set the options for the counting direction
                cnt1OptionCombo.Items.Clear();
                cnt1OptionCombo.Items.Add("Decrement");
                cnt1OptionCombo.Items.Add("Increment");
                cnt1OptionCombo.Text = cnt1OptionCombo.Items[1].ToString();
            }
            else
            {
                //Set the options for the hysteresis
                cnt1OptionCombo.Items.Clear();
                cnt1OptionCombo.Items.Add("Hysteresis off");
                cnt1OptionCombo.Items.Add("Hysteresis on");
                cnt1OptionCombo.Text = cnt1OptionCombo.Items[0].ToString();
            }
        }

        /// <summary>
        /// Called when the counter 2 mode combo is changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cnt2ModeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule as for counter 1, applied to the counter 2 combos.
            if (cnt2ModeCombo.Text == cnt2ModeCombo.Items[0].ToString())
            {
                //Set the options for the counting direction
                cnt2OptionCombo.Items.Clear();
                cnt2OptionCombo.Items.Add("Decrement");
                cnt2OptionCombo.Items.Add("Increment");
                cnt2OptionCombo.Text = cnt2OptionCombo.Items[1].ToString();
            }
            else
            {
                //Set the options for the hysteresis
                cnt2OptionCombo.Items.Clear();
                cnt2OptionCombo.Items.Add("Hysteresis off");
                cnt2OptionCombo.Items.Add("Hysteresis on");
                cnt2OptionCombo.Text = cnt2OptionCombo.Items[0].ToString();
            }
        }

        /// <summary>
        /// Interrupt routine for the latch feature
        /// </summary>
        /// <param name="source"></param>
        /// <param name="args"></param>
        private void interruptEventReceived(object source, InterruptEventArgs args)
        {
            try
			{
                // Only the first matching bit is handled per event, tested in the order 1, 2, 16;
                // for example, a mask of 18 (bits 2 and 16) updates only the strobe B count.
                // args.args[0] is shown as the latched value, and any exception during the update
                // is discarded.
                if ((args.interruptMask & 1u) != 0u)
                {
                    //Strobe A, latch register 1
                    strobeAReg1Counter++;
                    interruptAReg1CntLabel2.Text = strobeAReg1Counter.ToString();
                    valueLatch1Label.Text = args.args[0].ToString();
                }
                else if ((args.interruptMask & 2u) != 0u)
                {
                    //Strobe B
                    strobeBCounter++;
                    interruptBCntLabel2.Text = strobeBCounter.ToString();
                    valueLatch2Label.Text = args.args[0].ToString();
                }
                else if ((args.interruptMask & 16u) != 0u)
                {
                    //Strobe A, latch register 4
                    strobeAReg4Counter++;
                    interruptAReg4CntLabel2.Text = strobeAReg4Counter.ToString();
                    valueLatch4Label.Text = args.args[0].ToString();
                }
			}
			catch(Exception)
			{
			}
        }

        /// <summary>
        /// Called when start the sampling
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startButton_Click(object sender, EventArgs e)
        {
			// Every board call below returns 0 on success; any other value is shown and ends the
			// start sequence.
			int err = 0;

            //Create a new instance of the board class if this is not already created
            if (board == null)
            {
                try
                {
                    // A thrown exception and a null result are handled the same way, and board
                    // stays null, so the next Start tries to open it again.
                    board = PCIe1711.OpenBoard(0);
                    if (board == null) throw new Exception();
                }
                catch (Exception)
                {
                    MessageBox.Show("Unable to open the board!\nPlease make sure that the board is plugged in and the driver is correctly installed.", "OpenBoard error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //Register the interrupt routine
				err = board.SetBoardIntRoutine();
                // Closing here raises FormClosing; because board is already set, that runs the
                // stop path and ResetBoardIntRoutine.
                if (err != 0)
                {
                    MessageBox.Show("Error " + err + " in SetBoardIntRoutine!", "SetBoardIntRoutine error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                    return;
                }
                // Subscribed inside the null check, so repeated Start/Stop cycles attach the
                // handler once.
                board.InterruptEventReceived += new PCIe1711.InterruptEventHandler(interruptEventReceived);

            }

            //Reset the counters and the labels
            strobeAReg1Counter = 0;
            // Each Start begins with zero counts and placeholder values, regardless of what the
            // previous run showed.
            strobeAReg4Counter = 0;
            strobeBCounter = 0;
            interruptAReg1CntLabel2.Text = "0";
            interruptAReg4CntLabel2.Text = "0";
            interruptBCntLabel2.Text = "0";
            valueLatch1Label.Text = "---";
            valueLatch4Label.Text = "---";
            valueLatch2Label.Text = "---";
            counterCurrentValue.Text = "---";
            counter1CurrentValue.Text = "---";

            //Register the module number
            moduleNbr = Convert.ToByte(modNumCombo.Text);

            //Set the counter 1 mode
            byte counterMode;
            // Mode text maps to a byte code: Direct 128, Simple 15, Double 3, and anything else
            // (Quadruple) 0; e.g. the default "Simple" gives 15.
            if (cnt1ModeCombo.Text == cnt1ModeCombo.Items[0].ToString()) counterMode = 128;
            else if (cnt1ModeCombo.Text == cnt1ModeCombo.Items[1].ToString()) counterMode = 15;
            else if (cnt1ModeCombo.Text == cnt1ModeCombo.Items[2].ToString()) counterMode = 3;
            else counterMode = 0;


            //Register the counter 2 mode
            byte counter2Mode;
            // Counter 2 values are computed and passed even in 32-bit range, where their controls
            // are hidden.
            if (cnt2ModeCombo.Text == cnt2ModeCombo.Items[0].ToString()) counter2Mode = 128;
            else if (cnt2ModeCombo.Text == cnt2ModeCombo.Items[1].ToString()) counter2Mode = 15;
            else if (cnt2ModeCombo.Text == cnt2ModeCombo.Items[2].ToString()) counter2Mode = 3;
            else counter2Mode = 0;


            //Register the counter 1 option
            byte counterOption;
            // Position 1 of either option list gives 96 and position 0 gives 0.
            if (cnt1OptionCombo.Text == cnt1OptionCombo.Items[1].ToString()) counterOption = 96;
            else counterOption = 0;


            //Register the counter 2 option
            byte counter2Option;
            if (cnt2OptionCombo.Text == cnt2OptionCombo.Items[1].ToString()) counter2Option = 96;
            else counter2Option = 0;

            //Finally configure the counter
			err = board.InitCounter(moduleNbr,
                                (byte)((modRangeCombo.Text == modRangeCombo.Items[0].ToString()) ? 0 : 16),
                                counterMode,
                                counterOption,
                                counter2Mode,
                                counter2Option);

            // The range byte passed above is 0 for "1x 32bit" and 16 for "2x 16bit", the same rule
            // timer1_Tick uses to choose how to read.
            if (err != 0)
            {
                MessageBox.Show("Error " + err + " in InitCounter!", "InitCounter error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            //Configure the external strobe A
            err = board.InitExternalStrobe(moduleNbr,
                                (byte)((latchARegisterCombo.Text == latchARegisterCombo.Items[1].ToString()) ? 2 : 0),
                                (byte)((strobeACombo.Text == strobeACombo.Items[0].ToString()) ? 0 : 1));
            // For strobe A, the second argument is 2 when latch register 4 is chosen and 0 for
            // register 1; the third is 0 for falling edge and 1 for rising edge.
            if (err != 0)
            {
                MessageBox.Show("Error " + err + " in InitExternalStrobe!", "InitExternalStrobe error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            //Configure the external strobe B
            err = board.InitExternalStrobe(moduleNbr,
                                1,
                                (byte)((strobeBCombo.Text == strobeBCombo.Items[0].ToString()) ? 0 : 1));
            // Strobe B is configured with selector 1 and the same edge coding as strobe A.
            if (err != 0)
            {
                MessageBox.Show("Error " + err + " in InitExternalStrobe!", "InitExternalStrobe error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            //Enable the interrupt
            err = board.EnableLatchInterrupt(moduleNbr);
            // Interrupts are enabled only after the counter and both strobes are configured.
            if (err != 0)
            {
                MessageBox.Show("Error " + err + " in EnableLatchInterrupt!", "EnableLatchInterrupt error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            //Disable the user controls
            modNumCombo.Enabled = modRangeCombo.Enabled = false;
            // Locking the settings keeps the combo texts matching what was programmed; Stop, Clear
            // and the timer read them back instead of storing copies.
            cnt1ModeCombo.Enabled = cnt1OptionCombo.Enabled = false;
            cnt2ModeCombo.Enabled = cnt2OptionCombo.Enabled = false;
            strobeACombo.Enabled = strobeBCombo.Enabled = false;
            latchARegisterCombo.Enabled = false;

            startButton.Enabled = false;
            // Clear is only enabled while a run is active and board is open.
            stopButton.Enabled = clearButton.Enabled = true;

			//Start the scanning
			timer1.Start();
        }

        /// <summary>
        /// Stop the latch feature
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void stopButton_Click(object sender, EventArgs e)
        {
            // The module number is read from the combo, which was locked during the run, so it
            // equals moduleNbr.
            int err = board.DisableLatchInterrupt(Convert.ToByte(modNumCombo.Text));
            if (err != 0)
            {
                MessageBox.Show("Error " + err + " in DisableLatchInterrupt!", "DisableLatchInterrupt error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //Enable the user controls
            modNumCombo.Enabled = modRangeCombo.Enabled = true;
            cnt1ModeCombo.Enabled = cnt1OptionCombo.Enabled = true;
            cnt2ModeCombo.Enabled = cnt2OptionCombo.Enabled = true;
            strobeACombo.Enabled = strobeBCombo.Enabled = true;
            latchARegisterCombo.Enabled = true;

            startButton.Enabled = true;
            stopButton.Enabled = clearButton.Enabled = false;

			//Stop the scanning
			timer1.Stop();
        }

        /// <summary>
        /// Clear button pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clearButton_Click(object sender, EventArgs e)
        {
            // Resets only the hardware counter; interrupt counts and latched values stay, and the
            // new counter value appears on the next tick.
            int err = board.ClearCounterValue(Convert.ToByte(modNumCombo.Text));

            if (err != 0)
            {
                MessageBox.Show("Error " + err + " in ClearCounterValue!", "ClearCounterValue error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Read variables
        byte counterRange;
        /// <summary>
        /// Set in startButton_Click and read by every timer tick.
        /// </summary>
        byte moduleNbr;
        /// <summary>
        /// Scratch values reused by each tick for the read result and status code.
        /// </summary>
        uint readValue;
        int ret;
        /// <summary>
        /// Timer elapsed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //Check if 16 or 32 bit
            counterRange = (byte)((modRangeCombo.Text == modRangeCombo.Items[0].ToString()) ? 0 : 16);

            // Recomputed from the combo each tick; it cannot change while the timer runs because
            // the combo is disabled.
            if (counterRange == 0)
            {
                //32 bit counter
                if ((ret = board.Read32BitCounterValue(moduleNbr, out readValue)) != 0)
                {
                    // The timer is stopped before the message box so further ticks do not raise
                    // more boxes while it is open; the controls stay locked until Stop is pressed.
                    timer1.Stop();
                    MessageBox.Show("Error " + ret + " in Read32BitCounterValue");
                }
                else
                {
                    counterCurrentValue.Text = readValue.ToString();
                }
            }
            else if (counterRange == 16)
            {
                //16 bit counter 1
                if ((ret = board.Read16BitCounterValue(moduleNbr, 0, out readValue)) != 0)
                {
                    timer1.Stop();
                    MessageBox.Show("Error " + ret + " in Read16BitCounterValue");
                    // Returning skips the read of the second 16-bit counter after the first one
                    // fails.
                    return;
                }
                counterCurrentValue.Text = readValue.ToString();

                //16 bit counter 2
                if ((ret = board.Read16BitCounterValue(moduleNbr, 1, out readValue)) != 0)
                {
                    timer1.Stop();
                    MessageBox.Show("Error " + ret + " in Read16BitCounterValue");
                    return;
                }
                // Counter index 1 is the second 16-bit counter, shown next to label7 as "Counter
                // 2".
                counter1CurrentValue.Text = readValue.ToString();
            }
        }

    }
}
