/*
 * Runs a PCI1712 board's counter compare logic in modulo mode from a Windows Forms window and
 * shows live counter values and interrupt activity. Start opens the board on its first use and
 * hooks the interrupt handler. It then configures the counter, the modulo compare logic and the
 * digital output use, enables the compare logic last, and starts a 10 ms timer. Each tick reads
 * either one 32-bit value or two 16-bit values, depending on the range combo. It also shows the
 * interrupt count and captured value that the interrupt handler writes into two shared fields.
 * Stop disables the compare logic and unlocks the settings, and closing the window also removes
 * the board interrupt routine.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PCI1712_NET;

namespace CounterCompareLogicInterrupt
{
    /// <summary>
    /// This example demonstrates the incremental counter compare logic modulo feature.
    /// </summary>
    public class CounterCompareLogicModuloInterrupt : System.Windows.Forms.Form
    {
        /// <summary>
        /// Container that owns readTimer (it is created with this container), so disposing it in
        /// Dispose also disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox descGroup;
        private System.Windows.Forms.Label descLabel;
        private System.Windows.Forms.GroupBox counterGroup;
        private System.Windows.Forms.Label cnt1OptionLabel;
        private System.Windows.Forms.Label cnt1ModeLabel;
        private System.Windows.Forms.ComboBox cnt1OptionCombo;
        private System.Windows.Forms.ComboBox cnt1ModeCombo;
        private System.Windows.Forms.GroupBox compareGroup;
        private System.Windows.Forms.Label compareLabel;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.GroupBox infoGroup;
        /// <summary>
        /// Fires every 10 ms while started and drives readTimer_Tick; startButton_Click starts it
        /// and stopButton_Click or a read error stops it.
        /// </summary>
        private System.Windows.Forms.Timer readTimer;
        private System.Windows.Forms.Label modNumLabel;
        private System.Windows.Forms.ComboBox modNumCombo;
        /// <summary>
        /// Upper bound depends on the range choice: uint.MaxValue for 1x 32bit and 65535 for 2x
        /// 16bit, set in modRangeCombo_SelectedIndexChanged; the lower bound is 1.
        /// </summary>
        private System.Windows.Forms.NumericUpDown compareUpDn;
        private System.Windows.Forms.Label cnt2OptionLabel;
        private System.Windows.Forms.Label modRangeLabel;
        private System.Windows.Forms.Label cnt2ModeLabel;
        private System.Windows.Forms.ComboBox modRangeCombo;
        private System.Windows.Forms.ComboBox cnt2OptionCombo;
        private System.Windows.Forms.ComboBox cnt2ModeCombo;
        private System.Windows.Forms.Label cnt1ValueLabel;
        private System.Windows.Forms.Label interruptCntLabel;
        private System.Windows.Forms.Label cnt2ValueLabel;
        private System.Windows.Forms.Label cnt1ValueLabel2;
        private System.Windows.Forms.Label interruptCntLabel2;
        private System.Windows.Forms.Label cnt2ValueLabel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label counterValIntPoint;
        /// <summary>
        /// Limited to 1..255 by its Minimum and Maximum, so Convert.ToByte in startButton_Click
        /// never overflows.
        /// </summary>
        private System.Windows.Forms.NumericUpDown compareHysteresis;
        private System.Windows.Forms.Label compareHysteresisLabel;
        private System.Windows.Forms.Button clearInterrupts;
        /// <summary>
        /// Checked sends 1 and unchecked sends 0 to ConfigDigitalChlUse.
        /// </summary>
        private System.Windows.Forms.CheckBox digChlCheckbox;
        private System.Windows.Forms.Label digChlLabel;

        // Board object.

        PCI1712 board = null;
        /// <summary>
        /// Written by interruptEventReceived and read by readTimer_Tick; both are zeroed by
        /// startButton_Click before the timer restarts.
        /// </summary>
        int interruptCounter, cValueAtIntPoint;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released here; the board interrupt routine is removed in
            // the FormClosing handler instead.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control, fills the fixed combo lists and wires the event
        /// handlers. The option combos start empty, because the mode handlers fill them at load
        /// time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CounterCompareLogicModuloInterrupt));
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
            this.compareGroup = new System.Windows.Forms.GroupBox();
            this.digChlCheckbox = new System.Windows.Forms.CheckBox();
            this.compareHysteresis = new System.Windows.Forms.NumericUpDown();
            this.compareHysteresisLabel = new System.Windows.Forms.Label();
            this.compareUpDn = new System.Windows.Forms.NumericUpDown();
            this.digChlLabel = new System.Windows.Forms.Label();
            this.compareLabel = new System.Windows.Forms.Label();
            this.stopButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.clearButton = new System.Windows.Forms.Button();
            this.infoGroup = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.interruptCntLabel = new System.Windows.Forms.Label();
            this.counterValIntPoint = new System.Windows.Forms.Label();
            this.cnt2ValueLabel = new System.Windows.Forms.Label();
            this.interruptCntLabel2 = new System.Windows.Forms.Label();
            this.cnt2ValueLabel2 = new System.Windows.Forms.Label();
            this.cnt1ValueLabel2 = new System.Windows.Forms.Label();
            this.cnt1ValueLabel = new System.Windows.Forms.Label();
            this.readTimer = new System.Windows.Forms.Timer(this.components);
            this.clearInterrupts = new System.Windows.Forms.Button();
            this.descGroup.SuspendLayout();
            this.counterGroup.SuspendLayout();
            this.compareGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.compareHysteresis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.compareUpDn)).BeginInit();
            this.infoGroup.SuspendLayout();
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
            this.descLabel.Text = "This sample demonstrates the incremental counter compare logic modulo feature.";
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
            this.counterGroup.Size = new System.Drawing.Size(560, 101);
            this.counterGroup.TabIndex = 1;
            this.counterGroup.TabStop = false;
            this.counterGroup.Text = "Counter configuration";
            // 
            // cnt2OptionLabel
            // 
            this.cnt2OptionLabel.AutoSize = true;
            this.cnt2OptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cnt2OptionLabel.Location = new System.Drawing.Point(285, 73);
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
            this.modRangeLabel.Location = new System.Drawing.Point(285, 19);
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
            this.cnt2ModeLabel.Location = new System.Drawing.Point(285, 46);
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
            this.modRangeCombo.Location = new System.Drawing.Point(389, 16);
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
            this.modNumCombo.Location = new System.Drawing.Point(114, 16);
            this.modNumCombo.Name = "modNumCombo";
            this.modNumCombo.Size = new System.Drawing.Size(129, 21);
            this.modNumCombo.TabIndex = 1;
            // 
            // cnt2OptionCombo
            // 
            this.cnt2OptionCombo.AllowDrop = true;
            this.cnt2OptionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cnt2OptionCombo.FormattingEnabled = true;
            this.cnt2OptionCombo.Location = new System.Drawing.Point(389, 70);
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
            this.cnt1OptionCombo.Location = new System.Drawing.Point(114, 70);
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
            this.cnt2ModeCombo.Location = new System.Drawing.Point(389, 43);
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
            this.cnt1ModeCombo.Location = new System.Drawing.Point(114, 43);
            this.cnt1ModeCombo.Name = "cnt1ModeCombo";
            this.cnt1ModeCombo.Size = new System.Drawing.Size(129, 21);
            this.cnt1ModeCombo.TabIndex = 5;
            this.cnt1ModeCombo.SelectedIndexChanged += new System.EventHandler(this.cnt1ModeCombo_SelectedIndexChanged);
            // 
            // compareGroup
            // 
            this.compareGroup.Controls.Add(this.digChlCheckbox);
            this.compareGroup.Controls.Add(this.compareHysteresis);
            this.compareGroup.Controls.Add(this.compareHysteresisLabel);
            this.compareGroup.Controls.Add(this.compareUpDn);
            this.compareGroup.Controls.Add(this.digChlLabel);
            this.compareGroup.Controls.Add(this.compareLabel);
            this.compareGroup.Location = new System.Drawing.Point(8, 170);
            this.compareGroup.Name = "compareGroup";
            this.compareGroup.Size = new System.Drawing.Size(560, 80);
            this.compareGroup.TabIndex = 2;
            this.compareGroup.TabStop = false;
            this.compareGroup.Text = "Counter compare logic initialisation";
            // 
            // digChlCheckbox
            // 
            this.digChlCheckbox.AutoSize = true;
            this.digChlCheckbox.Location = new System.Drawing.Point(114, 54);
            this.digChlCheckbox.Name = "digChlCheckbox";
            this.digChlCheckbox.Size = new System.Drawing.Size(15, 14);
            this.digChlCheckbox.TabIndex = 2;
            this.digChlCheckbox.UseVisualStyleBackColor = true;
            // 
            // compareHysteresis
            // 
            this.compareHysteresis.Location = new System.Drawing.Point(389, 27);
            this.compareHysteresis.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.compareHysteresis.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.compareHysteresis.Name = "compareHysteresis";
            this.compareHysteresis.Size = new System.Drawing.Size(129, 20);
            this.compareHysteresis.TabIndex = 1;
            this.compareHysteresis.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // compareHysteresisLabel
            // 
            this.compareHysteresisLabel.AutoSize = true;
            this.compareHysteresisLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.compareHysteresisLabel.Location = new System.Drawing.Point(285, 29);
            this.compareHysteresisLabel.Name = "compareHysteresisLabel";
            this.compareHysteresisLabel.Size = new System.Drawing.Size(98, 13);
            this.compareHysteresisLabel.TabIndex = 0;
            this.compareHysteresisLabel.Text = "Compare hysteresis";
            // 
            // compareUpDn
            // 
            this.compareUpDn.Location = new System.Drawing.Point(114, 27);
            this.compareUpDn.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.compareUpDn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.compareUpDn.Name = "compareUpDn";
            this.compareUpDn.Size = new System.Drawing.Size(129, 20);
            this.compareUpDn.TabIndex = 1;
            this.compareUpDn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // digChlLabel
            // 
            this.digChlLabel.AutoSize = true;
            this.digChlLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.digChlLabel.Location = new System.Drawing.Point(6, 54);
            this.digChlLabel.Name = "digChlLabel";
            this.digChlLabel.Size = new System.Drawing.Size(102, 13);
            this.digChlLabel.TabIndex = 0;
            this.digChlLabel.Text = "Digital output pulses";
            // 
            // compareLabel
            // 
            this.compareLabel.AutoSize = true;
            this.compareLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.compareLabel.Location = new System.Drawing.Point(6, 29);
            this.compareLabel.Name = "compareLabel";
            this.compareLabel.Size = new System.Drawing.Size(78, 13);
            this.compareLabel.TabIndex = 0;
            this.compareLabel.Text = "Compare value";
            // 
            // stopButton
            // 
            this.stopButton.Enabled = false;
            this.stopButton.Location = new System.Drawing.Point(175, 256);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(105, 24);
            this.stopButton.TabIndex = 4;
            this.stopButton.Text = "Stop the sample";
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(8, 256);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(118, 24);
            this.startButton.TabIndex = 3;
            this.startButton.Text = "Start the sample";
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // clearButton
            // 
            this.clearButton.Enabled = false;
            this.clearButton.Location = new System.Drawing.Point(329, 256);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(95, 24);
            this.clearButton.TabIndex = 5;
            this.clearButton.Text = "Clear counter";
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // infoGroup
            // 
            this.infoGroup.Controls.Add(this.label2);
            this.infoGroup.Controls.Add(this.interruptCntLabel);
            this.infoGroup.Controls.Add(this.counterValIntPoint);
            this.infoGroup.Controls.Add(this.cnt2ValueLabel);
            this.infoGroup.Controls.Add(this.interruptCntLabel2);
            this.infoGroup.Controls.Add(this.cnt2ValueLabel2);
            this.infoGroup.Controls.Add(this.cnt1ValueLabel2);
            this.infoGroup.Controls.Add(this.cnt1ValueLabel);
            this.infoGroup.Location = new System.Drawing.Point(8, 286);
            this.infoGroup.Name = "infoGroup";
            this.infoGroup.Size = new System.Drawing.Size(560, 64);
            this.infoGroup.TabIndex = 6;
            this.infoGroup.TabStop = false;
            this.infoGroup.Text = "Counter information";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(305, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(155, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Counter value at interrupt point:";
            // 
            // interruptCntLabel
            // 
            this.interruptCntLabel.AutoSize = true;
            this.interruptCntLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.interruptCntLabel.Location = new System.Drawing.Point(381, 16);
            this.interruptCntLabel.Name = "interruptCntLabel";
            this.interruptCntLabel.Size = new System.Drawing.Size(79, 13);
            this.interruptCntLabel.TabIndex = 4;
            this.interruptCntLabel.Text = "Interrupt count:";
            // 
            // counterValIntPoint
            // 
            this.counterValIntPoint.AutoSize = true;
            this.counterValIntPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.counterValIntPoint.Location = new System.Drawing.Point(466, 38);
            this.counterValIntPoint.Name = "counterValIntPoint";
            this.counterValIntPoint.Size = new System.Drawing.Size(16, 13);
            this.counterValIntPoint.TabIndex = 5;
            this.counterValIntPoint.Text = "---";
            // 
            // cnt2ValueLabel
            // 
            this.cnt2ValueLabel.AutoSize = true;
            this.cnt2ValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cnt2ValueLabel.Location = new System.Drawing.Point(189, 23);
            this.cnt2ValueLabel.Name = "cnt2ValueLabel";
            this.cnt2ValueLabel.Size = new System.Drawing.Size(85, 13);
            this.cnt2ValueLabel.TabIndex = 2;
            this.cnt2ValueLabel.Text = "Counter 2 value:";
            this.cnt2ValueLabel.Visible = false;
            // 
            // interruptCntLabel2
            // 
            this.interruptCntLabel2.AutoSize = true;
            this.interruptCntLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.interruptCntLabel2.Location = new System.Drawing.Point(466, 16);
            this.interruptCntLabel2.Name = "interruptCntLabel2";
            this.interruptCntLabel2.Size = new System.Drawing.Size(16, 13);
            this.interruptCntLabel2.TabIndex = 5;
            this.interruptCntLabel2.Text = "---";
            // 
            // cnt2ValueLabel2
            // 
            this.cnt2ValueLabel2.AutoSize = true;
            this.cnt2ValueLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cnt2ValueLabel2.Location = new System.Drawing.Point(280, 23);
            this.cnt2ValueLabel2.Name = "cnt2ValueLabel2";
            this.cnt2ValueLabel2.Size = new System.Drawing.Size(16, 13);
            this.cnt2ValueLabel2.TabIndex = 3;
            this.cnt2ValueLabel2.Text = "---";
            this.cnt2ValueLabel2.Visible = false;
            // 
            // cnt1ValueLabel2
            // 
            this.cnt1ValueLabel2.AutoSize = true;
            this.cnt1ValueLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cnt1ValueLabel2.Location = new System.Drawing.Point(102, 23);
            this.cnt1ValueLabel2.Name = "cnt1ValueLabel2";
            this.cnt1ValueLabel2.Size = new System.Drawing.Size(16, 13);
            this.cnt1ValueLabel2.TabIndex = 1;
            this.cnt1ValueLabel2.Text = "---";
            // 
            // cnt1ValueLabel
            // 
            this.cnt1ValueLabel.AutoSize = true;
            this.cnt1ValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cnt1ValueLabel.Location = new System.Drawing.Point(14, 23);
            this.cnt1ValueLabel.Name = "cnt1ValueLabel";
            this.cnt1ValueLabel.Size = new System.Drawing.Size(85, 13);
            this.cnt1ValueLabel.TabIndex = 0;
            this.cnt1ValueLabel.Text = "Counter 1 value:";
            // 
            // readTimer
            // 
            this.readTimer.Interval = 10;
            this.readTimer.Tick += new System.EventHandler(this.readTimer_Tick);
            // 
            // clearInterrupts
            // 
            this.clearInterrupts.Enabled = false;
            this.clearInterrupts.Location = new System.Drawing.Point(473, 256);
            this.clearInterrupts.Name = "clearInterrupts";
            this.clearInterrupts.Size = new System.Drawing.Size(95, 24);
            this.clearInterrupts.TabIndex = 5;
            this.clearInterrupts.Text = "Clear interrupts";
            this.clearInterrupts.Click += new System.EventHandler(this.clearInterrupts_Click);
            // 
            // CounterCompareLogicModuloInterrupt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 359);
            this.Controls.Add(this.infoGroup);
            this.Controls.Add(this.clearInterrupts);
            this.Controls.Add(this.clearButton);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.compareGroup);
            this.Controls.Add(this.counterGroup);
            this.Controls.Add(this.descGroup);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CounterCompareLogicModuloInterrupt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CounterCompareLogicModuloInterrupt";
            this.Load += new System.EventHandler(this.CounterCompareLogicInterrupt_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CounterCompareLogicInterrupt_FormClosing);
            this.descGroup.ResumeLayout(false);
            this.counterGroup.ResumeLayout(false);
            this.counterGroup.PerformLayout();
            this.compareGroup.ResumeLayout(false);
            this.compareGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.compareHysteresis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.compareUpDn)).EndInit();
            this.infoGroup.ResumeLayout(false);
            this.infoGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Only builds the controls; the board is not touched until Start is clicked.
        /// </summary>
        public CounterCompareLogicModuloInterrupt()
        {
            InitializeComponent();
        }

        /* Set default values for GUI objects. */
        private void CounterCompareLogicInterrupt_Load(object sender, System.EventArgs e)
        {
            // The combos are DropDownList, so setting Text to an item's string selects that item.
            // The defaults are module 0 and 1x 32bit.
            modNumCombo.Text = modNumCombo.Items[0].ToString();
            modRangeCombo.Text = modRangeCombo.Items[0].ToString();

            cnt1ModeCombo.Text = cnt1ModeCombo.Items[1].ToString();
            // Called directly so that the counter 1 option list is filled for the default Simple
            // mode, whether or not the selection change raised the event.
            cnt1ModeCombo_SelectedIndexChanged(null, null);
            cnt2ModeCombo.Text = cnt2ModeCombo.Items[1].ToString();
            cnt2ModeCombo_SelectedIndexChanged(null, null);
        }

        /* Clean up any resources being used. */
        private void CounterCompareLogicInterrupt_FormClosing(object sender,
                                              System.Windows.Forms.FormClosingEventArgs e)
        {
            // If is initialised
            if (board != null)
            {
                // Disables the compare logic for the selected module and stops the timer before
                // the interrupt routine is removed. This also runs when the board was opened but
                // the sample is already stopped.
                stopButton_Click(null, null);
                board.ResetBoardIntRoutine();
            }
        }

        private void modRangeCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0 (1x 32bit) hides all counter 2 controls; index 1 (2x 16bit) shows them.
            if (modRangeCombo.Text == modRangeCombo.Items[0].ToString())
            {
                cnt2ValueLabel.Visible = cnt2ValueLabel2.Visible = cnt2ModeLabel.Visible =
                    cnt2ModeCombo.Visible = cnt2OptionLabel.Visible = cnt2OptionCombo.Visible = false;
                // If the current Value is above a new, lower Maximum, NumericUpDown pulls it down;
                // for example, 100000 becomes 65535 when 2x 16bit is chosen.
                compareUpDn.Maximum = uint.MaxValue;
            }
            else
            {
                cnt2ValueLabel.Visible = cnt2ValueLabel2.Visible = cnt2ModeLabel.Visible =
                    cnt2ModeCombo.Visible = cnt2OptionLabel.Visible = cnt2OptionCombo.Visible = true;
                compareUpDn.Maximum = 65535;
            }
        }

        private void cnt1ModeCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Direct mode (index 0) offers Decrement/Increment and defaults to Increment. Every
            // other mode offers Hysteresis off/on and defaults to off. In both lists, index 1 is
            // what startButton_Click turns into option byte 0x60, and index 0 becomes 0x00.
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

        private void cnt2ModeCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same rule as counter 1, applied to the counter 2 option list.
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

        /* Interrupt occured event handler. */
        private void interruptEventReceived(object source, InterruptEventArgs args)
        {
            // Counts every interrupt the board reports since the last Start; the label shows it on
            // the next timer tick.
            interruptCounter++;
            // The first element of the event arguments is kept as the counter value captured at
            // the interrupt and shown on the next tick.
            cValueAtIntPoint = (int)args.args[0];
        }

        /* Read samples from board and display on form. */
        private void readTimer_Tick(object sender, System.EventArgs e)
        {
            int RetVal;
            // The module number comes from the combo text "0" to "3"; that combo is disabled while
            // running, so it matches the module that was started.
            byte modNum = System.Convert.ToByte(modNumCombo.Text);
            uint cntVal;

            /* Reads the counter value */
            if (modRangeCombo.Text == modRangeCombo.Items[0].ToString())
            {
                // In 1x 32bit mode, a single 32-bit read fills the counter 1 label.
                if ((RetVal = board.Read32BitCounterValue(modNum, out cntVal)) != 0)
                {
                    // The timer is stopped before the modal box, so ticks cannot queue further
                    // reads and boxes while it is open. Close then runs the FormClosing cleanup.
                    readTimer.Stop();
                    MessageBox.Show("Error " + RetVal.ToString() +
                        " in Read32BitCounterValue!", "Read32BitCounterValue error", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    Close();
                    return;
                }
                cnt1ValueLabel2.Text = cntVal.ToString();
            }
            else
            {
                // In 2x 16bit mode, Counter0 fills the counter 1 label and Counter1 fills the
                // counter 2 label, and each read has its own error exit.
                if ((RetVal = board.Read16BitCounterValue(modNum, (byte)Counter.Counter0, out cntVal)) != 0)
                {
                    readTimer.Stop();
                    MessageBox.Show("Error " + RetVal.ToString() +
                        " in Read16BitCounterValue!", "Read16BitCounterValue error", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    Close();
                    return;
                }
                cnt1ValueLabel2.Text = cntVal.ToString();
                if ((RetVal = board.Read16BitCounterValue(modNum, (byte)Counter.Counter1, out cntVal)) != 0)
                {
                    readTimer.Stop();
                    MessageBox.Show("Error " + RetVal.ToString() +
                        " in Read16BitCounterValue!", "Read16BitCounterValue error", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    Close();
                    return;
                }
                cnt2ValueLabel2.Text = cntVal.ToString();
            }

            /* Display values */
            interruptCntLabel2.Text = interruptCounter.ToString();
            // Shows the value most recently captured by interruptEventReceived, or 0 if no
            // interrupt has arrived since Start.
            counterValIntPoint.Text = cValueAtIntPoint.ToString();
        }

        /* Initialise boards counters and compare logic
           and start reading samples */
        private void startButton_Click(object sender, System.EventArgs e)
        {
            // Collects the status of each board call; any nonzero value is treated as an error
            // code.
            int RetVal = 0;

            /* Open board and register event handler if this has
               not already been done. */
            if (board == null)
            {
                // Board opening happens only while board is null. A null result is turned into an
                // exception so that both failures share one message, and board stays null so the
                // next Start tries again.
                try
                {
                    // Open the board
                    board = PCI1712.OpenBoard(0);
                    if (board == null)
                        throw new Exception();
                }
                catch (Exception)
                {
                    MessageBox.Show("Unable to open the board!\n" +
                        "Please make sure that the board is plugged in and" +
                        " the driver is correctly installed.", "OpenBoard error", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }

                // Set board interrupt routine
                if ((RetVal = board.SetBoardIntRoutine()) != 0)
                {
                    MessageBox.Show("Error " + RetVal.ToString() +
                        " in SetBoardIntRoutine!", "SetBoardIntRoutine error", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    Close();
                    return;
                }

                // Register event handler
                board.InterruptEventReceived +=
                    new PCI1712.InterruptEventHandler(interruptEventReceived);
            }

            // Clear interrupt count and counter value at interrupt point
            interruptCounter = cValueAtIntPoint = 0;
            // Clears the displayed values so that stale numbers from a previous run are not shown
            // before the first tick.
            cnt1ValueLabel2.Text = cnt2ValueLabel2.Text = interruptCntLabel2.Text = "---";

            // The same module number is used for every configuration call below.
            byte modNum = System.Convert.ToByte(modNumCombo.Text);

            // Modes are chosen by comparing the text with the fixed item strings: items 0 to 2 map
            // to Direct, Simple and Double, and anything else falls to Quadruple.
            byte cntMode = (byte)CounterMode.ModeDirect;
            if (cnt1ModeCombo.Text == cnt1ModeCombo.Items[0].ToString())
                cntMode = (byte)CounterMode.ModeDirect; // Direct mode
            else if (cnt1ModeCombo.Text == cnt1ModeCombo.Items[1].ToString())
                cntMode = (byte)CounterMode.ModeSimple; // Simple mode
            else if (cnt1ModeCombo.Text == cnt1ModeCombo.Items[2].ToString())
                cntMode = (byte)CounterMode.ModeDouble; // Double mode
            else
                cntMode = (byte)CounterMode.ModeQuadruple; // Quadruple mode

            // Counter 2's mode is always computed and passed, even in 1x 32bit mode where its
            // controls are hidden.
            byte cnt2Mode = 0;
            if (cnt2ModeCombo.Text == cnt2ModeCombo.Items[0].ToString())
                cnt2Mode = (byte)CounterMode.ModeDirect; // Direct mode
            else if (cnt2ModeCombo.Text == cnt2ModeCombo.Items[1].ToString())
                cnt2Mode = (byte)CounterMode.ModeSimple; // Simple mode
            else if (cnt2ModeCombo.Text == cnt2ModeCombo.Items[2].ToString())
                cnt2Mode = (byte)CounterMode.ModeDouble; // Double mode
            else
                cnt2Mode = (byte)CounterMode.ModeQuadruple; // Quadruple mode

            // Index 1 of the option list (Increment or Hysteresis on) gives 0x60; index 0 gives
            // 0x00.
            byte cntOption;
            if (cnt1OptionCombo.Text == cnt1OptionCombo.Items[1].ToString())
                cntOption = 0x60;
            else
                cntOption = 0x00;

            byte cnt2Option;
            if (cnt2OptionCombo.Text == cnt2OptionCombo.Items[1].ToString())
                cnt2Option = 0x60;
            else
                cnt2Option = 0x00;

            /* Initialise counter */
            if ((RetVal = board.InitCounter(modNum,
                (byte)((modRangeCombo.Text == modRangeCombo.Items[0].ToString()) ? Configuration._1x32bit : Configuration._2x16bit),
                cntMode, cntOption, cnt2Mode, cnt2Option)) != 0)
            {
                // If InitCounter fails, the form closes. The later steps are the modulo compare
                // value and hysteresis, then the digital output use, and finally enabling the
                // compare logic. Each of these steps closes the form on failure, so the logic is
                // only enabled once everything before it has succeeded.
                MessageBox.Show("Error " + RetVal.ToString() +
                    " in InitCounter!", "InitCounter error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                Close();
                return;
            }

            /* Initialise counter compare logic */
            if ((RetVal = board.InitModuloCompareLogic(modNum,
                Convert.ToUInt32(compareUpDn.Value), Convert.ToByte(compareHysteresis.Value))) != 0)
            {
                MessageBox.Show("Error " + RetVal.ToString() +
                    " in InitModuloCompareLogic!", "InitModuloCompareLogic error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                Close();
                return;
            }

            // Passes 1 when the Digital output pulses box is checked and 0 otherwise.
            if ((RetVal = board.ConfigDigitalChlUse(modNum,
                (byte)((digChlCheckbox.Checked) ? 1 : 0))) != 0)
            {
                MessageBox.Show("Error " + RetVal.ToString() +
                    " in ConfigDigitalChlUse!", "ConfigDigitalChlUse error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                Close();
                return;
            }

            // Enabling comes last, so the compare logic only runs with the counter and the modulo
            // settings already in place.
            if ((RetVal = board.EnableCompareLogic(modNum)) != 0)
            {
                MessageBox.Show("Error " + RetVal.ToString() +
                    " in EnableCompareLogic!", "EnableCompareLogic error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                Close();
                return;
            }

            /* Change user interface. */
            modNumCombo.Enabled = modRangeCombo.Enabled = false;
            // While running, these settings are locked so that the module and range used by
            // readTimer_Tick and stopButton_Click match what was configured.
            cnt1ModeCombo.Enabled = cnt1OptionCombo.Enabled = false;
            cnt2ModeCombo.Enabled = cnt2OptionCombo.Enabled = false;
            compareUpDn.Enabled = false;
            // Clear interrupts is only available while stopped.
            startButton.Enabled = clearInterrupts.Enabled = false;
            // Stop and Clear counter need a configured module, so they are only enabled while
            // running.
            stopButton.Enabled = clearButton.Enabled = true;

            /* Delay for samples reading. */
            readTimer.Start();
        }

        /* Stop reading samples */
        private void stopButton_Click(object sender, System.EventArgs e)
        {
            // Uses the module number shown in the combo, which was locked during the run.
            int RetVal = board.DisableCompareLogic(Convert.ToByte(modNumCombo.Text));
            // An error is reported but does not return, so the timer is still stopped and the UI
            // is still unlocked.
            if (RetVal != 0)
            {
                MessageBox.Show("Error " + RetVal.ToString() +
                    " in DisableCompareLogic!", "DisableCompareLogic error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }

            /* Stop reading delay */
            readTimer.Stop();

            /* Change user interface. */
            modNumCombo.Enabled = modRangeCombo.Enabled = true;
            cnt1ModeCombo.Enabled = cnt1OptionCombo.Enabled = true;
            cnt2ModeCombo.Enabled = cnt2OptionCombo.Enabled = true;
            compareUpDn.Enabled = true;
            // Start is enabled again, and the next Start reconfigures the module without reopening
            // the board.
            startButton.Enabled = clearInterrupts.Enabled = true;
            stopButton.Enabled = clearButton.Enabled = false;
        }

        private void clearButton_Click(object sender, System.EventArgs e)
        {
            // Resets the selected module's counter; the next timer tick shows the new value.
            int RetVal = board.ClearCounterValue(Convert.ToByte(modNumCombo.Text));
            if (RetVal != 0)
            {
                MessageBox.Show("Error " + RetVal.ToString() +
                    " in ClearCounterValue!", "ClearCounterValue error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void clearInterrupts_Click(object sender, System.EventArgs e)
        {
            // Only the labels are reset; the two fields keep their values, but Start zeroes them
            // before the timer shows them again.
            interruptCntLabel2.Text = "0";
            counterValIntPoint.Text = "0";
        }
    }
}
