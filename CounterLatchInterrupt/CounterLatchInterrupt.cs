/*
 * A Windows Forms sample that sets up a counter module on a PCIe1711 board, arms its two
 * external-strobe latch interrupts, and shows how many interrupts arrived on each strobe together
 * with the last reported value. The first Start opens board 0, registers the board's interrupt
 * routine and subscribes the event handler. Each Start then turns the combo selections into byte
 * codes for InitCounter, InitExternalStrobe (strobes 0 and 1) and EnableLatchInterrupt, in that
 * order. Stop disables the latch interrupt and Clear clears the counter value, both for the module
 * number shown in the combo. The board field and the two strobe counters are shared by the button
 * handlers and the interrupt handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PCIe1711_NET;

namespace CounterLatchInterrupt
{
    public class CounterLatchInterrupt : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox descGroup;
        private System.Windows.Forms.Label descLabel;
        private System.Windows.Forms.GroupBox counterGroup;
        private System.Windows.Forms.Label cnt1OptionLabel;
        private System.Windows.Forms.Label cnt1ModeLabel;
        private System.Windows.Forms.ComboBox cnt1OptionCombo;
        private System.Windows.Forms.ComboBox cnt1ModeCombo;
        private System.Windows.Forms.GroupBox latchGroup;
        private System.Windows.Forms.Label strobeALabel;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.GroupBox infoGroup;
        private System.Windows.Forms.Label modNumLabel;
        private System.Windows.Forms.ComboBox modNumCombo;
        private System.Windows.Forms.Label cnt2OptionLabel;
        private System.Windows.Forms.Label modRangeLabel;
        private System.Windows.Forms.Label cnt2ModeLabel;
        private System.Windows.Forms.ComboBox modRangeCombo;
        private System.Windows.Forms.ComboBox cnt2OptionCombo;
        private System.Windows.Forms.ComboBox cnt2ModeCombo;
        private System.Windows.Forms.Label interruptACntLabel;
        private System.Windows.Forms.Label interruptACntLabel2;
        private System.Windows.Forms.Label strobeBLabel;
        private System.Windows.Forms.ComboBox strobeBCombo;
        private System.Windows.Forms.ComboBox strobeACombo;
        private System.Windows.Forms.Label interruptBCntLabel;
        private System.Windows.Forms.Label interruptBCntLabel2;
        private System.Windows.Forms.Label valueLabel;
        private System.Windows.Forms.Label valueLabel2;

        /// <summary>
        /// Null until the first Start opens it; after that it stays set for the life of the form,
        /// so later Starts skip opening and registering.
        /// </summary>
        private PCIe1711 board;
        /// <summary>
        /// Count of events with bit 0 of the interrupt mask set; zeroed at every Start.
        /// </summary>
        private int strobeACounter;
        /// <summary>
        /// Count of events with bit 1 of the interrupt mask set; zeroed at every Start.
        /// </summary>
        private int strobeBCounter;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CounterLatchInterrupt));
            this.descGroup = new System.Windows.Forms.GroupBox();
            this.descLabel = new System.Windows.Forms.Label();
            this.counterGroup = new System.Windows.Forms.GroupBox();
            this.cnt2OptionLabel = new System.Windows.Forms.Label();
            this.cnt1OptionLabel = new System.Windows.Forms.Label();
            this.modRangeLabel = new System.Windows.Forms.Label();
            this.modNumLabel = new System.Windows.Forms.Label();
            this.cnt2ModeLabel = new System.Windows.Forms.Label();
            this.cnt1ModeLabel = new System.Windows.Forms.Label();
            this.modRangeCombo = new System.Windows.Forms.ComboBox();
            this.modNumCombo = new System.Windows.Forms.ComboBox();
            this.cnt2OptionCombo = new System.Windows.Forms.ComboBox();
            this.cnt1OptionCombo = new System.Windows.Forms.ComboBox();
            this.cnt2ModeCombo = new System.Windows.Forms.ComboBox();
            this.cnt1ModeCombo = new System.Windows.Forms.ComboBox();
            this.latchGroup = new System.Windows.Forms.GroupBox();
            this.strobeBLabel = new System.Windows.Forms.Label();
            this.strobeALabel = new System.Windows.Forms.Label();
            this.strobeBCombo = new System.Windows.Forms.ComboBox();
            this.strobeACombo = new System.Windows.Forms.ComboBox();
            this.stopButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.clearButton = new System.Windows.Forms.Button();
            this.infoGroup = new System.Windows.Forms.GroupBox();
            this.valueLabel = new System.Windows.Forms.Label();
            this.interruptBCntLabel = new System.Windows.Forms.Label();
            this.interruptACntLabel = new System.Windows.Forms.Label();
            this.valueLabel2 = new System.Windows.Forms.Label();
            this.interruptBCntLabel2 = new System.Windows.Forms.Label();
            this.interruptACntLabel2 = new System.Windows.Forms.Label();
            this.descGroup.SuspendLayout();
            this.counterGroup.SuspendLayout();
            this.latchGroup.SuspendLayout();
            this.infoGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // descGroup
            // 
            this.descGroup.Controls.Add(this.descLabel);
            this.descGroup.Location = new System.Drawing.Point(8, 11);
            this.descGroup.Name = "descGroup";
            this.descGroup.Size = new System.Drawing.Size(471, 46);
            this.descGroup.TabIndex = 0;
            this.descGroup.TabStop = false;
            this.descGroup.Text = "Description";
            // 
            // descLabel
            // 
            this.descLabel.Location = new System.Drawing.Point(13, 16);
            this.descLabel.Name = "descLabel";
            this.descLabel.Size = new System.Drawing.Size(447, 27);
            this.descLabel.TabIndex = 0;
            this.descLabel.Text = "This sample demonstrates the incremental counter latch interrupt feature.";
            this.descLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // counterGroup
            // 
            this.counterGroup.Controls.Add(this.cnt2OptionLabel);
            this.counterGroup.Controls.Add(this.cnt1OptionLabel);
            this.counterGroup.Controls.Add(this.modRangeLabel);
            this.counterGroup.Controls.Add(this.modNumLabel);
            this.counterGroup.Controls.Add(this.cnt2ModeLabel);
            this.counterGroup.Controls.Add(this.cnt1ModeLabel);
            this.counterGroup.Controls.Add(this.modRangeCombo);
            this.counterGroup.Controls.Add(this.modNumCombo);
            this.counterGroup.Controls.Add(this.cnt2OptionCombo);
            this.counterGroup.Controls.Add(this.cnt1OptionCombo);
            this.counterGroup.Controls.Add(this.cnt2ModeCombo);
            this.counterGroup.Controls.Add(this.cnt1ModeCombo);
            this.counterGroup.Location = new System.Drawing.Point(8, 63);
            this.counterGroup.Name = "counterGroup";
            this.counterGroup.Size = new System.Drawing.Size(471, 110);
            this.counterGroup.TabIndex = 1;
            this.counterGroup.TabStop = false;
            this.counterGroup.Text = "Counter configuration";
            // 
            // cnt2OptionLabel
            // 
            this.cnt2OptionLabel.AutoSize = true;
            this.cnt2OptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cnt2OptionLabel.Location = new System.Drawing.Point(241, 73);
            this.cnt2OptionLabel.Name = "cnt2OptionLabel";
            this.cnt2OptionLabel.Size = new System.Drawing.Size(85, 13);
            this.cnt2OptionLabel.TabIndex = 10;
            this.cnt2OptionLabel.Text = "Counter 2 option";
            this.cnt2OptionLabel.Visible = false;
            // 
            // cnt1OptionLabel
            // 
            this.cnt1OptionLabel.AutoSize = true;
            this.cnt1OptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cnt1OptionLabel.Location = new System.Drawing.Point(6, 73);
            this.cnt1OptionLabel.Name = "cnt1OptionLabel";
            this.cnt1OptionLabel.Size = new System.Drawing.Size(85, 13);
            this.cnt1OptionLabel.TabIndex = 6;
            this.cnt1OptionLabel.Text = "Counter 1 option";
            // 
            // modRangeLabel
            // 
            this.modRangeLabel.AutoSize = true;
            this.modRangeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modRangeLabel.Location = new System.Drawing.Point(241, 19);
            this.modRangeLabel.Name = "modRangeLabel";
            this.modRangeLabel.Size = new System.Drawing.Size(72, 13);
            this.modRangeLabel.TabIndex = 2;
            this.modRangeLabel.Text = "Module range";
            // 
            // modNumLabel
            // 
            this.modNumLabel.AutoSize = true;
            this.modNumLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modNumLabel.Location = new System.Drawing.Point(6, 19);
            this.modNumLabel.Name = "modNumLabel";
            this.modNumLabel.Size = new System.Drawing.Size(80, 13);
            this.modNumLabel.TabIndex = 0;
            this.modNumLabel.Text = "Module number";
            // 
            // cnt2ModeLabel
            // 
            this.cnt2ModeLabel.AutoSize = true;
            this.cnt2ModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cnt2ModeLabel.Location = new System.Drawing.Point(241, 46);
            this.cnt2ModeLabel.Name = "cnt2ModeLabel";
            this.cnt2ModeLabel.Size = new System.Drawing.Size(82, 13);
            this.cnt2ModeLabel.TabIndex = 8;
            this.cnt2ModeLabel.Text = "Counter 2 mode";
            this.cnt2ModeLabel.Visible = false;
            // 
            // cnt1ModeLabel
            // 
            this.cnt1ModeLabel.AutoSize = true;
            this.cnt1ModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cnt1ModeLabel.Location = new System.Drawing.Point(6, 46);
            this.cnt1ModeLabel.Name = "cnt1ModeLabel";
            this.cnt1ModeLabel.Size = new System.Drawing.Size(82, 13);
            this.cnt1ModeLabel.TabIndex = 4;
            this.cnt1ModeLabel.Text = "Counter 1 mode";
            // 
            // modRangeCombo
            // 
            this.modRangeCombo.AllowDrop = true;
            this.modRangeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modRangeCombo.FormattingEnabled = true;
            this.modRangeCombo.Items.AddRange(new object[] {
            "1x 32bit",
            "2x 16bit"});
            this.modRangeCombo.Location = new System.Drawing.Point(331, 16);
            this.modRangeCombo.Name = "modRangeCombo";
            this.modRangeCombo.Size = new System.Drawing.Size(129, 21);
            this.modRangeCombo.TabIndex = 3;
            this.modRangeCombo.SelectedIndexChanged += new System.EventHandler(this.modRangeCombo_SelectedIndexChanged);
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
            this.modNumCombo.Location = new System.Drawing.Point(96, 16);
            this.modNumCombo.Name = "modNumCombo";
            this.modNumCombo.Size = new System.Drawing.Size(129, 21);
            this.modNumCombo.TabIndex = 1;
            // 
            // cnt2OptionCombo
            // 
            this.cnt2OptionCombo.AllowDrop = true;
            this.cnt2OptionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cnt2OptionCombo.FormattingEnabled = true;
            this.cnt2OptionCombo.Location = new System.Drawing.Point(331, 70);
            this.cnt2OptionCombo.Name = "cnt2OptionCombo";
            this.cnt2OptionCombo.Size = new System.Drawing.Size(129, 21);
            this.cnt2OptionCombo.TabIndex = 11;
            this.cnt2OptionCombo.Visible = false;
            // 
            // cnt1OptionCombo
            // 
            this.cnt1OptionCombo.AllowDrop = true;
            this.cnt1OptionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cnt1OptionCombo.FormattingEnabled = true;
            this.cnt1OptionCombo.Location = new System.Drawing.Point(96, 70);
            this.cnt1OptionCombo.Name = "cnt1OptionCombo";
            this.cnt1OptionCombo.Size = new System.Drawing.Size(129, 21);
            this.cnt1OptionCombo.TabIndex = 7;
            // 
            // cnt2ModeCombo
            // 
            this.cnt2ModeCombo.AllowDrop = true;
            this.cnt2ModeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cnt2ModeCombo.FormattingEnabled = true;
            this.cnt2ModeCombo.Items.AddRange(new object[] {
            "Direct",
            "Simple",
            "Double",
            "Quadruple"});
            this.cnt2ModeCombo.Location = new System.Drawing.Point(331, 43);
            this.cnt2ModeCombo.Name = "cnt2ModeCombo";
            this.cnt2ModeCombo.Size = new System.Drawing.Size(129, 21);
            this.cnt2ModeCombo.TabIndex = 9;
            this.cnt2ModeCombo.Visible = false;
            this.cnt2ModeCombo.SelectedIndexChanged += new System.EventHandler(this.cnt2ModeCombo_SelectedIndexChanged);
            // 
            // cnt1ModeCombo
            // 
            this.cnt1ModeCombo.AllowDrop = true;
            this.cnt1ModeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cnt1ModeCombo.FormattingEnabled = true;
            this.cnt1ModeCombo.Items.AddRange(new object[] {
            "Direct",
            "Simple",
            "Double",
            "Quadruple"});
            this.cnt1ModeCombo.Location = new System.Drawing.Point(96, 43);
            this.cnt1ModeCombo.Name = "cnt1ModeCombo";
            this.cnt1ModeCombo.Size = new System.Drawing.Size(129, 21);
            this.cnt1ModeCombo.TabIndex = 5;
            this.cnt1ModeCombo.SelectedIndexChanged += new System.EventHandler(this.cnt1ModeCombo_SelectedIndexChanged);
            // 
            // latchGroup
            // 
            this.latchGroup.Controls.Add(this.strobeBLabel);
            this.latchGroup.Controls.Add(this.strobeALabel);
            this.latchGroup.Controls.Add(this.strobeBCombo);
            this.latchGroup.Controls.Add(this.strobeACombo);
            this.latchGroup.Location = new System.Drawing.Point(8, 179);
            this.latchGroup.Name = "latchGroup";
            this.latchGroup.Size = new System.Drawing.Size(471, 64);
            this.latchGroup.TabIndex = 2;
            this.latchGroup.TabStop = false;
            this.latchGroup.Text = "Counter latch initialisation";
            // 
            // strobeBLabel
            // 
            this.strobeBLabel.AutoSize = true;
            this.strobeBLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.strobeBLabel.Location = new System.Drawing.Point(241, 29);
            this.strobeBLabel.Name = "strobeBLabel";
            this.strobeBLabel.Size = new System.Drawing.Size(87, 13);
            this.strobeBLabel.TabIndex = 2;
            this.strobeBLabel.Text = "External strobe B";
            // 
            // strobeALabel
            // 
            this.strobeALabel.AutoSize = true;
            this.strobeALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.strobeALabel.Location = new System.Drawing.Point(6, 29);
            this.strobeALabel.Name = "strobeALabel";
            this.strobeALabel.Size = new System.Drawing.Size(87, 13);
            this.strobeALabel.TabIndex = 0;
            this.strobeALabel.Text = "External strobe A";
            // 
            // strobeBCombo
            // 
            this.strobeBCombo.AllowDrop = true;
            this.strobeBCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.strobeBCombo.FormattingEnabled = true;
            this.strobeBCombo.Items.AddRange(new object[] {
            "Falling edge latch",
            "Rising edge latch"});
            this.strobeBCombo.Location = new System.Drawing.Point(331, 26);
            this.strobeBCombo.Name = "strobeBCombo";
            this.strobeBCombo.Size = new System.Drawing.Size(129, 21);
            this.strobeBCombo.TabIndex = 3;
            // 
            // strobeACombo
            // 
            this.strobeACombo.AllowDrop = true;
            this.strobeACombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.strobeACombo.FormattingEnabled = true;
            this.strobeACombo.Items.AddRange(new object[] {
            "Falling edge latch",
            "Rising edge latch"});
            this.strobeACombo.Location = new System.Drawing.Point(96, 26);
            this.strobeACombo.Name = "strobeACombo";
            this.strobeACombo.Size = new System.Drawing.Size(129, 21);
            this.strobeACombo.TabIndex = 1;
            // 
            // stopButton
            // 
            this.stopButton.Enabled = false;
            this.stopButton.Location = new System.Drawing.Point(252, 249);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(176, 24);
            this.stopButton.TabIndex = 4;
            this.stopButton.Text = "Stop the sample";
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(57, 249);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(176, 24);
            this.startButton.TabIndex = 3;
            this.startButton.Text = "Start the sample";
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // clearButton
            // 
            this.clearButton.Enabled = false;
            this.clearButton.Location = new System.Drawing.Point(155, 333);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(176, 24);
            this.clearButton.TabIndex = 6;
            this.clearButton.Text = "Clear counter";
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // infoGroup
            // 
            this.infoGroup.Controls.Add(this.valueLabel);
            this.infoGroup.Controls.Add(this.interruptBCntLabel);
            this.infoGroup.Controls.Add(this.interruptACntLabel);
            this.infoGroup.Controls.Add(this.valueLabel2);
            this.infoGroup.Controls.Add(this.interruptBCntLabel2);
            this.infoGroup.Controls.Add(this.interruptACntLabel2);
            this.infoGroup.Location = new System.Drawing.Point(8, 279);
            this.infoGroup.Name = "infoGroup";
            this.infoGroup.Size = new System.Drawing.Size(471, 48);
            this.infoGroup.TabIndex = 5;
            this.infoGroup.TabStop = false;
            this.infoGroup.Text = "Counter information";
            // 
            // valueLabel
            // 
            this.valueLabel.AutoSize = true;
            this.valueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueLabel.Location = new System.Drawing.Point(340, 23);
            this.valueLabel.Name = "valueLabel";
            this.valueLabel.Size = new System.Drawing.Size(37, 13);
            this.valueLabel.TabIndex = 4;
            this.valueLabel.Text = "Value:";
            // 
            // interruptBCntLabel
            // 
            this.interruptBCntLabel.AutoSize = true;
            this.interruptBCntLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.interruptBCntLabel.Location = new System.Drawing.Point(173, 23);
            this.interruptBCntLabel.Name = "interruptBCntLabel";
            this.interruptBCntLabel.Size = new System.Drawing.Size(118, 13);
            this.interruptBCntLabel.TabIndex = 2;
            this.interruptBCntLabel.Text = "Latch B interrupt count:";
            // 
            // interruptACntLabel
            // 
            this.interruptACntLabel.AutoSize = true;
            this.interruptACntLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.interruptACntLabel.Location = new System.Drawing.Point(6, 23);
            this.interruptACntLabel.Name = "interruptACntLabel";
            this.interruptACntLabel.Size = new System.Drawing.Size(118, 13);
            this.interruptACntLabel.TabIndex = 0;
            this.interruptACntLabel.Text = "Latch A interrupt count:";
            // 
            // valueLabel2
            // 
            this.valueLabel2.AutoSize = true;
            this.valueLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueLabel2.Location = new System.Drawing.Point(383, 23);
            this.valueLabel2.Name = "valueLabel2";
            this.valueLabel2.Size = new System.Drawing.Size(16, 13);
            this.valueLabel2.TabIndex = 5;
            this.valueLabel2.Text = "---";
            // 
            // interruptBCntLabel2
            // 
            this.interruptBCntLabel2.AutoSize = true;
            this.interruptBCntLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.interruptBCntLabel2.Location = new System.Drawing.Point(297, 23);
            this.interruptBCntLabel2.Name = "interruptBCntLabel2";
            this.interruptBCntLabel2.Size = new System.Drawing.Size(16, 13);
            this.interruptBCntLabel2.TabIndex = 3;
            this.interruptBCntLabel2.Text = "---";
            // 
            // interruptACntLabel2
            // 
            this.interruptACntLabel2.AutoSize = true;
            this.interruptACntLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.interruptACntLabel2.Location = new System.Drawing.Point(130, 23);
            this.interruptACntLabel2.Name = "interruptACntLabel2";
            this.interruptACntLabel2.Size = new System.Drawing.Size(16, 13);
            this.interruptACntLabel2.TabIndex = 1;
            this.interruptACntLabel2.Text = "---";
            // 
            // CounterLatchInterrupt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 366);
            this.Controls.Add(this.infoGroup);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.clearButton);
            this.Controls.Add(this.latchGroup);
            this.Controls.Add(this.counterGroup);
            this.Controls.Add(this.descGroup);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CounterLatchInterrupt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CounterLatchInterrupt";
            this.Load += new System.EventHandler(this.CounterLatchInterrupt_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CounterLatchInterrupt_FormClosing);
            this.descGroup.ResumeLayout(false);
            this.counterGroup.ResumeLayout(false);
            this.counterGroup.PerformLayout();
            this.latchGroup.ResumeLayout(false);
            this.latchGroup.PerformLayout();
            this.infoGroup.ResumeLayout(false);
            this.infoGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        public CounterLatchInterrupt()
        {
            InitializeComponent();
        }

        private void CounterLatchInterrupt_Load(object sender, System.EventArgs e)
        {
            // Defaults are module 0, 1x 32bit, Simple mode for both counters and rising edge for
            // both strobes.
            modNumCombo.Text = modNumCombo.Items[0].ToString();
            modRangeCombo.Text = modRangeCombo.Items[0].ToString();
            
            cnt1ModeCombo.Text = cnt1ModeCombo.Items[1].ToString();
            // The mode handlers are called directly so the option lists are filled before Start
            // reads them; they ignore sender and e, so null arguments are harmless.
            cnt1ModeCombo_SelectedIndexChanged(null, null);
            cnt2ModeCombo.Text = cnt2ModeCombo.Items[1].ToString();
            cnt2ModeCombo_SelectedIndexChanged(null, null);
            
            strobeACombo.Text = strobeACombo.Items[1].ToString();
            strobeBCombo.Text = strobeBCombo.Items[1].ToString();
        }

        private void CounterLatchInterrupt_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // The guard is needed because stopButton_Click dereferences board; when no Start has
            // opened the board, there is nothing to disable or reset.
            if (board != null)
            {
                stopButton_Click(null, null);               /* disable interrupt in the case the stop button is not pressed before closing the form */
                board.ResetBoardIntRoutine();               /* reset the board's interrupt routine */
            }
        }

        private void modRangeCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only the visibility of the counter 2 controls changes; Start still reads and passes
            // the counter 2 mode and option in 32-bit mode.
            if (modRangeCombo.Text == modRangeCombo.Items[0].ToString())	/* 1x 32 bit */
                cnt2ModeCombo.Visible = cnt2ModeLabel.Visible = cnt2OptionCombo.Visible = cnt2OptionLabel.Visible = false;
            else	/* 2x 16 bit */
                cnt2ModeCombo.Visible = cnt2ModeLabel.Visible = cnt2OptionCombo.Visible = cnt2OptionLabel.Visible = true;
        }

        private void cnt1ModeCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Direct mode offers Decrement/Increment and defaults to Increment; every other mode
            // offers hysteresis off/on and defaults to off. Start maps index 1 of either list to
            // 96 and index 0 to 0.
            if (cnt1ModeCombo.Text == cnt1ModeCombo.Items[0].ToString())	/* direct mode */
            {
                cnt1OptionCombo.Items.Clear();
                cnt1OptionCombo.Items.Add("Decrement");
                cnt1OptionCombo.Items.Add("Increment");
                cnt1OptionCombo.Text = cnt1OptionCombo.Items[1].ToString();     /* increment */
            }
            else
            {
                cnt1OptionCombo.Items.Clear();
                cnt1OptionCombo.Items.Add("Hysteresis off");
                cnt1OptionCombo.Items.Add("Hysteresis on");
                cnt1OptionCombo.Text = cnt1OptionCombo.Items[0].ToString();     /* hysteresis off */
            }
        }

        private void cnt2ModeCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same list rebuilding as for counter 1, applied to the counter 2 option combo.
            if (cnt2ModeCombo.Text == cnt2ModeCombo.Items[0].ToString())	/* direct mode */
            {
                cnt2OptionCombo.Items.Clear();
                cnt2OptionCombo.Items.Add("Decrement");
                cnt2OptionCombo.Items.Add("Increment");
                cnt2OptionCombo.Text = cnt2OptionCombo.Items[1].ToString();     /* increment */
            }
            else
            {
                cnt2OptionCombo.Items.Clear();
                cnt2OptionCombo.Items.Add("Hysteresis off");
                cnt2OptionCombo.Items.Add("Hysteresis on");
                cnt2OptionCombo.Text = cnt2OptionCombo.Items[0].ToString();     /* hysteresis off */
            }
        }

        private void interruptEventReceived(Object source, InterruptEventArgs args)
        {
            try
            {
                // Bit 0 of the mask counts toward strobe A and bit 1 toward strobe B; both can be
                // set in one event, e.g. a mask of 3 increments both counters.
                if ((args.interruptMask & 0x00000001) != 0)
                    strobeACounter++;
                if ((args.interruptMask & 0x00000002) != 0)
                    strobeBCounter++;

                interruptACntLabel2.Text = strobeACounter.ToString();
                interruptBCntLabel2.Text = strobeBCounter.ToString();
                // Shows the first element of the event's args as the value; any exception here is
                // swallowed, which can leave the labels only partly updated.
                valueLabel2.Text = args.args[0].ToString();
            }
            catch (System.Exception)
            {
            }
        }

        private void startButton_Click(object sender, System.EventArgs e)
        {
            int status = 0;
            // The board is opened only once; a null return is turned into an exception so it
            // reaches the same error message as a failed open.
            if (board == null)
            {
                try
                {
                    board = PCIe1711.OpenBoard(0);
                    if (board == null)
                        throw new System.Exception();
                }
                catch (System.Exception)
                {
                    MessageBox.Show("Unable to open the board!\nPlease make sure that the board is plugged in and the driver is correctly installed.", "OpenBoard error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // If registering the interrupt routine fails, the form closes with board already
                // set, so FormClosing still runs Stop and ResetBoardIntRoutine.
                status = board.SetBoardIntRoutine();                    /* set the board's interrupt routine */
                if (status != 0)
                {
                    MessageBox.Show("Error " + status + " in SetBoardIntRoutine!", "SetBoardIntRoutine error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return;
                }
                // Subscribed inside the null check, so the handler is attached only once even
                // across many Start/Stop cycles.
                board.InterruptEventReceived += new PCIe1711.InterruptEventHandler(interruptEventReceived);
            }

            // Counters and labels restart from zero on every Start, not only on the first.
            strobeACounter = strobeBCounter = 0;
            interruptACntLabel2.Text = interruptBCntLabel2.Text = "0";
            valueLabel2.Text = "---";

            // The module number is the combo text ("0" to "3") converted to a byte.
            byte modNum = System.Convert.ToByte(modNumCombo.Text);
            byte cnt1Mode;
            // Mode codes are Direct 128, Simple 15, Double 3, Quadruple 0; any text not matching
            // the first three falls through to 0.
            if (cnt1ModeCombo.Text == cnt1ModeCombo.Items[0].ToString())						/* direct mode */
                cnt1Mode = 128;
            else if (cnt1ModeCombo.Text == cnt1ModeCombo.Items[1].ToString())					/* simple */
                cnt1Mode = 15;	/* 00001111 */									
            else if (cnt1ModeCombo.Text == cnt1ModeCombo.Items[2].ToString())					/* double */
                cnt1Mode = 3;	/* 00000011 */
            else																/* quadruple */
                cnt1Mode = 0;	/* 00000000 */
            byte cnt2Mode;
            if (cnt2ModeCombo.Text == cnt2ModeCombo.Items[0].ToString())						/* direct mode */
                cnt2Mode = 128;
            else if (cnt2ModeCombo.Text == cnt2ModeCombo.Items[1].ToString())					/* simple */
                cnt2Mode = 15;	/* 00001111 */									
            else if (cnt2ModeCombo.Text == cnt2ModeCombo.Items[2].ToString())					/* double */
                cnt2Mode = 3;	/* 00000011 */
            else																/* quadruple */
                cnt2Mode = 0;	/* 00000000 */
            // Index 1 means Increment in direct mode or Hysteresis on otherwise; both give 96, and
            // index 0 gives 0.
            byte cnt1Option;
            if (cnt1OptionCombo.Text == cnt1OptionCombo.Items[1].ToString())					/* increment or hysteresis on */
                cnt1Option = 96;
            else
                cnt1Option = 0;
            byte cnt2Option;
            if (cnt2OptionCombo.Text == cnt2OptionCombo.Items[1].ToString())					/* increment or hysteresis on */
                cnt2Option = 96;
            else
                cnt2Option = 0;
            
            // The range byte is 0 for "1x 32bit" and 16 for "2x 16bit".
            status = board.InitCounter(modNum, (byte)((modRangeCombo.Text == modRangeCombo.Items[0].ToString()) ? 0 : 16),
                                                            cnt1Mode, cnt1Option, cnt2Mode, cnt2Option);
            if (status != 0)
            {
                MessageBox.Show("Error " + status + " in InitCounter!", "InitCounter error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }
            // Strobe 0 is A; the edge byte is 0 for falling edge and 1 for rising edge.
            status = board.InitExternalStrobe(modNum, 0, (byte)((strobeACombo.Text == strobeACombo.Items[0].ToString()) ? 0 : 1));
            if (status != 0)
            {
                MessageBox.Show("Error " + status + " in InitExternalStrobe!", "InitExternalStrobe error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }
            // Strobe 1 is B, encoded the same way as A.
            status = board.InitExternalStrobe(modNum, 1, (byte)((strobeBCombo.Text == strobeBCombo.Items[0].ToString()) ? 0 : 1));
            if (status != 0)
            {
                MessageBox.Show("Error " + status + " in InitExternalStrobe!", "InitExternalStrobe error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }
            // The interrupt is enabled only after the counter and both strobes are set up; a
            // nonzero status at any earlier step closes the form before this call.
            status = board.EnableLatchInterrupt(modNum);
            if (status != 0)
            {
                MessageBox.Show("Error " + status + " in EnableLatchInterrupt!", "EnableLatchInterrupt error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return;
            }
            // Settings stay locked while running, so Stop and Clear read the same module number
            // that Start armed.
            modNumCombo.Enabled = modRangeCombo.Enabled = false;
            cnt1ModeCombo.Enabled = cnt1OptionCombo.Enabled = false;
            cnt2ModeCombo.Enabled = cnt2OptionCombo.Enabled = false;
            strobeACombo.Enabled = strobeBCombo.Enabled = false;
            startButton.Enabled = false;
            stopButton.Enabled = clearButton.Enabled = true;
        }

        private void stopButton_Click(object sender, System.EventArgs e)
        {
            // The module is read from the combo again, which matches the armed one because the
            // combo is disabled while running.
            int status = board.DisableLatchInterrupt(System.Convert.ToByte(modNumCombo.Text));
            if (status != 0)
            {
                MessageBox.Show("Error " + status + " in DisableLatchInterrupt!", "DisableLatchInterrupt error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Controls are unlocked even when DisableLatchInterrupt returns a nonzero status.
            modNumCombo.Enabled = modRangeCombo.Enabled = true;
            cnt1ModeCombo.Enabled = cnt1OptionCombo.Enabled = true;
            cnt2ModeCombo.Enabled = cnt2OptionCombo.Enabled = true;
            strobeACombo.Enabled = strobeBCombo.Enabled = true;
            startButton.Enabled = true;
            stopButton.Enabled = clearButton.Enabled = false;
        }

        private void clearButton_Click(object sender, System.EventArgs e)
        {
            // Only the board's counter value is cleared; the interrupt counts shown in the labels
            // are left unchanged.
            int status = board.ClearCounterValue(System.Convert.ToByte(modNumCombo.Text));
            if (status != 0)
            {
                MessageBox.Show("Error " + status + " in ClearCounterValue!", "ClearCounterValue error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
