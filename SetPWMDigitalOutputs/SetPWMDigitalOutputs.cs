/*
 * Lets the user drive the PWM digital output of one of four modules on board 0 by hand. Loading
 * opens the board, starts PWM on module 0 and checks the Module 0 radio button, whose handler then
 * runs the same switch-over every module button uses. Each module switch disables PWM on the
 * previously active module, starts it on the new one, turns manual setting on and forces the
 * output off. The set and reset radio buttons then drive the chosen output while manual setting is
 * "Used". Any call that returns a nonzero code shows it and closes the form, and closing disables
 * PWM and turns all four outputs off.
 */
using System;
using System.Windows.Forms;
using PCI1710_NET;

namespace SetPWMDigitalOutputs
{
    public partial class SetPWMDigitalOutputs : Form
    {
        /// <summary>
        /// Handle returned by OpenBoard(0); stays null if opening failed, which FormClosing checks
        /// before touching hardware.
        /// </summary>
        private PCI1710 board;
        /// <summary>
        /// Index (0 to 3) of the selected module; every hardware call in the handlers targets it.
        /// </summary>
        private byte module;
        /// <summary>
        /// Module whose PWM was last enabled, so the next switch knows which one to disable; it is
        /// only updated after a switch fully succeeds.
        /// </summary>
        private byte oldModule;

        public SetPWMDigitalOutputs()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void SetPWMDigitalOutputs_Load(object sender, EventArgs e)
        {
            int i;
            uint realLowTiming, realHighTiming;

            module = 0;
            oldModule = 0;
            // On any failure below, Close is called and the return stops the radio buttons from
            // being checked, so no module handler runs against a missing board.
            board = PCI1710.OpenBoard(0);
            if (board == null)
            {
                MessageBox.Show("Error OpenBoard returned null");
                this.Close();
                return;
            }
            if ((i = board.InitPWM(module, 0, 3, 1, 2,
                out realLowTiming, out realHighTiming)) != 0)
            {
                MessageBox.Show("Error " + i + " in InitPWM");
                this.Close();
                return;
            }
            if ((i = board.EnablePWM(module, 0, 0, 1, 1, 0, 0)) != 0)
            {
                MessageBox.Show("Error " + i + " in EnablePWM");
                this.Close();
                return;
            }
            // Raises module0Selection_CheckedChanged, which disables PWM on oldModule 0, starts
            // module 0 again and sets manual setting to "Used" with the output off.
            module0Selection.Checked = true;
            resetButton.Checked = true;
        }

        void SetPWMDigitalOutputs_FormClosing(object sender, FormClosingEventArgs e)
        {
            int i;
            byte j;

            // A null board means OpenBoard failed in Load, so there is no hardware to release.
            if (board == null)
                return;
            if ((i = board.DisablePWM(module, 0)) != 0)
            {
                MessageBox.Show("Error " + i + " in DisablePWM");
                this.Close();
                return;
            }
            // For each of the four outputs, manual setting is switched on just long enough to
            // force the output off, then switched off again, leaving every output low whatever its
            // previous state.
            for (j = 0; j < 4; j++)
            {
                if ((i = board.EnableDisablePWMDigitalOutputManualSetting(j, 1)) != 0)
                {
                    MessageBox.Show("Error " + i + " in EnableDisablePWMDigitalOutputManualSetting");
                    this.Close();
                    return;
                }
                if ((i = board.SetPWMDigitalOutputOff(j)) != 0)
                {
                    MessageBox.Show("Error " + i + " in SetPWMDigitalOutputOff");
                    this.Close();
                    return;
                }
                if ((i = board.EnableDisablePWMDigitalOutputManualSetting(j, 0)) != 0)
                {
                    MessageBox.Show("Error " + i + " in EnableDisablePWMDigitalOutputManualSetting");
                    this.Close();
                    return;
                }
            }
        }

        void manualSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i;

            // Index 0 turns manual control off and unchecks both buttons; those unchecks raise
            // CheckedChanged, but both handlers act only when Checked is true, so no output call
            // is made here.
            if (manualSetting.SelectedIndex == 0) // Not used
            {
                setButton.Enabled = false;
                resetButton.Enabled = false;
                if ((i = board.EnableDisablePWMDigitalOutputManualSetting(module, 0)) != 0)
                {
                    MessageBox.Show("Error " + i + " in EnableDisablePWMDigitalOutputManualSetting");
                    this.Close();
                    return;
                }
                setButton.Checked = false;
                resetButton.Checked = false;
            }
            else if (manualSetting.SelectedIndex == 1) // Used
            {
                setButton.Enabled = true;
                resetButton.Enabled = true;
                if ((i = board.EnableDisablePWMDigitalOutputManualSetting(module, 1)) != 0)
                {
                    MessageBox.Show("Error " + i + " in EnableDisablePWMDigitalOutputManualSetting");
                    this.Close();
                    return;
                }
                // Turning manual setting on always starts from a known state: checking reset
                // drives the output off through resetButton_CheckedChanged.
                resetButton.Checked = true;
            }
        }

        void setButton_CheckedChanged(object sender, EventArgs e)
        {
            int i;

            // CheckedChanged also fires when the button is unchecked; only the newly checked state
            // sends a command, and the reset button's own handler covers the off state.
            if (setButton.Checked)
            {
                if ((i = board.SetPWMDigitalOutputOn(module)) != 0)
                {
                    MessageBox.Show("Error " + i + " in SetPWMDigitalOutputOn");
                    this.Close();
                    return;
                }
            }
        }

        void resetButton_CheckedChanged(object sender, EventArgs e)
        {
            int i;

            // Same rule as setButton: only becoming checked turns the output off.
            if (resetButton.Checked)
            {
                if ((i = board.SetPWMDigitalOutputOff(module)) != 0)
                {
                    MessageBox.Show("Error " + i + " in SetPWMDigitalOutputOff");
                    this.Close();
                    return;
                }
            }
        }

        void module0Selection_CheckedChanged(object sender, EventArgs e)
        {
            int i;
            uint realLowTiming, realHighTiming;

            // CheckedChanged fires both for the radio button that loses the check and for the one
            // that gains it; only the newly checked one does the switch. Example: moving from
            // Module 0 to Module 2 makes this handler do nothing, while the Module 2 handler
            // disables PWM 0, starts PWM 2 and sets oldModule to 2.
            if (module0Selection.Checked)
            {
                if (module0Selection.Checked)
                    module = 0;
                // PWM on the previous module must be disabled before the new one is started; on
                // failure the return leaves oldModule unchanged.
                if ((i = board.DisablePWM(oldModule, 0)) != 0)
                {
                    MessageBox.Show("Error " + i + " in DisablePWM");
                    this.Close();
                    return;
                }
                if ((i = board.InitPWM(module, 0, 3, 1, 2,
                    out realLowTiming, out realHighTiming)) != 0)
                {
                    MessageBox.Show("Error " + i + " in InitPWM");
                    this.Close();
                    return;
                }
                if ((i = board.EnablePWM(module, 0, 0, 1, 1, 0, 0)) != 0)
                {
                    MessageBox.Show("Error " + i + " in EnablePWM");
                    this.Close();
                    return;
                }
                // Setting Text picks "Used" in the drop-down list, but SelectedIndexChanged fires
                // only when the index changes, so the handler is also called directly to enable
                // manual setting on the new module.
                manualSetting.Text = manualSetting.Items[1].ToString();
                manualSetting_SelectedIndexChanged(null, null);
                // Checked = true raises CheckedChanged only if reset was not already checked; the
                // direct call makes sure the new module's output is driven off either way.
                resetButton.Checked = true;
                resetButton_CheckedChanged(null, null);
                oldModule = 0;
            }
        }

        void module1Selection_CheckedChanged(object sender, EventArgs e)
        {
            int i;
            uint realLowTiming, realHighTiming;

            // Same switch sequence as module 0, for module 1.
            if (module1Selection.Checked)
            {
                if (module1Selection.Checked)
                    module = 1;
                if ((i = board.DisablePWM(oldModule, 0)) != 0)
                {
                    MessageBox.Show("Error " + i + " in DisablePWM");
                    this.Close();
                    return;
                }
                if ((i = board.InitPWM(module, 0, 3, 1, 2,
                    out realLowTiming, out realHighTiming)) != 0)
                {
                    MessageBox.Show("Error " + i + " in InitPWM");
                    this.Close();
                    return;
                }
                if ((i = board.EnablePWM(module, 0, 0, 1, 1, 0, 0)) != 0)
                {
                    MessageBox.Show("Error " + i + " in EnablePWM");
                    this.Close();
                    return;
                }
                manualSetting.Text = manualSetting.Items[1].ToString();
                manualSetting_SelectedIndexChanged(null, null);
                resetButton.Checked = true;
                resetButton_CheckedChanged(null, null);
                oldModule = 1;
            }
        }

        void module2Selection_CheckedChanged(object sender, EventArgs e)
        {
            int i;
            uint realLowTiming, realHighTiming;

            // Same switch sequence as module 0, for module 2.
            if (module2Selection.Checked)
            {
                if (module2Selection.Checked)
                    module = 2;
                if ((i = board.DisablePWM(oldModule, 0)) != 0)
                {
                    MessageBox.Show("Error " + i + " in DisablePWM");
                    this.Close();
                    return;
                }
                if ((i = board.InitPWM(module, 0, 3, 1, 2,
                    out realLowTiming, out realHighTiming)) != 0)
                {
                    MessageBox.Show("Error " + i + " in InitPWM");
                    this.Close();
                    return;
                }
                if ((i = board.EnablePWM(module, 0, 0, 1, 1, 0, 0)) != 0)
                {
                    MessageBox.Show("Error " + i + " in EnablePWM");
                    this.Close();
                    return;
                }
                manualSetting.Text = manualSetting.Items[1].ToString();
                manualSetting_SelectedIndexChanged(null, null);
                resetButton.Checked = true;
                resetButton_CheckedChanged(null, null);
                oldModule = 2;
            }
        }

        void module3Selection_CheckedChanged(object sender, EventArgs e)
        {
            int i;
            uint realLowTiming, realHighTiming;

            // Same switch sequence as module 0, for module 3.
            if (module3Selection.Checked)
            {
                if (module3Selection.Checked)
                    module = 3;
                if ((i = board.DisablePWM(oldModule, 0)) != 0)
                {
                    MessageBox.Show("Error " + i + " in DisablePWM");
                    this.Close();
                    return;
                }
                if ((i = board.InitPWM(module, 0, 3, 1, 2,
                    out realLowTiming, out realHighTiming)) != 0)
                {
                    MessageBox.Show("Error " + i + " in InitPWM");
                    this.Close();
                    return;
                }
                if ((i = board.EnablePWM(module, 0, 0, 1, 1, 0, 0)) != 0)
                {
                    MessageBox.Show("Error " + i + " in EnablePWM");
                    this.Close();
                    return;
                }
                manualSetting.Text = manualSetting.Items[1].ToString();
                manualSetting_SelectedIndexChanged(null, null);
                resetButton.Checked = true;
                resetButton_CheckedChanged(null, null);
                oldModule = 3;
            }
        }
    }
}
