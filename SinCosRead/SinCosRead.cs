/*
 * Reads an angle from a PCI1712 board's SinCos channel and shows it live. Load opens board 0 and
 * closes the form if that fails. Start parses the configuration, calls SinCosInit and starts the
 * timer. Each tick calls SinCosRead, scales the raw value by the quotient and counts the error
 * bits in the returned flag. Stop, a failed read and closing the form all call SinCosRelease with
 * the module and channel stored at Start. The enabled state of the groups and buttons locks the
 * configuration until Stop, so those stored indices stay the ones that were initialised.
 */
using System;
using System.Windows.Forms;
using PCI1712_NET;

namespace SinCosRead
{
    public partial class SinCosRead : Form
    {
        PCI1712 board;
        byte ModuleIndex, ChannelIndex;
        /// <summary>
        /// Each counter holds the number of timer ticks whose flag had the commented bit set; only
        /// Start resets them.
        /// </summary>
        uint CurrentValueFrequencyErrorCounter; //mask=0x01
        uint CurrentValueAmplitudeErrorCounter; //mask=0x02
        uint CurrentValueCRCErrorCounter;       //mask=0x04

        //****************************************************************************
        public SinCosRead()
        {
            InitializeComponent();
        }
        //****************************************************************************
        private void SinCosRead_Load(object sender, EventArgs e)
        {
            CBModuleIndex.SelectedIndex = 0;
            CBChannelIndex.SelectedIndex = 0;
            CBResolution.SelectedIndex = 0;

            GBConfiguration.Enabled = true;
            GBCurrentValue.Enabled = false;
            BStart.Enabled = true;
            BStop.Enabled = false;
            BClear.Enabled = false;

            /***open board***/
            try
            {
                board = PCI1712.OpenBoard(0);
                if (board == null)
                { throw new Exception(); }
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to open the board!" +
                    "\nPlease make sure that the board is plugged in and the driver is correctly installed.",
                    "OpenBoard error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Closing here runs FormClosing while board is still null, which is why that
                // handler checks for null before releasing.
                this.Close();
            }
        }
        //****************************************************************************
        private void BStop_Click(object sender, EventArgs e)
        {
            int rv = 0;
            timer1.Enabled = false; //Stop timer

            // Uses the module and channel captured by the last Start, not the current combo box
            // text.
            rv = board.SinCosRelease(ModuleIndex, ChannelIndex);

            if (rv != 0)
            {
                MessageBox.Show("SinCosRelease error " + rv, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            GBConfiguration.Enabled = true;
            GBCurrentValue.Enabled = false;
            BStart.Enabled = true;
            BStop.Enabled = false;
            BClear.Enabled = false;
        }
        //****************************************************************************
        private void BStart_Click(object sender, EventArgs e)
        {
            ModuleIndex = Convert.ToByte(CBModuleIndex.Text);
            ChannelIndex = Convert.ToByte(CBChannelIndex.Text);
            byte Mode = 0;
            int rv = 0;
            // Holds one entry per CBResolution item, in the same order, so SelectedIndex picks the
            // value: index 0 gives 16 and the last index, 25, gives 8192.
            uint[] Resolution = {16, 25, 32, 40, 50, 64, 80, 100, 125, 128, 160, 200, 250, 256, 320, 400, 500, 512,
                800, 1000, 1024, 1600, 2000, 2048, 4096, 8192};
            uint MaxInputFrequency = 0;
            CurrentValueFrequencyErrorCounter = 0;
            CurrentValueAmplitudeErrorCounter = 0;
            CurrentValueCRCErrorCounter = 0;

            LCVRawValue.Text = "";
            LCVValue.Text = "";
            LCVFrequencyError.Text = "";
            LCVAmplitudeError.Text = "";
            LCVCRCError.Text = "";

            // Full-range mode passes 1; fast mode keeps 0.
            if (RBFullRangeMode.Checked)
            { Mode = 1; }

            double Quotient;
            // This check lets each tick convert the same text without checking again, because the
            // text box is disabled with the configuration group while reading runs.
            if (!Double.TryParse(TBQuotient.Text, out Quotient))
            {
                MessageBox.Show("Invalid step value", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // On failure this returns before any UI change, so the configuration stays editable
            // and Start can be tried again.
            rv = board.SinCosInit(ModuleIndex, ChannelIndex, Mode, Resolution[CBResolution.SelectedIndex], out MaxInputFrequency);
            if (rv != 0)
            {
                MessageBox.Show("SinCosInit error " + rv, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            LMaxInputFrequency.Text = MaxInputFrequency.ToString();

            GBConfiguration.Enabled = false;
            GBCurrentValue.Enabled = true;
            BStart.Enabled = false;
            BStop.Enabled = true;
            BClear.Enabled = true;

            timer1.Enabled = true; //Start timer
        }
        //****************************************************************************
        private void SinCosRead_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped before the release so that no tick reads from a released
            // channel.
            timer1.Enabled = false; //Stop timer
            if (board != null)
            { board.SinCosRelease(ModuleIndex, ChannelIndex); }
        }
        //****************************************************************************
        private void timer1_Tick(object sender, EventArgs e)
        {
            uint RawValue = 0;    //angle value
            uint CurrentValueFlag = 0;  //error flag

            int rv = board.SinCosRead(ModuleIndex, ChannelIndex, out RawValue, out CurrentValueFlag);
            if (rv != 0)
            {
                // The timer stops before the modal message box, so no further tick starts another
                // read while the box waits. BStop_Click then releases the channel and restores the
                // idle UI.
                timer1.Enabled = false;
                MessageBox.Show("SinCosRead error " + rv, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                BStop_Click(sender, e);
                return;
            }

            //angle value
            LCVRawValue.Text = RawValue.ToString();
            // Example: a raw value of 1000 with a quotient of 0.36 shows 360.
            LCVValue.Text = (RawValue * (Convert.ToDouble(TBQuotient.Text))).ToString();


            //flags
            if ((CurrentValueFlag & 0x01) == 0x01) { CurrentValueFrequencyErrorCounter++; }
            // Each bit is tested on its own, so a flag of 0x05 adds one to both the frequency and
            // CRC counters in the same tick.
            if ((CurrentValueFlag & 0x02) == 0x02) { CurrentValueAmplitudeErrorCounter++; }
            if ((CurrentValueFlag & 0x04) == 0x04) { CurrentValueCRCErrorCounter++; }

            LCVFrequencyError.Text = CurrentValueFrequencyErrorCounter.ToString();
            LCVAmplitudeError.Text = CurrentValueAmplitudeErrorCounter.ToString();
            LCVCRCError.Text = CurrentValueCRCErrorCounter.ToString();
        }
        //****************************************************************************
        private void BClear_Click(object sender, EventArgs e)
        {
            // Only the board call is made here; the on-screen error counters keep their values
            // until the next Start.
            int rv = board.SinCosClear(ModuleIndex, ChannelIndex);
            if (rv != 0)
            {
                MessageBox.Show("SinCosClear error " + rv, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //****************************************************************************
    }
}
