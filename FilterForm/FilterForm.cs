/*
 * Windows Forms window that writes an input filter setting to a PCI1710 board for a chosen module.
 * Picking a clock fills the filter list, and the list's selected index is the value sent to the
 * board. Both buttons check that all three choices are made and open board 0 on first use. They
 * keep the board in the shared field, then call SetInputFilter (inputs A–D) or SetInputFilterEFG.
 * A nonzero result shows the error code and closes the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PCI1710_NET;

namespace CounterCompareLogicInterrupt
{
    // Filter Form window
    public class Filter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owns readTimer, so disposing this container also releases the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox descGroup;
        private System.Windows.Forms.Label descLabel;
        private System.Windows.Forms.Timer readTimer;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox filterSelectionCombo;
        private System.Windows.Forms.ComboBox clockCombo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button filterButton;
        private System.Windows.Forms.Label modNumLabel;
        private System.Windows.Forms.ComboBox modNumCombo;
        private System.Windows.Forms.Button filterEFGButton;

        // PCI-1710 instance
        private PCI1710 board = null;


        // Clean up any resources being used
        protected override void Dispose(bool disposing)
        {
            // Only true when called through Dispose(), so managed components are not touched
            // during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        // Required method for Designer support
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Filter));
            this.descGroup = new System.Windows.Forms.GroupBox();
            this.descLabel = new System.Windows.Forms.Label();
            this.readTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.filterSelectionCombo = new System.Windows.Forms.ComboBox();
            this.clockCombo = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.filterButton = new System.Windows.Forms.Button();
            this.modNumLabel = new System.Windows.Forms.Label();
            this.modNumCombo = new System.Windows.Forms.ComboBox();
            this.filterEFGButton = new System.Windows.Forms.Button();
            this.descGroup.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // descGroup
            // 
            this.descGroup.Controls.Add(this.descLabel);
            this.descGroup.Location = new System.Drawing.Point(8, 11);
            this.descGroup.Name = "descGroup";
            this.descGroup.Size = new System.Drawing.Size(560, 46);
            this.descGroup.TabIndex = 0;
            this.descGroup.TabStop = false;
            this.descGroup.Text = "Description";
            // 
            // descLabel
            // 
            this.descLabel.Location = new System.Drawing.Point(13, 16);
            this.descLabel.Name = "descLabel";
            this.descLabel.Size = new System.Drawing.Size(541, 27);
            this.descLabel.TabIndex = 0;
            this.descLabel.Text = "This sample demonstrates how to set the filter for A, B, C, D and E, F, G";
            this.descLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // readTimer
            // 
            this.readTimer.Interval = 10;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.filterSelectionCombo);
            this.groupBox1.Controls.Add(this.clockCombo);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(8, 138);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(560, 64);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filter inputs A, B, C, D";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(345, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Filter selection";
            // 
            // filterSelectionCombo
            // 
            this.filterSelectionCombo.AllowDrop = true;
            this.filterSelectionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterSelectionCombo.FormattingEnabled = true;
            this.filterSelectionCombo.Location = new System.Drawing.Point(425, 26);
            this.filterSelectionCombo.Name = "filterSelectionCombo";
            this.filterSelectionCombo.Size = new System.Drawing.Size(129, 21);
            this.filterSelectionCombo.TabIndex = 3;
            // 
            // clockCombo
            // 
            this.clockCombo.AllowDrop = true;
            this.clockCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clockCombo.FormattingEnabled = true;
            this.clockCombo.Items.AddRange(new object[] {
            "33",
            "40"});
            this.clockCombo.Location = new System.Drawing.Point(47, 26);
            this.clockCombo.Name = "clockCombo";
            this.clockCombo.Size = new System.Drawing.Size(129, 21);
            this.clockCombo.TabIndex = 2;
            this.clockCombo.SelectedIndexChanged += new System.EventHandler(this.clockCombo_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Clock";
            // 
            // filterButton
            // 
            this.filterButton.Location = new System.Drawing.Point(8, 218);
            this.filterButton.Name = "filterButton";
            this.filterButton.Size = new System.Drawing.Size(176, 24);
            this.filterButton.TabIndex = 3;
            this.filterButton.Text = "Set filter ABCD";
            this.filterButton.Click += new System.EventHandler(this.filterButton_Click);
            // 
            // modNumLabel
            // 
            this.modNumLabel.AutoSize = true;
            this.modNumLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modNumLabel.Location = new System.Drawing.Point(14, 86);
            this.modNumLabel.Name = "modNumLabel";
            this.modNumLabel.Size = new System.Drawing.Size(80, 13);
            this.modNumLabel.TabIndex = 8;
            this.modNumLabel.Text = "Module number";
            // 
            // modNumCombo
            // 
            this.modNumCombo.AllowDrop = true;
            this.modNumCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modNumCombo.FormattingEnabled = true;
            this.modNumCombo.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.modNumCombo.Location = new System.Drawing.Point(104, 83);
            this.modNumCombo.Name = "modNumCombo";
            this.modNumCombo.Size = new System.Drawing.Size(129, 21);
            this.modNumCombo.TabIndex = 9;
            // 
            // filterEFGButton
            // 
            this.filterEFGButton.Location = new System.Drawing.Point(392, 218);
            this.filterEFGButton.Name = "filterEFGButton";
            this.filterEFGButton.Size = new System.Drawing.Size(176, 24);
            this.filterEFGButton.TabIndex = 10;
            this.filterEFGButton.Text = "Set filter EFG";
            this.filterEFGButton.Click += new System.EventHandler(this.filterEFGButton_Click);
            // 
            // Filter
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 256);
            this.Controls.Add(this.filterEFGButton);
            this.Controls.Add(this.modNumLabel);
            this.Controls.Add(this.modNumCombo);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.filterButton);
            this.Controls.Add(this.descGroup);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Filter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Filter";
            this.descGroup.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        // Constructor
        public Filter()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }
        /// <summary>
        /// Rebuilds the list on each clock change, and Clear keeps entries from repeating. Position
        /// is the setting: index 0 means no filter, and index n means 50·(n+1) ns, so "100 ns" is 1
        /// and "800 ns" is 15. Both clocks get the same list.
        /// </summary>
        private void clockCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            filterSelectionCombo.Items.Clear();
            filterSelectionCombo.Items.Add("filter not used");
            filterSelectionCombo.Items.Add("100 ns");
            filterSelectionCombo.Items.Add("150 ns");
            filterSelectionCombo.Items.Add("200 ns");
            filterSelectionCombo.Items.Add("250 ns");
            filterSelectionCombo.Items.Add("300 ns");
            filterSelectionCombo.Items.Add("350 ns");
            filterSelectionCombo.Items.Add("400 ns");
            filterSelectionCombo.Items.Add("450 ns");
            filterSelectionCombo.Items.Add("500 ns");
            filterSelectionCombo.Items.Add("550 ns");
            filterSelectionCombo.Items.Add("600 ns");
            filterSelectionCombo.Items.Add("650 ns");
            filterSelectionCombo.Items.Add("700 ns");
            filterSelectionCombo.Items.Add("750 ns");
            filterSelectionCombo.Items.Add("800 ns");
        }

        private void filterButton_Click(object sender, EventArgs e)
        {
            int err = 0;

            // A DropDownList combo has empty Text until an item is picked. The filter list stays
            // empty until a clock is chosen, so that check also requires a clock choice.
            if ((modNumCombo.Text == "") || (clockCombo.Text == "") || (filterSelectionCombo.Text == ""))
            {
                MessageBox.Show("Please fill all configuration fields");
                return;
            }

            if (board == null)
            {
                try
                {
                    // A null result is turned into an exception so it shares the failure message
                    // with a thrown error. The board field stays null, so the next click tries
                    // again.
                    board = PCI1710.OpenBoard(0);
                    if (board == null)
                    {
                        throw new Exception();
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Unable to open the board!\nPlease make sure that the board is plugged in and the driver is correctly installed.", "OpenBoard error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // call the SetInputFilter method of the board
            err = board.SetInputFilter(System.Convert.ToByte(modNumCombo.Text), System.Convert.ToByte(clockCombo.Text), System.Convert.ToByte(filterSelectionCombo.SelectedIndex));

            // The board received the module ("0"–"3"), the clock (33 or 40) and the list index as
            // bytes. Choosing "250 ns" sends 4. Any nonzero code counts as failure.
            if (err != 0)
            {
                // unable to set the filter
                MessageBox.Show("Error " + err + " in SetInputFilter!", "SetInputFilter error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // This is the main window run by Program, so closing it after a failure ends the
                // application.
                this.Close();
                return;
            }

            MessageBox.Show("Filter set successfully!");
        }

        private void filterEFGButton_Click(object sender, EventArgs e)
        {
            int err = 0;

            if ((modNumCombo.Text == "") || (clockCombo.Text == "") || (filterSelectionCombo.Text == ""))
            {
                MessageBox.Show("Please fill all configuration fields");
                return;
            }

            // The clock is checked here but not passed to SetInputFilterEFG, which gets only the
            // module and the filter index.
            if (clockCombo.Text != "40")
            {
                MessageBox.Show("Only 40MHz clock is available for filterEFG");
                return;
            }

            if (board == null)
            {
                try
                {
                    board = PCI1710.OpenBoard(0);
                    if (board == null)
                    {
                        throw new Exception();
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Unable to open the board!\nPlease make sure that the board is plugged in and the driver is correctly installed.", "OpenBoard error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // call the SetInputFilterEFG method of the board
            err = board.SetInputFilterEFG(System.Convert.ToByte(modNumCombo.Text), System.Convert.ToByte(filterSelectionCombo.SelectedIndex));

            // Nonzero means the EFG setting failed. The board stays open in the field even though
            // the window then closes.
            if (err != 0)
            {
                // unable to set the filter
                MessageBox.Show("Error " + err + " in SetInputFilterEFG!", "SetInputFilter error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }

            MessageBox.Show("FilterEFG set successfully!");
        }
    }
}
