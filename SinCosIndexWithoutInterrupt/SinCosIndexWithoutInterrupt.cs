/*
 * Shows a window that runs a SinCos channel on a PCI1712 board and polls it with a timer rather
 * than using interrupts. Loading opens board 0. Start reads the module, channel, resolution and
 * step value, resets all counters and labels, initializes the channel, arms its index trigger and
 * turns on the timer. Each tick reads the live value and status, then asks whether an index event
 * has latched a value and, if so, reads it. Stop and form closing disable the index and release
 * the channel, so Start must succeed before ticks or Stop use the module and channel it stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SinCosIndex
{
    public class SinCosIndexWithoutInterrupt : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button BStop;
        private System.Windows.Forms.Button BStart;
        private System.Windows.Forms.GroupBox GBConfiguration;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CBResolution;
        private System.Windows.Forms.ComboBox CBChannelIndex;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CBModuleIndex;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.GroupBox GBHardwareTrigger;
        private System.Windows.Forms.GroupBox GBActionMode;
        private System.Windows.Forms.RadioButton RBActionEachTime;
        private System.Windows.Forms.RadioButton RBActionOneTime;
        private System.Windows.Forms.GroupBox GBAction;
        private System.Windows.Forms.RadioButton RBLatch;
        private System.Windows.Forms.RadioButton RBLatchAndClear;
        private System.Windows.Forms.GroupBox GBEdges;
        private System.Windows.Forms.RadioButton RBFallingEdge;
        private System.Windows.Forms.RadioButton RBRisingEdge;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox TBQuotient;
        private System.Windows.Forms.GroupBox GBEvent;
        private System.Windows.Forms.Label LIVCRCError;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label LIVAmplitudeError;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label LIVFrequencyError;
        private System.Windows.Forms.Label LIVCounter;
        private System.Windows.Forms.Label LIVValue;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label LIVRawValue;
        private System.Windows.Forms.GroupBox GBCurrentValues;
        private System.Windows.Forms.Label SinCosError;
        private System.Windows.Forms.Label FrequencyError;
        private System.Windows.Forms.Label AmplitudeError;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label LCVRawValue;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label LMaxInputFrequency;
        private System.Windows.Forms.Label LCVFrequencyError;
        private System.Windows.Forms.Label LCVAmplitudeError;
        private System.Windows.Forms.Label LCVCRCError;
        private System.Windows.Forms.Label lValue;
        private System.Windows.Forms.Label LCVValue;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label24;
        /// <summary>
        /// Opened once in Load and shared by every handler; it stays null when opening fails, which
        /// FormClosing checks.
        /// </summary>
        private PCI1712_NET.PCI1712 board;
        /// <summary>
        /// Captured in BStart_Click so that ticks, Stop and closing all address the channel that
        /// was initialized.
        /// </summary>
        private byte ModuleIndex;
        private byte ChannelIndex;
        /// <summary>
        /// Number of ticks in which the event status showed a latched index value; reset on each
        /// Start.
        /// </summary>
        private uint EventCounter;
        /// <summary>
        /// Count reads of latched event values whose status had the frequency, amplitude or CRC bit
        /// set.
        /// </summary>
        private uint EventValueFrequencyErrorCounter;
        private uint EventValueAmplitudeErrorCounter;
        private uint EventValueCRCErrorCounter;
        /// <summary>
        /// Count ticks whose live status had the frequency, amplitude or CRC bit set, so an error
        /// lasting several ticks is counted once per tick.
        /// </summary>
        private uint CurrentValueFrequencyErrorCounter;
        private uint CurrentValueAmplitudeErrorCounter;
        private uint CurrentValueCRCErrorCounter;

        /// <summary>
        /// timer1 was created with components as its container, so disposing components also
        /// disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the CBResolution items must match resolution_values in BStart_Click,
        /// because the selected index is used to pick the resolution.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SinCosIndexWithoutInterrupt));
            this.BStop = new System.Windows.Forms.Button();
            this.BStart = new System.Windows.Forms.Button();
            this.GBConfiguration = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.TBQuotient = new System.Windows.Forms.TextBox();
            this.GBHardwareTrigger = new System.Windows.Forms.GroupBox();
            this.GBActionMode = new System.Windows.Forms.GroupBox();
            this.RBActionEachTime = new System.Windows.Forms.RadioButton();
            this.RBActionOneTime = new System.Windows.Forms.RadioButton();
            this.GBAction = new System.Windows.Forms.GroupBox();
            this.RBLatch = new System.Windows.Forms.RadioButton();
            this.RBLatchAndClear = new System.Windows.Forms.RadioButton();
            this.GBEdges = new System.Windows.Forms.GroupBox();
            this.RBFallingEdge = new System.Windows.Forms.RadioButton();
            this.RBRisingEdge = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.CBResolution = new System.Windows.Forms.ComboBox();
            this.CBChannelIndex = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.CBModuleIndex = new System.Windows.Forms.ComboBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.GBEvent = new System.Windows.Forms.GroupBox();
            this.LIVCRCError = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.LIVAmplitudeError = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.LIVFrequencyError = new System.Windows.Forms.Label();
            this.LIVCounter = new System.Windows.Forms.Label();
            this.LIVValue = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.LIVRawValue = new System.Windows.Forms.Label();
            this.GBCurrentValues = new System.Windows.Forms.GroupBox();
            this.SinCosError = new System.Windows.Forms.Label();
            this.FrequencyError = new System.Windows.Forms.Label();
            this.AmplitudeError = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.LCVRawValue = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.LMaxInputFrequency = new System.Windows.Forms.Label();
            this.LCVFrequencyError = new System.Windows.Forms.Label();
            this.LCVAmplitudeError = new System.Windows.Forms.Label();
            this.LCVCRCError = new System.Windows.Forms.Label();
            this.lValue = new System.Windows.Forms.Label();
            this.LCVValue = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.GBConfiguration.SuspendLayout();
            this.GBHardwareTrigger.SuspendLayout();
            this.GBActionMode.SuspendLayout();
            this.GBAction.SuspendLayout();
            this.GBEdges.SuspendLayout();
            this.GBEvent.SuspendLayout();
            this.GBCurrentValues.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BStop
            // 
            this.BStop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BStop.Location = new System.Drawing.Point(121, 528);
            this.BStop.Name = "BStop";
            this.BStop.Size = new System.Drawing.Size(75, 23);
            this.BStop.TabIndex = 25;
            this.BStop.Text = "Stop";
            this.BStop.UseVisualStyleBackColor = true;
            this.BStop.Click += new System.EventHandler(this.BStop_Click);
            // 
            // BStart
            // 
            this.BStart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BStart.Location = new System.Drawing.Point(40, 528);
            this.BStart.Name = "BStart";
            this.BStart.Size = new System.Drawing.Size(75, 23);
            this.BStart.TabIndex = 24;
            this.BStart.Text = "Start";
            this.BStart.UseVisualStyleBackColor = true;
            this.BStart.Click += new System.EventHandler(this.BStart_Click);
            // 
            // GBConfiguration
            // 
            this.GBConfiguration.Controls.Add(this.label23);
            this.GBConfiguration.Controls.Add(this.TBQuotient);
            this.GBConfiguration.Controls.Add(this.GBHardwareTrigger);
            this.GBConfiguration.Controls.Add(this.label3);
            this.GBConfiguration.Controls.Add(this.CBResolution);
            this.GBConfiguration.Controls.Add(this.CBChannelIndex);
            this.GBConfiguration.Controls.Add(this.label2);
            this.GBConfiguration.Controls.Add(this.label1);
            this.GBConfiguration.Controls.Add(this.CBModuleIndex);
            this.GBConfiguration.Location = new System.Drawing.Point(12, 164);
            this.GBConfiguration.Name = "GBConfiguration";
            this.GBConfiguration.Size = new System.Drawing.Size(515, 210);
            this.GBConfiguration.TabIndex = 23;
            this.GBConfiguration.TabStop = false;
            this.GBConfiguration.Text = "Configuration";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(335, 34);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(58, 13);
            this.label23.TabIndex = 39;
            this.label23.Text = "Step value";
            // 
            // TBQuotient
            // 
            this.TBQuotient.Location = new System.Drawing.Point(399, 31);
            this.TBQuotient.Name = "TBQuotient";
            this.TBQuotient.Size = new System.Drawing.Size(100, 20);
            this.TBQuotient.TabIndex = 38;
            this.TBQuotient.Text = "1";
            // 
            // GBHardwareTrigger
            // 
            this.GBHardwareTrigger.Controls.Add(this.GBActionMode);
            this.GBHardwareTrigger.Controls.Add(this.GBAction);
            this.GBHardwareTrigger.Controls.Add(this.GBEdges);
            this.GBHardwareTrigger.Location = new System.Drawing.Point(12, 104);
            this.GBHardwareTrigger.Name = "GBHardwareTrigger";
            this.GBHardwareTrigger.Size = new System.Drawing.Size(487, 93);
            this.GBHardwareTrigger.TabIndex = 21;
            this.GBHardwareTrigger.TabStop = false;
            this.GBHardwareTrigger.Text = "Index";
            // 
            // GBActionMode
            // 
            this.GBActionMode.Controls.Add(this.RBActionEachTime);
            this.GBActionMode.Controls.Add(this.RBActionOneTime);
            this.GBActionMode.Location = new System.Drawing.Point(326, 19);
            this.GBActionMode.Name = "GBActionMode";
            this.GBActionMode.Size = new System.Drawing.Size(144, 65);
            this.GBActionMode.TabIndex = 6;
            this.GBActionMode.TabStop = false;
            this.GBActionMode.Text = "Action mode";
            // 
            // RBActionEachTime
            // 
            this.RBActionEachTime.AutoSize = true;
            this.RBActionEachTime.Checked = true;
            this.RBActionEachTime.Location = new System.Drawing.Point(6, 42);
            this.RBActionEachTime.Name = "RBActionEachTime";
            this.RBActionEachTime.Size = new System.Drawing.Size(131, 17);
            this.RBActionEachTime.TabIndex = 1;
            this.RBActionEachTime.TabStop = true;
            this.RBActionEachTime.Text = "Action done each time";
            this.RBActionEachTime.UseVisualStyleBackColor = true;
            // 
            // RBActionOneTime
            // 
            this.RBActionOneTime.AutoSize = true;
            this.RBActionOneTime.Location = new System.Drawing.Point(6, 19);
            this.RBActionOneTime.Name = "RBActionOneTime";
            this.RBActionOneTime.Size = new System.Drawing.Size(125, 17);
            this.RBActionOneTime.TabIndex = 0;
            this.RBActionOneTime.Text = "Action done one time";
            this.RBActionOneTime.UseVisualStyleBackColor = true;
            // 
            // GBAction
            // 
            this.GBAction.Controls.Add(this.RBLatch);
            this.GBAction.Controls.Add(this.RBLatchAndClear);
            this.GBAction.Location = new System.Drawing.Point(168, 19);
            this.GBAction.Name = "GBAction";
            this.GBAction.Size = new System.Drawing.Size(113, 65);
            this.GBAction.TabIndex = 5;
            this.GBAction.TabStop = false;
            this.GBAction.Text = "Action selection";
            // 
            // RBLatch
            // 
            this.RBLatch.AutoSize = true;
            this.RBLatch.Location = new System.Drawing.Point(6, 42);
            this.RBLatch.Name = "RBLatch";
            this.RBLatch.Size = new System.Drawing.Size(52, 17);
            this.RBLatch.TabIndex = 1;
            this.RBLatch.TabStop = true;
            this.RBLatch.Text = "Latch";
            this.RBLatch.UseVisualStyleBackColor = true;
            // 
            // RBLatchAndClear
            // 
            this.RBLatchAndClear.AutoSize = true;
            this.RBLatchAndClear.Checked = true;
            this.RBLatchAndClear.Location = new System.Drawing.Point(6, 19);
            this.RBLatchAndClear.Name = "RBLatchAndClear";
            this.RBLatchAndClear.Size = new System.Drawing.Size(99, 17);
            this.RBLatchAndClear.TabIndex = 0;
            this.RBLatchAndClear.TabStop = true;
            this.RBLatchAndClear.Text = "Latch and clear";
            this.RBLatchAndClear.UseVisualStyleBackColor = true;
            // 
            // GBEdges
            // 
            this.GBEdges.Controls.Add(this.RBFallingEdge);
            this.GBEdges.Controls.Add(this.RBRisingEdge);
            this.GBEdges.Location = new System.Drawing.Point(21, 19);
            this.GBEdges.Name = "GBEdges";
            this.GBEdges.Size = new System.Drawing.Size(101, 65);
            this.GBEdges.TabIndex = 4;
            this.GBEdges.TabStop = false;
            this.GBEdges.Text = "Edge selection";
            // 
            // RBFallingEdge
            // 
            this.RBFallingEdge.AutoSize = true;
            this.RBFallingEdge.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.RBFallingEdge.Location = new System.Drawing.Point(6, 18);
            this.RBFallingEdge.Name = "RBFallingEdge";
            this.RBFallingEdge.Size = new System.Drawing.Size(82, 17);
            this.RBFallingEdge.TabIndex = 1;
            this.RBFallingEdge.Text = "Falling edge";
            this.RBFallingEdge.UseVisualStyleBackColor = true;
            // 
            // RBRisingEdge
            // 
            this.RBRisingEdge.AutoSize = true;
            this.RBRisingEdge.Checked = true;
            this.RBRisingEdge.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.RBRisingEdge.Location = new System.Drawing.Point(6, 41);
            this.RBRisingEdge.Name = "RBRisingEdge";
            this.RBRisingEdge.Size = new System.Drawing.Size(81, 17);
            this.RBRisingEdge.TabIndex = 0;
            this.RBRisingEdge.TabStop = true;
            this.RBRisingEdge.Text = "Rising edge";
            this.RBRisingEdge.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(9, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Resolution";
            // 
            // CBResolution
            // 
            this.CBResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBResolution.FormattingEnabled = true;
            this.CBResolution.Items.AddRange(new object[] {
            "Resolution 16 -> 250000 Hz, compatible with fast mode and full range mode",
            "Resolution 25 -> 26000 Hz, compatible with in fast mode",
            "Resolution 32 -> 162500 Hz, compatible with fast mode and full range mode",
            "Resolution 40 -> 16300 Hz, compatible with fast mode and full range mode",
            "Resolution 50 -> 26000 Hz, compatible with fast mode",
            "Resolution 64 -> 81300 Hz, compatible with fast mode and full range mode",
            "Resolution 80 -> 16300 Hz, compatible with fast mode and full range mode",
            "Resolution 100 -> 26000 Hz, compatible with fast mode and full range mode",
            "Resolution 125 -> 20800 Hz, compatible with fast mode",
            "Resolution 128 -> 40600 Hz, compatible with fast mode and full range mode",
            "Resolution 160 -> 16300 Hz, compatible with fast mode and full range mode",
            "Resolution 200 -> 26000 Hz, compatible with fast mode and full range mode",
            "Resolution 250 -> 20800 Hz, compatible with fast mode",
            "Resolution 256 -> 20300 Hz, compatible with fast mode and full range mode",
            "Resolution 320 -> 16300 Hz, compatible with fast mode and full range mode",
            "Resolution 400 -> 13000 Hz, compatible with fast mode and full range mode",
            "Resolution 500 -> 10400 Hz, compatible with fast mode and full range mode",
            "Resolution 512 -> 10200 Hz, compatible with fast mode and full range mode",
            "Resolution 800 -> 6500 Hz, compatible with fast mode and full range mode",
            "Resolution 1000 -> 5200 Hz, compatible with fast mode and full range mode",
            "Resolution 1024 -> 5100 Hz, compatible with fast mode and full range mode",
            "Resolution 1600 -> 3300 Hz, compatible with fast mode and full range mode",
            "Resolution 2000 -> 2600 Hz, compatible with fast mode and full range mode",
            "Resolution 2048 -> 2540 Hz, compatible with fast mode and full range mode",
            "Resolution 4096 -> 1270 Hz, compatible with fast mode and full range mode",
            "Resolution 8192 -> 635 Hz, compatible with fast mode and full range mode"});
            this.CBResolution.Location = new System.Drawing.Point(89, 77);
            this.CBResolution.Name = "CBResolution";
            this.CBResolution.Size = new System.Drawing.Size(410, 21);
            this.CBResolution.TabIndex = 6;
            // 
            // CBChannelIndex
            // 
            this.CBChannelIndex.FormattingEnabled = true;
            this.CBChannelIndex.Items.AddRange(new object[] {
            "0",
            "1"});
            this.CBChannelIndex.Location = new System.Drawing.Point(257, 31);
            this.CBChannelIndex.Name = "CBChannelIndex";
            this.CBChannelIndex.Size = new System.Drawing.Size(72, 21);
            this.CBChannelIndex.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(177, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Channel index";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(10, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Module index";
            // 
            // CBModuleIndex
            // 
            this.CBModuleIndex.FormattingEnabled = true;
            this.CBModuleIndex.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.CBModuleIndex.Location = new System.Drawing.Point(90, 31);
            this.CBModuleIndex.Name = "CBModuleIndex";
            this.CBModuleIndex.Size = new System.Drawing.Size(72, 21);
            this.CBModuleIndex.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // GBEvent
            // 
            this.GBEvent.Controls.Add(this.LIVCRCError);
            this.GBEvent.Controls.Add(this.label20);
            this.GBEvent.Controls.Add(this.LIVAmplitudeError);
            this.GBEvent.Controls.Add(this.label7);
            this.GBEvent.Controls.Add(this.LIVFrequencyError);
            this.GBEvent.Controls.Add(this.LIVCounter);
            this.GBEvent.Controls.Add(this.LIVValue);
            this.GBEvent.Controls.Add(this.label21);
            this.GBEvent.Controls.Add(this.label8);
            this.GBEvent.Controls.Add(this.label22);
            this.GBEvent.Controls.Add(this.label14);
            this.GBEvent.Controls.Add(this.LIVRawValue);
            this.GBEvent.Location = new System.Drawing.Point(275, 380);
            this.GBEvent.Name = "GBEvent";
            this.GBEvent.Size = new System.Drawing.Size(252, 142);
            this.GBEvent.TabIndex = 40;
            this.GBEvent.TabStop = false;
            this.GBEvent.Text = "Event values";
            // 
            // LIVCRCError
            // 
            this.LIVCRCError.AutoSize = true;
            this.LIVCRCError.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LIVCRCError.Location = new System.Drawing.Point(102, 117);
            this.LIVCRCError.Name = "LIVCRCError";
            this.LIVCRCError.Size = new System.Drawing.Size(16, 13);
            this.LIVCRCError.TabIndex = 51;
            this.LIVCRCError.Text = "---";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 117);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 13);
            this.label20.TabIndex = 48;
            this.label20.Text = "CRC error";
            // 
            // LIVAmplitudeError
            // 
            this.LIVAmplitudeError.AutoSize = true;
            this.LIVAmplitudeError.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LIVAmplitudeError.Location = new System.Drawing.Point(102, 102);
            this.LIVAmplitudeError.Name = "LIVAmplitudeError";
            this.LIVAmplitudeError.Size = new System.Drawing.Size(16, 13);
            this.LIVAmplitudeError.TabIndex = 50;
            this.LIVAmplitudeError.Text = "---";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(6, 27);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 13);
            this.label7.TabIndex = 20;
            this.label7.Text = "Event counter";
            // 
            // LIVFrequencyError
            // 
            this.LIVFrequencyError.AutoSize = true;
            this.LIVFrequencyError.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LIVFrequencyError.Location = new System.Drawing.Point(102, 87);
            this.LIVFrequencyError.Name = "LIVFrequencyError";
            this.LIVFrequencyError.Size = new System.Drawing.Size(16, 13);
            this.LIVFrequencyError.TabIndex = 49;
            this.LIVFrequencyError.Text = "---";
            // 
            // LIVCounter
            // 
            this.LIVCounter.AutoSize = true;
            this.LIVCounter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LIVCounter.Location = new System.Drawing.Point(102, 27);
            this.LIVCounter.Name = "LIVCounter";
            this.LIVCounter.Size = new System.Drawing.Size(16, 13);
            this.LIVCounter.TabIndex = 21;
            this.LIVCounter.Text = "---";
            // 
            // LIVValue
            // 
            this.LIVValue.AutoSize = true;
            this.LIVValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LIVValue.Location = new System.Drawing.Point(102, 57);
            this.LIVValue.Name = "LIVValue";
            this.LIVValue.Size = new System.Drawing.Size(16, 13);
            this.LIVValue.TabIndex = 23;
            this.LIVValue.Text = "---";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 102);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(77, 13);
            this.label21.TabIndex = 47;
            this.label21.Text = "Amplitude error";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(6, 57);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(34, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "Value";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 87);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(81, 13);
            this.label22.TabIndex = 46;
            this.label22.Text = "Frequency error";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label14.Location = new System.Drawing.Point(6, 42);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(58, 13);
            this.label14.TabIndex = 42;
            this.label14.Text = "Raw value";
            // 
            // LIVRawValue
            // 
            this.LIVRawValue.AutoSize = true;
            this.LIVRawValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LIVRawValue.Location = new System.Drawing.Point(102, 42);
            this.LIVRawValue.Name = "LIVRawValue";
            this.LIVRawValue.Size = new System.Drawing.Size(16, 13);
            this.LIVRawValue.TabIndex = 43;
            this.LIVRawValue.Text = "---";
            // 
            // GBCurrentValues
            // 
            this.GBCurrentValues.Controls.Add(this.SinCosError);
            this.GBCurrentValues.Controls.Add(this.FrequencyError);
            this.GBCurrentValues.Controls.Add(this.AmplitudeError);
            this.GBCurrentValues.Controls.Add(this.label5);
            this.GBCurrentValues.Controls.Add(this.LCVRawValue);
            this.GBCurrentValues.Controls.Add(this.label4);
            this.GBCurrentValues.Controls.Add(this.LMaxInputFrequency);
            this.GBCurrentValues.Controls.Add(this.LCVFrequencyError);
            this.GBCurrentValues.Controls.Add(this.LCVAmplitudeError);
            this.GBCurrentValues.Controls.Add(this.LCVCRCError);
            this.GBCurrentValues.Controls.Add(this.lValue);
            this.GBCurrentValues.Controls.Add(this.LCVValue);
            this.GBCurrentValues.Location = new System.Drawing.Point(12, 380);
            this.GBCurrentValues.Name = "GBCurrentValues";
            this.GBCurrentValues.Size = new System.Drawing.Size(252, 142);
            this.GBCurrentValues.TabIndex = 39;
            this.GBCurrentValues.TabStop = false;
            this.GBCurrentValues.Text = "Current values";
            // 
            // SinCosError
            // 
            this.SinCosError.AutoSize = true;
            this.SinCosError.Location = new System.Drawing.Point(6, 87);
            this.SinCosError.Name = "SinCosError";
            this.SinCosError.Size = new System.Drawing.Size(53, 13);
            this.SinCosError.TabIndex = 36;
            this.SinCosError.Text = "CRC error";
            // 
            // FrequencyError
            // 
            this.FrequencyError.AutoSize = true;
            this.FrequencyError.Location = new System.Drawing.Point(6, 57);
            this.FrequencyError.Name = "FrequencyError";
            this.FrequencyError.Size = new System.Drawing.Size(81, 13);
            this.FrequencyError.TabIndex = 34;
            this.FrequencyError.Text = "Frequency error";
            // 
            // AmplitudeError
            // 
            this.AmplitudeError.AutoSize = true;
            this.AmplitudeError.Location = new System.Drawing.Point(6, 72);
            this.AmplitudeError.Name = "AmplitudeError";
            this.AmplitudeError.Size = new System.Drawing.Size(77, 13);
            this.AmplitudeError.TabIndex = 35;
            this.AmplitudeError.Text = "Amplitude error";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(6, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Raw value";
            // 
            // LCVRawValue
            // 
            this.LCVRawValue.AutoSize = true;
            this.LCVRawValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LCVRawValue.Location = new System.Drawing.Point(137, 27);
            this.LCVRawValue.Name = "LCVRawValue";
            this.LCVRawValue.Size = new System.Drawing.Size(16, 13);
            this.LCVRawValue.TabIndex = 12;
            this.LCVRawValue.Text = "---";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(6, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Max input frequency (Hz)";
            // 
            // LMaxInputFrequency
            // 
            this.LMaxInputFrequency.AutoSize = true;
            this.LMaxInputFrequency.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LMaxInputFrequency.Location = new System.Drawing.Point(137, 102);
            this.LMaxInputFrequency.Name = "LMaxInputFrequency";
            this.LMaxInputFrequency.Size = new System.Drawing.Size(16, 13);
            this.LMaxInputFrequency.TabIndex = 8;
            this.LMaxInputFrequency.Text = "---";
            // 
            // LCVFrequencyError
            // 
            this.LCVFrequencyError.AutoSize = true;
            this.LCVFrequencyError.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LCVFrequencyError.Location = new System.Drawing.Point(137, 57);
            this.LCVFrequencyError.Name = "LCVFrequencyError";
            this.LCVFrequencyError.Size = new System.Drawing.Size(16, 13);
            this.LCVFrequencyError.TabIndex = 37;
            this.LCVFrequencyError.Text = "---";
            // 
            // LCVAmplitudeError
            // 
            this.LCVAmplitudeError.AutoSize = true;
            this.LCVAmplitudeError.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LCVAmplitudeError.Location = new System.Drawing.Point(137, 72);
            this.LCVAmplitudeError.Name = "LCVAmplitudeError";
            this.LCVAmplitudeError.Size = new System.Drawing.Size(16, 13);
            this.LCVAmplitudeError.TabIndex = 38;
            this.LCVAmplitudeError.Text = "---";
            // 
            // LCVCRCError
            // 
            this.LCVCRCError.AutoSize = true;
            this.LCVCRCError.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LCVCRCError.Location = new System.Drawing.Point(137, 87);
            this.LCVCRCError.Name = "LCVCRCError";
            this.LCVCRCError.Size = new System.Drawing.Size(16, 13);
            this.LCVCRCError.TabIndex = 39;
            this.LCVCRCError.Text = "---";
            // 
            // lValue
            // 
            this.lValue.AutoSize = true;
            this.lValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lValue.Location = new System.Drawing.Point(6, 42);
            this.lValue.Name = "lValue";
            this.lValue.Size = new System.Drawing.Size(34, 13);
            this.lValue.TabIndex = 40;
            this.lValue.Text = "Value";
            // 
            // LCVValue
            // 
            this.LCVValue.AutoSize = true;
            this.LCVValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LCVValue.Location = new System.Drawing.Point(137, 42);
            this.LCVValue.Name = "LCVValue";
            this.LCVValue.Size = new System.Drawing.Size(16, 13);
            this.LCVValue.TabIndex = 41;
            this.LCVValue.Text = "---";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(515, 146);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Index without interrupt";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(10, 16);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(490, 115);
            this.label24.TabIndex = 36;
            this.label24.Text = resources.GetString("label24.Text");
            // 
            // SinCosIndexWithoutInterrupt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(541, 575);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.GBEvent);
            this.Controls.Add(this.GBCurrentValues);
            this.Controls.Add(this.BStop);
            this.Controls.Add(this.BStart);
            this.Controls.Add(this.GBConfiguration);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SinCosIndexWithoutInterrupt";
            this.Text = "SinCos Index without interrupt";
            this.Load += new System.EventHandler(this.SinCosIndex_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SinCosIndex_FormClosing);
            this.GBConfiguration.ResumeLayout(false);
            this.GBConfiguration.PerformLayout();
            this.GBHardwareTrigger.ResumeLayout(false);
            this.GBActionMode.ResumeLayout(false);
            this.GBActionMode.PerformLayout();
            this.GBAction.ResumeLayout(false);
            this.GBAction.PerformLayout();
            this.GBEdges.ResumeLayout(false);
            this.GBEdges.PerformLayout();
            this.GBEvent.ResumeLayout(false);
            this.GBEvent.PerformLayout();
            this.GBCurrentValues.ResumeLayout(false);
            this.GBCurrentValues.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public SinCosIndexWithoutInterrupt()
        {
            InitializeComponent();
        }

        private void SinCosIndex_Load(object sender, EventArgs e)
        {
            // Preselecting item 0 in each combo ensures that Start always finds a valid resolution
            // index.
            CBModuleIndex.SelectedIndex = 0;
            CBChannelIndex.SelectedIndex = 0;
            CBResolution.SelectedIndex = 0;
            GBConfiguration.Enabled = true;
            GBCurrentValues.Enabled = false;
            GBEvent.Enabled = false;
            BStart.Enabled = true;
            BStop.Enabled = false;

            // A throw or a null result from OpenBoard both lead to the error box and Close; board
            // then stays null.
            try
            {
                board = PCI1712_NET.PCI1712.OpenBoard(0);
                if (board == null)
                {
                    throw new Exception();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to open the board!\nPlease make sure that the board is plugged in and the driver is correctly installed.", "OpenBoard error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        /// <summary>
        /// Also called from timer1_Tick after a failed board call. The timer is stopped first so
        /// that no tick reads a channel that is being released. Each error is reported, but the
        /// release and the UI reset still run.
        /// </summary>
        private void BStop_Click(object sender, EventArgs e)
        {
            int result = 0;
            timer1.Enabled = false;
            result = board.SinCosDisableAndReleaseIndex(ModuleIndex, ChannelIndex);
            if (result != 0)
            {
                MessageBox.Show("SinCosDisableAndReleaseIndex error " + result.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            result = board.SinCosRelease(ModuleIndex, ChannelIndex);
            if (result != 0)
            {
                MessageBox.Show("SinCosRelease error " + result.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            GBConfiguration.Enabled = true;
            GBCurrentValues.Enabled = false;
            GBEvent.Enabled = false;
            BStart.Enabled = true;
            BStop.Enabled = false;
        }

        private void BStart_Click(object sender, EventArgs e)
        {
            // The module and channel are parsed from the combo text, not the selected index, so a
            // typed number is used as entered.
            ModuleIndex = Convert.ToByte(CBModuleIndex.Text);
            ChannelIndex = Convert.ToByte(CBChannelIndex.Text);
            byte sincostype = 1;
            int result = 0;

            // Every run starts from zero counts and blank labels, so values from an earlier run
            // are never mixed in.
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
            // The step value is checked before any board call, so a bad entry leaves the hardware
            // untouched.
            if (!Double.TryParse(TBQuotient.Text, out Quotient))
            {
                MessageBox.Show("Invalid step value", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Aligned with the CBResolution items: for example, selected index 3 gives 40 and
            // index 25 gives 8192.
            uint[] resolution_values = new uint[26] { 16, 25, 32, 40, 50, 64, 80, 100, 125, 128, 160, 200, 250, 256, 320, 400, 500, 512, 800, 1000, 1024, 1600, 2000, 2048, 4096, 8192 };
            uint MaxInputFrequency = 0;
            // The board reports the maximum input frequency for the chosen resolution, which is
            // shown in the Current values group.
            result = board.SinCosInit(ModuleIndex, ChannelIndex, sincostype, resolution_values[CBResolution.SelectedIndex], out MaxInputFrequency);
            if (result != 0)
            {
                MessageBox.Show("SinCosInit error " + result.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            LMaxInputFrequency.Text = MaxInputFrequency.ToString();
            // Configure hardware trigger
            // Edge selection
            uint Edge = 0;
            // Action selection
            uint Action = 0;
            // Action mode
            uint Mode = 0;
            // Each flag is 1 or 0 depending on the radio button: rising edge 1 and falling 0,
            // Latch 1 and Latch and clear 0, each time 1 and one time 0. The checked defaults give
            // 1, 0, 1.
            if (RBRisingEdge.Checked)
                Edge = 1;
            if (RBLatch.Checked)
                Action = 1;
            if (RBActionEachTime.Checked)
                Mode = 1;
            // Start
            result = board.SinCosInitAndEnableIndex(ModuleIndex, ChannelIndex, Edge, Action, Mode, 0);
            // SinCosInit already succeeded at this point, so the channel is released before
            // returning to leave it free for the next Start.
            if (result != 0)
            {
                MessageBox.Show("SinCosInitAndEnableIndex error " + result.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                board.SinCosRelease(ModuleIndex, ChannelIndex);
                return;
            }

            // Disabling the configuration group also locks TBQuotient, so the text that was
            // validated above is the text the tick parses.
            GBConfiguration.Enabled = false;
            GBCurrentValues.Enabled = true;
            GBEvent.Enabled = true;
            BStart.Enabled = false;
            BStop.Enabled = true;
            // Start the timer
            timer1.Enabled = true;
        }

        /// <summary>
        /// Also runs when Load closes the form after a failed open, hence the null check. The index
        /// is disabled and the channel released even if Start never ran, and their results are
        /// ignored.
        /// </summary>
        private void SinCosIndex_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Enabled = false;
            if (board != null)
            {
                board.SinCosDisableAndReleaseIndex(ModuleIndex, ChannelIndex);
                board.SinCosRelease(ModuleIndex, ChannelIndex);
            }
        }

        /// <summary>
        /// The Interval is not set, so ticks come at the default WinForms Timer rate of 100 ms.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            uint RawValue = 0;
            uint CurrentStatus = 0;
            int result = 0;
            uint EventStatus = 0;

            // On failure the timer is disabled before the modal box opens, so further ticks cannot
            // stack up behind it. BStop_Click then releases the channel.
            result = board.SinCosRead(ModuleIndex, ChannelIndex, out RawValue, out CurrentStatus);
            if (result != 0)
            {
                timer1.Enabled = false;
                MessageBox.Show("SinCosRead error " + result.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                BStop_Click(sender, e);
                return;
            }
            LCVRawValue.Text = RawValue.ToString();
            // The scaled value is the raw count times the step, for example 1200 × 0.5 = 600.
            LCVValue.Text = (RawValue * Convert.ToDouble(TBQuotient.Text)).ToString();
            // In the status word, bit value 1 flags a frequency error, 2 an amplitude error and 4
            // a CRC error.
            if ((CurrentStatus & 1) == 1)
                CurrentValueFrequencyErrorCounter++;
            if ((CurrentStatus & 2) == 2)
                CurrentValueAmplitudeErrorCounter++;
            if ((CurrentStatus & 4) == 4)
                CurrentValueCRCErrorCounter++;
            LCVFrequencyError.Text = CurrentValueFrequencyErrorCounter.ToString();
            LCVAmplitudeError.Text = CurrentValueAmplitudeErrorCounter.ToString();
            LCVCRCError.Text = CurrentValueCRCErrorCounter.ToString();

            // Bit 0 of the event status is set when the index has latched a value since the last
            // read.
            result = board.SinCosCheckEventStatus(ModuleIndex, ChannelIndex, out EventStatus);
            if (result != 0)
            {
                timer1.Enabled = false;
                MessageBox.Show("SinCosCheckEventStatus error " + result.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                BStop_Click(sender, e);
                return;
            }
            if ((EventStatus & 1) == 1)
            {
                // RawValue and CurrentStatus are reused here for the latched value and its status,
                // which the same bit tests then classify.
                result = board.SinCosReadEventValue(ModuleIndex, ChannelIndex, 3, out RawValue, out CurrentStatus);
                if (result != 0)
                {
                    timer1.Enabled = false;
                    MessageBox.Show("SinCosReadEventValue error " + result.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    BStop_Click(sender, e);
                    return;
                }
                LIVRawValue.Text = RawValue.ToString();
                LIVValue.Text = (RawValue * Convert.ToDouble(TBQuotient.Text)).ToString();
                if ((CurrentStatus & 1) == 1)
                    EventValueFrequencyErrorCounter++;
                if ((CurrentStatus & 2) == 2)
                    EventValueAmplitudeErrorCounter++;
                if ((CurrentStatus & 4) == 4)
                    EventValueCRCErrorCounter++;
                LIVFrequencyError.Text = EventValueFrequencyErrorCounter.ToString();
                LIVAmplitudeError.Text = EventValueAmplitudeErrorCounter.ToString();
                LIVCRCError.Text = EventValueCRCErrorCounter.ToString();
                EventCounter++;
            }
            // Updated on every tick, so the label shows 0 after the first tick even when no event
            // has occurred.
            LIVCounter.Text = EventCounter.ToString();
        }
    }
}
