/*
 * Drives the digital outputs of board 0 through the PCIe1711_NET library from a WinForms form.
 * Every checkbox or radio-button handler turns its control's state into a board call on the module
 * index held in module, and treats any nonzero return as an error to show. Load opens the board,
 * puts all four modules into configuration (1, 1) with mask 0, clears output memory, and then
 * checks controls whose handlers finish the setup, ending with module 0. Closing the form repeats
 * the per-module reset. Setting a control's Checked property in code raises its CheckedChanged
 * handler, so the handlers call each other through the controls. Several of them force
 * outputMemoryCheckBox on for a while and keep its earlier state in memory.
 */
using System;
using System.Windows.Forms;
using PCIe1711_NET;

namespace Digital_Outputs
{
    public partial class Digital_Outputs : Form
    {
        /// <summary>
        /// Index of the selected module, 0 to 3. Only the module radio handlers set it, and it is
        /// the first argument of every per-module board call made after Load.
        /// </summary>
        byte module;
        /// <summary>
        /// Second argument of SetPortConfiguration: 0 once the Input radio of channel A is chosen,
        /// 1 once Output is chosen.
        /// </summary>
        byte configA;
        /// <summary>
        /// Third argument of SetPortConfiguration, set to 0 or 1 by the channel B radios in the
        /// same way as configA.
        /// </summary>
        byte configB;
        /// <summary>
        /// Status of the latest board call that stored its result here. The code treats any value
        /// other than 0 as a failure and shows it in a message box.
        /// </summary>
        int returnValue;
        /// <summary>
        /// Saved state of outputMemoryCheckBox, 1 for checked and 0 for not, kept while a handler
        /// forces that box on. The input and module handlers all share this one field, so each of
        /// them restores it before the next one saves over it.
        /// </summary>
        int memory;

        // Declaration of 'board' object of the class PCIe1711 which enables you to 
        // access functions of the PCIe1711_NET library. 
        PCIe1711 board;

        /// <summary>
        /// The designer sets Checked on inputA and inputB before attaching their handlers, so
        /// building the controls raises no handler while board is still null.
        /// </summary>
        public Digital_Outputs()
        {
            InitializeComponent();
            module = 0;
            configA = 0;
            configB = 0;
            returnValue = 0;
            memory = 0;
        }

        /// <summary>
        /// Board setup has to finish before the last three assignments, because each of them raises
        /// handlers that call board.
        /// </summary>
        private void Digital_Outputs_Load(object sender, EventArgs e)
        {
            byte i = 0;
            // OpenBoard(0) asks for the first board. A null result closes the form before any
            // handler can reach board.
            board = PCIe1711.OpenBoard(0);
            if (board == null)
            {
                MessageBox.Show("Error while opening board 0");
                Close();
                return;
            }

            // Resets modules 0 to 3 with configuration (1, 1) and SetDigitalOutputsOn with mask 0,
            // the same pair of calls the closing handler makes. A configuration failure closes the
            // form, while a failure of the second call is only reported and the loop goes on.
            for (i = 0; i < 4; i++)
            {
                if ((returnValue = board.SetPortConfiguration(i, 1, 1)) != 0)
                {
                    MessageBox.Show("Error while configuring the channels A and B: " + returnValue);
                    Close();
                    return;
                }
                if ((returnValue = board.SetDigitalOutputsOn(i, 0)) != 0)
                {
                    MessageBox.Show("Error while setting all the digital outputs off: " + returnValue);
                }
            }

            // Output memory starts off, which matches the unchecked outputMemoryCheckBox from the
            // designer.
            if ((returnValue = board.SetDigitalOutputMemory(0)) != 0)
            {
                MessageBox.Show("Error while setting output memory off: " + returnValue);
                Close();
                return;
            }
            // Each assignment raises handlers in turn. Checking outputA unchecks inputA in its
            // group and sends SetPortConfiguration(0, 1, 0), since configB is still 0. Checking
            // outputB then sends (0, 1, 1). Checking module0Selection runs the full module reset
            // for module 0.
            outputA.Checked = true;
            outputB.Checked = true;
            module0Selection.Checked = true;
        }

        /// <summary>
        /// Leaves every module in configuration (1, 1) with mask 0 written through
        /// SetDigitalOutputsOn. If Load could not open the board, board is null and nothing is
        /// sent.
        /// </summary>
        private void Digital_Outputs_FormClosing(object sender, FormClosingEventArgs e)
        {
            byte i = 0;
            if (board == null)
            {
                return;
            }
            for (i = 0; i < 4; i++)
            {
                if ((returnValue = board.SetPortConfiguration(i, 1, 1)) != 0)
                {
                    MessageBox.Show("Error while configuring the channels A and B: " + returnValue);
                    Close();
                    return;
                }
                if ((returnValue = board.SetDigitalOutputsOn(i, 0)) != 0)
                {
                    MessageBox.Show("Error while setting all the digital outputs off: " + returnValue);
                }
            }
        }

        /// <summary>
        /// Handles output H, which uses bit mask 1; A uses 2 and B uses 4. With output memory
        /// checked, each change of a box goes to the board on its own, on or off. With it unchecked
        /// the three boxes act as one choice: checking a box sends SetDigitalOutputsOn and clears
        /// the other two boxes in the form, while unchecking makes no board call.
        /// </summary>
        private void output0CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // We can enter here programmatically or by clicking on the CheckBox
            if (outputMemoryCheckBox.Checked)
            {
                // In this case, the output memory is enabled and we will write the checkbox state
                // to the output.
                if (output0CheckBox.Checked == true)
                {
                    if ((returnValue = board.SetDigitalOutputsOn(module, 1)) != 0)
                    {
                        MessageBox.Show("Error while setting digital output H on: " + returnValue);
                        return;
                    }
                }
                else if (output0CheckBox.Checked == false)
                {
                    if ((returnValue = board.SetDigitalOutputsOff(module, 1)) != 0)
                    {
                        MessageBox.Show("Error while setting digital output H off: " + returnValue);
                        return;
                    }
                }
            }
            else if (outputMemoryCheckBox.Checked == false)
            {
                // Memory off: the three boxes behave like one exclusive choice.
                if (output0CheckBox.Checked == true)
                {
                    // The output is on, then we set the output on
                    if ((returnValue = board.SetDigitalOutputsOn(module, 1)) != 0)
                    {
                        MessageBox.Show("Error while setting digital output H on: " + returnValue);
                    }
                    // We set the two other outputs off
                    output1CheckBox.Checked = false;
                    // Clearing A and B raises their handlers. Since H is now checked, they only
                    // run the at-least-one check, so this handler is not entered again.
                    output2CheckBox.Checked = false;
                    return;
                }
                else if (output0CheckBox.Checked == false)
                {
                    // Reached when H is unchecked with memory off. If neither A nor B is checked,
                    // the box is checked again, which re-enters this handler through its true
                    // branch and sends SetDigitalOutputsOn(module, 1) once more.
                    if (output0CheckBox.Checked == false && output1CheckBox.Checked == false && output2CheckBox.Checked == false)
                    {
                        // At least one checkBox must be on
                        output0CheckBox.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as the H handler, with mask 2 for output A. While channel A is an input,
        /// inputA_CheckedChanged keeps this box disabled.
        /// </summary>
        private void output1CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // We can enter here programmatically or by clicking on the CheckBox
            if (outputMemoryCheckBox.Checked)
            {
                // In this case, the output memory is enabled and we will write the checkbox state
                // to the output.
                if (output1CheckBox.Checked == true)
                {
                    if ((returnValue = board.SetDigitalOutputsOn(module, 2)) != 0)
                    {
                        MessageBox.Show("Error while setting digital output A on: " + returnValue);
                        return;
                    }
                }
                else if (output1CheckBox.Checked == false)
                {
                    if ((returnValue = board.SetDigitalOutputsOff(module, 2)) != 0)
                    {
                        MessageBox.Show("Error while setting digital output A off: " + returnValue);
                        return;
                    }
                }
            }
            else if (outputMemoryCheckBox.Checked == false)
            {
                if (output1CheckBox.Checked == true)
                {
                    // The output is on, then we set the output on
                    if ((returnValue = board.SetDigitalOutputsOn(module, 2)) != 0)
                    {
                        MessageBox.Show("Error while setting digital output A on: " + returnValue);
                    }
                    // We set the two other outputs off
                    output0CheckBox.Checked = false;
                    output2CheckBox.Checked = false;
                    return;
                }
                else if (output1CheckBox.Checked == false)
                {
                    // With memory off this box can only go unchecked while H or B stays checked.
                    // Otherwise it is checked again, which re-enters the handler through its true
                    // branch.
                    if (output1CheckBox.Checked == false && output0CheckBox.Checked == false && output2CheckBox.Checked == false)
                    {
                        // At least one checkBox must be on
                        output1CheckBox.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as the H handler, with mask 4 for output B. While channel B is an input,
        /// inputB_CheckedChanged keeps this box disabled.
        /// </summary>
        private void output2CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // We can enter here programmatically or by clicking on the CheckBox
            if (outputMemoryCheckBox.Checked)
            {
                // In this case, the output memory is enabled and we will write the checkbox state
                // to the output.
                if (output2CheckBox.Checked == true)
                {
                    if ((returnValue = board.SetDigitalOutputsOn(module, 4)) != 0)
                    {
                        MessageBox.Show("Error while setting digital output B on: " + returnValue);
                        return;
                    }
                }
                else if (output2CheckBox.Checked == false)
                {
                    if ((returnValue = board.SetDigitalOutputsOff(module, 4)) != 0)
                    {
                        MessageBox.Show("Error while setting digital output B off: " + returnValue);
                        return;
                    }
                }
            }
            else if (outputMemoryCheckBox.Checked == false)
            {
                if (output2CheckBox.Checked == true)
                {
                    // The output is on, then we set the output on
                    if ((returnValue = board.SetDigitalOutputsOn(module, 4)) != 0)
                    {
                        MessageBox.Show("Error while setting digital output B on: " + returnValue);
                    }
                    // We set the two other outputs off
                    output0CheckBox.Checked = false;
                    output1CheckBox.Checked = false;
                    return;
                }
                else if (output2CheckBox.Checked == false)
                {
                    if (output2CheckBox.Checked == false && output0CheckBox.Checked == false && output1CheckBox.Checked == false)
                    {
                        // At least one checkBox must be on
                        output2CheckBox.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the box to SetDigitalOutputMemory: 1 when checked and 0 when not. The module
        /// handlers also call it directly with null arguments, which works because neither argument
        /// is read. The status goes into the local returnCode, so returnValue keeps its last value.
        /// </summary>
        private void outputMemoryCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // We can enter here programmatically or by clicking on the CheckBox
            // If checked, the output memory is enabled, otherwise it is disabled
            int returnCode;
            if (outputMemoryCheckBox.Checked)
            {
                if ((returnCode = board.SetDigitalOutputMemory(1)) != 0)
                {
                    MessageBox.Show("Error while setting digital output memory on: " + returnCode);
                    return;
                }
            }
            else
            {
                if ((returnCode = board.SetDigitalOutputMemory(0)) != 0)
                {
                    MessageBox.Show("Error while setting digital output memory off: " + returnCode);
                }
            }
        }

        /// <summary>
        /// Acts only when this radio becomes checked, since unchecking it also raises
        /// CheckedChanged. Output memory is forced on so that clearing output1CheckBox reaches the
        /// board as SetDigitalOutputsOff(module, 2), instead of meeting the at-least-one check,
        /// which could check it again. The saved memory state is then put back, which raises
        /// outputMemoryCheckBox_CheckedChanged again only if the state differs.
        /// </summary>
        private void inputA_CheckedChanged(object sender, EventArgs e)
        {
            if (inputA.Checked)
            {
                // Backup outputMemoryCheckBox status
                configA = 0;
                if (outputMemoryCheckBox.Checked == true)
                {
                    memory = 1;
                }
                else if (outputMemoryCheckBox.Checked == false)
                {
                    memory = 0;
                }

                outputMemoryCheckBox.Checked = true;
                output1CheckBox.Checked = false;

                // outputMemoryCheckBox status restore from backup
                if (memory == 0)
                {
                    outputMemoryCheckBox.Checked = false;
                }
                else if (memory == 1)
                {
                    outputMemoryCheckBox.Checked = true;
                }

                // A disabled box cannot be clicked, so output A stays out of reach until
                // outputA_CheckedChanged enables the box again.
                output1CheckBox.Enabled = false;

                // configB keeps its last value, so only channel A changes. A failure here closes
                // the form.
                if ((returnValue = board.SetPortConfiguration(module, configA, configB)) != 0)
                {
                    MessageBox.Show("Error while configuring the channels A and B: " + returnValue);
                    Close();
                    return;
                }
                if (output1CheckBox.Checked == true)
                {
                    output1CheckBox.Checked = false;
                }
            }
        }

        /// <summary>
        /// Sets channel A to 1 with channel B unchanged and enables the A box again. Its Checked
        /// state is left as it was, so the box stays unchecked until it is clicked.
        /// </summary>
        private void outputA_CheckedChanged(object sender, EventArgs e)
        {
            if (outputA.Checked)
            {
                // Set the chosen configuration
                configA = 1;
                output1CheckBox.Enabled = true;
                if ((returnValue = board.SetPortConfiguration(module, configA, configB)) != 0)
                {
                    MessageBox.Show("Error while configuring the channels A and B: " + returnValue);
                    Close();
                    return;
                }
            }
        }
        /// <summary>
        /// Same steps as inputA_CheckedChanged for channel B: configB is set to 0, output2CheckBox
        /// is cleared under forced memory, so its change goes out with mask 4, and the saved memory
        /// state is put back.
        /// </summary>
        private void inputB_CheckedChanged(object sender, EventArgs e)
        {
            if (inputB.Checked)
            {
                // Backup outputMemoryCheckBox status
                configB = 0;
                if (outputMemoryCheckBox.Checked == true)
                {
                    memory = 1;
                }
                else if (outputMemoryCheckBox.Checked == false)
                {
                    memory = 0;
                }

                outputMemoryCheckBox.Checked = true;
                output2CheckBox.Checked = false;

                // outputMemoryCheckBox status restore from backup
                if (memory == 0)
                {
                    outputMemoryCheckBox.Checked = false;
                }
                else if (memory == 1)
                {
                    outputMemoryCheckBox.Checked = true;
                }

                // The B box stays disabled until outputB_CheckedChanged enables it again.
                output2CheckBox.Enabled = false;

                // Configure the channel
                if ((returnValue = board.SetPortConfiguration(module, configA, configB)) != 0)
                {
                    MessageBox.Show("Error while configuring the channels A and B: " + returnValue);
                    Close();
                    return;
                }
                if (output2CheckBox.Checked == true)
                {
                    output2CheckBox.Checked = false;
                }
            }
        }

        /// <summary>
        /// Sets channel B to 1 with channel A unchanged and enables the B box, whose Checked state
        /// is left as it was.
        /// </summary>
        private void outputB_CheckedChanged(object sender, EventArgs e)
        {
            if (outputB.Checked)
            {
                // Set the chosen configuration
                configB = 1;
                output2CheckBox.Enabled = true;
                
                if ((returnValue = board.SetPortConfiguration(module, configA, configB)) != 0)
                {
                    MessageBox.Show("Error while configuring the channels A and B: " + returnValue);
                    Close();
                    return;
                }
            }
        }

        /// <summary>
        /// Acts only for the radio being checked; the radio being unchecked in the same group also
        /// raises its handler, which does nothing. module is set first because every board call
        /// made below, directly or through a raised handler, uses it. With memory forced on,
        /// clearing the three output boxes sends SetDigitalOutputsOff for masks 1, 2 and 4 on the
        /// new module, each only if that box had been checked.
        /// </summary>
        private void module0Selection_CheckedChanged(object sender, EventArgs e)
        {
            if (module0Selection.Checked)
            {
                module = 0;

                // Backup outputMemoryCheckBox status
                if (outputMemoryCheckBox.Checked == true)
                {
                    memory = 1;
                }
                else if (outputMemoryCheckBox.Checked == false)
                {
                    memory = 0;
                }
                 outputMemoryCheckBox.Checked = true;

                // Initialize
                inputA.Checked = false;
                inputB.Checked = false;
                outputA.Checked = true;
                outputB.Checked = true;
                output0CheckBox.Checked = false;
                output1CheckBox.Checked = false;
                output2CheckBox.Checked = false;

                // Instead of sending an event to every function that depends on CheckBoxChecked,
                // call manually every function
                outputMemoryCheckBox_CheckedChanged(null, null);
                inputA_CheckedChanged(null, null);
                inputB_CheckedChanged(null, null);
                outputA_CheckedChanged(null, null);
                outputB_CheckedChanged(null, null);
                output0CheckBox_CheckedChanged(null, null);
                output1CheckBox_CheckedChanged(null, null);
                output2CheckBox_CheckedChanged(null, null);

                // outputMemoryCheckBox status restore from backup
                if (memory == 0)
                {
                    outputMemoryCheckBox.Checked = false;
                }
                else if (memory == 1)
                {
                    outputMemoryCheckBox.Checked = true;
                }
                outputMemoryCheckBox_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Same sequence as module0Selection_CheckedChanged with module 1, so all three outputs of
        /// module 1 end up cleared and both channels set to output.
        /// </summary>
        private void module1Selection_CheckedChanged(object sender, EventArgs e)
        {
            if (module1Selection.Checked)
            {
                module = 1;

                // Backup outputMemoryCheckBox status
                if (outputMemoryCheckBox.Checked == true)
                {
                    memory = 1;
                }
                else if (outputMemoryCheckBox.Checked == false)
                {
                    memory = 0;
                }
                outputMemoryCheckBox.Checked = true;

                // Initialize
                inputA.Checked = false;
                inputB.Checked = false;
                outputA.Checked = true;
                outputB.Checked = true;
                output0CheckBox.Checked = false;
                output1CheckBox.Checked = false;
                output2CheckBox.Checked = false;

                // Instead of sending an event to every function that depends on CheckBoxChecked,
                // call manually every function
                outputMemoryCheckBox_CheckedChanged(null, null);
                inputA_CheckedChanged(null, null);
                inputB_CheckedChanged(null, null);
                outputA_CheckedChanged(null, null);
                outputB_CheckedChanged(null, null);
                output0CheckBox_CheckedChanged(null, null);
                output1CheckBox_CheckedChanged(null, null);
                output2CheckBox_CheckedChanged(null, null);

                // outputMemoryCheckBox status restore from backup
                if (memory == 0)
                {
                    outputMemoryCheckBox.Checked = false;
                }
                else if (memory == 1)
                {
                    outputMemoryCheckBox.Checked = true;
                }
                outputMemoryCheckBox_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Same sequence as module0Selection_CheckedChanged with module 2, so all three outputs of
        /// module 2 end up cleared and both channels set to output.
        /// </summary>
        private void module2Selection_CheckedChanged(object sender, EventArgs e)
        {
            if (module2Selection.Checked)
            {
                module = 2;

                // Backup outputMemoryCheckBox status
                if (outputMemoryCheckBox.Checked == true)
                {
                    memory = 1;
                }
                else if (outputMemoryCheckBox.Checked == false)
                {
                    memory = 0;
                }
                outputMemoryCheckBox.Checked = true;

                // Initialize
                inputA.Checked = false;
                inputB.Checked = false;
                outputA.Checked = true;
                outputB.Checked = true;
                output0CheckBox.Checked = false;
                output1CheckBox.Checked = false;
                output2CheckBox.Checked = false;

                // Instead of sending an event to every function that depends on CheckBoxChecked,
                // call manually every function
                outputMemoryCheckBox_CheckedChanged(null, null);
                inputA_CheckedChanged(null, null);
                inputB_CheckedChanged(null, null);
                outputA_CheckedChanged(null, null);
                outputB_CheckedChanged(null, null);
                output0CheckBox_CheckedChanged(null, null);
                output1CheckBox_CheckedChanged(null, null);
                output2CheckBox_CheckedChanged(null, null);

                // outputMemoryCheckBox status restore from backup
                if (memory == 0)
                {
                    outputMemoryCheckBox.Checked = false;
                }
                else if (memory == 1)
                {
                    outputMemoryCheckBox.Checked = true;
                }
                outputMemoryCheckBox_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// Same sequence as module0Selection_CheckedChanged with module 3, the highest module index
        /// that Load and closing reset.
        /// </summary>
        private void module3Selection_CheckedChanged(object sender, EventArgs e)
        {
            if (module3Selection.Checked)
            {
                module = 3;

                // Backup outputMemoryCheckBox status
                if (outputMemoryCheckBox.Checked == true)
                {
                    memory = 1;
                }
                else if (outputMemoryCheckBox.Checked == false)
                {
                    memory = 0;
                }
                outputMemoryCheckBox.Checked = true;

                // Initialize
                inputA.Checked = false;
                inputB.Checked = false;
                outputA.Checked = true;
                outputB.Checked = true;
                output0CheckBox.Checked = false;
                output1CheckBox.Checked = false;
                output2CheckBox.Checked = false;

                // Instead of sending an event to every function that depends on CheckBoxChecked,
                // call manually every function
                outputMemoryCheckBox_CheckedChanged(null, null);
                inputA_CheckedChanged(null, null);
                inputB_CheckedChanged(null, null);
                outputA_CheckedChanged(null, null);
                outputB_CheckedChanged(null, null);
                output0CheckBox_CheckedChanged(null, null);
                output1CheckBox_CheckedChanged(null, null);
                output2CheckBox_CheckedChanged(null, null);

                // outputMemoryCheckBox status restore from backup
                if (memory == 0)
                {
                    outputMemoryCheckBox.Checked = false;
                }
                else if (memory == 1)
                {
                    outputMemoryCheckBox.Checked = true;
                }
                outputMemoryCheckBox_CheckedChanged(null, null);
            }
        }
    }
}
