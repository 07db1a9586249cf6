/*
 * Runs a sin/cos input channel with a compare interrupt on a PCIe1711 board and shows two streams
 * of data: values polled by timer1 and events raised by the board's interrupt. Load opens board 0,
 * installs the interrupt routine and subscribes interruptEventReceived. Start reads the settings,
 * calls SinCosInit and then SinCosInitAndEnableCompare, and starts the timer and backgroundWorker.
 * The interrupt handler queues each event in interruptFIFO, and backgroundWorker's
 * ProgressChanged, raised on the UI thread about every millisecond, empties that queue into the
 * labels. Stop and FormClosing cancel the worker and release the compare and the channel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PCIe1711_NET;

namespace SinCosCompare
{
    public class SinCosCompare : Form
    {
        private IContainer components;
        private GroupBox GBCurrentValues;
        private Label LIVValue;
        private Label label8;
        private Label LIVCounter;
        private Label label7;
        private Label LCVRawValue;
        private Label label5;
        private Label label4;
        private Label LMaxInputFrequency;
        private Button BStop;
        private Button BStart;
        private GroupBox GBConfiguration;
        private GroupBox GBCompare;
        private RadioButton RBCompareModuloMode;
        private RadioButton RBCompareAbsoluteMode;
        private Label label3;
        private ComboBox CBResolution;
        private ComboBox CBChannelIndex;
        private Label label2;
        private Label label1;
        private ComboBox CBModuleIndex;
        private Timer timer1;
        private Label label6;
        private TextBox TBCompareValue;
        private GroupBox GBInterrupt;
        private BackgroundWorker backgroundWorker;
        private Label FrequencyError;
        private Label AmplitudeError;
        private Label SinCosError;
        private Label LCVFrequencyError;
        private Label LCVAmplitudeError;
        private Label LCVCRCError;
        private Label lValue;
        private Label LCVValue;
        private Label LIVRawValue;
        private Label label14;
        private Label label15;
        private Label LIVSource;
        private Label LIVReadError;
        private Label LIVAmplitudeError;
        private Label LIVFrequencyError;
        private Label label20;
        private Label label21;
        private Label label22;
        private TextBox TBQuotient;
        private Label label23;
        private GroupBox groupBox1;
        private Label label24;
        private Label LIVTypeIndex;
        private Label label9;
        private Label LIVTypeCompare;
        private Label LIVTypeTrigger;

        /// <summary>
        /// Null until Load opens it; FormClosing checks for null so a failed Load skips the board
        /// cleanup.
        /// </summary>
        private PCIe1711 board;
        /// <summary>
        /// Module and channel are captured at Start and reused by the timer, Stop and FormClosing;
        /// the configuration group is disabled while running, so they cannot drift from what was
        /// initialised.
        /// </summary>
        private byte ModuleIndex;
        private byte ChannelIndex;
        /// <summary>
        /// Incremented once per interrupt event in the handler and displayed by ProgressChanged.
        /// </summary>
        private uint InterruptCounter;
        /// <summary>
        /// These three count events whose status word (args[1]) had bit 1, 2 or 4 set.
        /// </summary>
        private uint InterruptFrequencyErrorCounter;
        private uint InterruptAmplitudeErrorCounter;
        private uint InterruptReadErrorCounter;
        /// <summary>
        /// These three count timer ticks whose SinCosRead status had bit 1, 2 or 4 set.
        /// </summary>
        private uint CurrentValueFrequencyErrorCounter;
        private uint CurrentValueAmplitudeErrorCounter;
        private uint CurrentValueCRCErrorCounter;
        /// <summary>
        /// Handoff from the interrupt handler to the UI; Enqueue, Dequeue and Clear each lock on
        /// the queue object itself.
        /// </summary>
        private Queue<InterruptEventArgs> interruptFIFO;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The CBResolution item order must stay index-aligned with the resolutions array in
        /// BStart_Click, because only SelectedIndex is carried over. Defaults set here: step value
        /// 1, compare value 100, modulo mode checked. timer1 keeps the default 100 ms interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SinCosCompare));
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
            this.LIVValue = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.LIVCounter = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.BStop = new System.Windows.Forms.Button();
            this.BStart = new System.Windows.Forms.Button();
            this.GBConfiguration = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.GBCompare = new System.Windows.Forms.GroupBox();
            this.TBCompareValue = new System.Windows.Forms.TextBox();
            this.RBCompareModuloMode = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.RBCompareAbsoluteMode = new System.Windows.Forms.RadioButton();
            this.TBQuotient = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CBResolution = new System.Windows.Forms.ComboBox();
            this.CBChannelIndex = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.CBModuleIndex = new System.Windows.Forms.ComboBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.GBInterrupt = new System.Windows.Forms.GroupBox();
            this.LIVTypeCompare = new System.Windows.Forms.Label();
            this.LIVTypeTrigger = new System.Windows.Forms.Label();
            this.LIVTypeIndex = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.LIVReadError = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.LIVAmplitudeError = new System.Windows.Forms.Label();
            this.LIVFrequencyError = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.LIVSource = new System.Windows.Forms.Label();
            this.LIVRawValue = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();

            this.GBCurrentValues.SuspendLayout();
            this.GBConfiguration.SuspendLayout();
            this.GBCompare.SuspendLayout();
            this.GBInterrupt.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();

            // GBCurrentValues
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
            this.GBCurrentValues.Location = new System.Drawing.Point(12, 335);
            this.GBCurrentValues.Name = "GBCurrentValues";
            this.GBCurrentValues.Size = new System.Drawing.Size(252, 142);
            this.GBCurrentValues.TabIndex = 26;
            this.GBCurrentValues.TabStop = false;
            this.GBCurrentValues.Text = "Current values";

            // SinCosError
            this.SinCosError.AutoSize = true;
            this.SinCosError.Location = new System.Drawing.Point(6, 87);
            this.SinCosError.Name = "SinCosError";
            this.SinCosError.Size = new System.Drawing.Size(53, 13);
            this.SinCosError.TabIndex = 36;
            this.SinCosError.Text = "CRC error";

            // FrequencyError
            this.FrequencyError.AutoSize = true;
            this.FrequencyError.Location = new System.Drawing.Point(6, 57);
            this.FrequencyError.Name = "FrequencyError";
            this.FrequencyError.Size = new System.Drawing.Size(81, 13);
            this.FrequencyError.TabIndex = 34;
            this.FrequencyError.Text = "Frequency error";

            // AmplitudeError
            this.AmplitudeError.AutoSize = true;
            this.AmplitudeError.Location = new System.Drawing.Point(6, 72);
            this.AmplitudeError.Name = "AmplitudeError";
            this.AmplitudeError.Size = new System.Drawing.Size(77, 13);
            this.AmplitudeError.TabIndex = 35;
            this.AmplitudeError.Text = "Amplitude error";

            // label5
            this.label5.AutoSize = true;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(6, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Raw value";

            // LCVRawValue
            this.LCVRawValue.AutoSize = true;
            this.LCVRawValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LCVRawValue.Location = new System.Drawing.Point(137, 27);
            this.LCVRawValue.Name = "LCVRawValue";
            this.LCVRawValue.Size = new System.Drawing.Size(16, 13);
            this.LCVRawValue.TabIndex = 12;
            this.LCVRawValue.Text = "---";

            // label4
            this.label4.AutoSize = true;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(6, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Max input frequency (Hz)";

            // LMaxInputFrequency
            this.LMaxInputFrequency.AutoSize = true;
            this.LMaxInputFrequency.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LMaxInputFrequency.Location = new System.Drawing.Point(137, 102);
            this.LMaxInputFrequency.Name = "LMaxInputFrequency";
            this.LMaxInputFrequency.Size = new System.Drawing.Size(16, 13);
            this.LMaxInputFrequency.TabIndex = 8;
            this.LMaxInputFrequency.Text = "---";

            // LCVFrequencyError
            this.LCVFrequencyError.AutoSize = true;
            this.LCVFrequencyError.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LCVFrequencyError.Location = new System.Drawing.Point(137, 57);
            this.LCVFrequencyError.Name = "LCVFrequencyError";
            this.LCVFrequencyError.Size = new System.Drawing.Size(16, 13);
            this.LCVFrequencyError.TabIndex = 37;
            this.LCVFrequencyError.Text = "---";

            // LCVAmplitudeError
            this.LCVAmplitudeError.AutoSize = true;
            this.LCVAmplitudeError.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LCVAmplitudeError.Location = new System.Drawing.Point(137, 72);
            this.LCVAmplitudeError.Name = "LCVAmplitudeError";
            this.LCVAmplitudeError.Size = new System.Drawing.Size(16, 13);
            this.LCVAmplitudeError.TabIndex = 38;
            this.LCVAmplitudeError.Text = "---";

            // LCVCRCError
            this.LCVCRCError.AutoSize = true;
            this.LCVCRCError.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LCVCRCError.Location = new System.Drawing.Point(137, 87);
            this.LCVCRCError.Name = "LCVCRCError";
            this.LCVCRCError.Size = new System.Drawing.Size(16, 13);
            this.LCVCRCError.TabIndex = 39;
            this.LCVCRCError.Text = "---";

            // lValue
            this.lValue.AutoSize = true;
            this.lValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lValue.Location = new System.Drawing.Point(6, 42);
            this.lValue.Name = "lValue";
            this.lValue.Size = new System.Drawing.Size(34, 13);
            this.lValue.TabIndex = 40;
            this.lValue.Text = "Value";

            // LCVValue
            this.LCVValue.AutoSize = true;
            this.LCVValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LCVValue.Location = new System.Drawing.Point(137, 42);
            this.LCVValue.Name = "LCVValue";
            this.LCVValue.Size = new System.Drawing.Size(16, 13);
            this.LCVValue.TabIndex = 41;
            this.LCVValue.Text = "---";

            // LIVValue
            this.LIVValue.AutoSize = true;
            this.LIVValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LIVValue.Location = new System.Drawing.Point(102, 72);
            this.LIVValue.Name = "LIVValue";
            this.LIVValue.Size = new System.Drawing.Size(16, 13);
            this.LIVValue.TabIndex = 23;
            this.LIVValue.Text = "---";

            // Label8
            this.label8.AutoSize = true;
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(6, 72);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(34, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "Value";

            // LIVCounter
            this.LIVCounter.AutoSize = true;
            this.LIVCounter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LIVCounter.Location = new System.Drawing.Point(102, 42);
            this.LIVCounter.Name = "LIVCounter";
            this.LIVCounter.Size = new System.Drawing.Size(16, 13);
            this.LIVCounter.TabIndex = 21;
            this.LIVCounter.Text = "---";

            // Label7
            this.label7.AutoSize = true;
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(6, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(85, 13);
            this.label7.TabIndex = 20;
            this.label7.Text = "Interrupt counter";

            // BStop
            this.BStop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BStop.Location = new System.Drawing.Point(122, 483);
            this.BStop.Name = "BStop";
            this.BStop.Size = new System.Drawing.Size(75, 22);
            this.BStop.TabIndex = 25;
            this.BStop.Text = "Stop";
            this.BStop.UseVisualStyleBackColor = true;
            this.BStop.Click += new System.EventHandler(this.BStop_Click);

            // BStart
            this.BStart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BStart.Location = new System.Drawing.Point(41, 483);
            this.BStart.Name = "BStart";
            this.BStart.Size = new System.Drawing.Size(75, 22);
            this.BStart.TabIndex = 24;
            this.BStart.Text = "Start";
            this.BStart.UseVisualStyleBackColor = true;
            this.BStart.Click += new System.EventHandler(this.BStart_Click);

            // GBConfiguration
            this.GBConfiguration.Controls.Add(this.label23);
            this.GBConfiguration.Controls.Add(this.GBCompare);
            this.GBConfiguration.Controls.Add(this.TBQuotient);
            this.GBConfiguration.Controls.Add(this.label3);
            this.GBConfiguration.Controls.Add(this.CBResolution);
            this.GBConfiguration.Controls.Add(this.CBChannelIndex);
            this.GBConfiguration.Controls.Add(this.label2);
            this.GBConfiguration.Controls.Add(this.label1);
            this.GBConfiguration.Controls.Add(this.CBModuleIndex);
            this.GBConfiguration.Location = new System.Drawing.Point(12, 160);
            this.GBConfiguration.Name = "GBConfiguration";
            this.GBConfiguration.Size = new System.Drawing.Size(515, 169);
            this.GBConfiguration.TabIndex = 23;
            this.GBConfiguration.TabStop = false;
            this.GBConfiguration.Text = "Configuration";

            // label23
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(335, 34);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(58, 13);
            this.label23.TabIndex = 35;
            this.label23.Text = "Step value";

            // GBCompare
            this.GBCompare.Controls.Add(this.TBCompareValue);
            this.GBCompare.Controls.Add(this.RBCompareModuloMode);
            this.GBCompare.Controls.Add(this.label6);
            this.GBCompare.Controls.Add(this.RBCompareAbsoluteMode);
            this.GBCompare.Location = new System.Drawing.Point(13, 104);
            this.GBCompare.Name = "GBCompare";
            this.GBCompare.Size = new System.Drawing.Size(486, 52);
            this.GBCompare.TabIndex = 20;
            this.GBCompare.TabStop = false;
            this.GBCompare.Text = "Compare";

            // TBCompareValue
            this.TBCompareValue.Location = new System.Drawing.Point(325, 22);
            this.TBCompareValue.Name = "TBCompareValue";
            this.TBCompareValue.Size = new System.Drawing.Size(100, 20);
            this.TBCompareValue.TabIndex = 4;
            this.TBCompareValue.Text = "100";

            // RBCompareModuloMode
            this.RBCompareModuloMode.AutoSize = true;
            this.RBCompareModuloMode.Checked = true;
            this.RBCompareModuloMode.Location = new System.Drawing.Point(107, 23);
            this.RBCompareModuloMode.Name = "RBCompareModuloMode";
            this.RBCompareModuloMode.Size = new System.Drawing.Size(89, 17);
            this.RBCompareModuloMode.TabIndex = 1;
            this.RBCompareModuloMode.TabStop = true;
            this.RBCompareModuloMode.Text = "Modulo mode";
            this.RBCompareModuloMode.UseVisualStyleBackColor = true;

            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(206, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Compare value (raw)";

            // RBCompareAbsoluteMode
            this.RBCompareAbsoluteMode.AutoSize = true;
            this.RBCompareAbsoluteMode.Location = new System.Drawing.Point(6, 23);
            this.RBCompareAbsoluteMode.Name = "RBCompareAbsoluteMode";
            this.RBCompareAbsoluteMode.Size = new System.Drawing.Size(95, 17);
            this.RBCompareAbsoluteMode.TabIndex = 0;
            this.RBCompareAbsoluteMode.Text = "Absolute mode";
            this.RBCompareAbsoluteMode.UseVisualStyleBackColor = true;

            // TBQuotient
            this.TBQuotient.Location = new System.Drawing.Point(399, 31);
            this.TBQuotient.Name = "TBQuotient";
            this.TBQuotient.Size = new System.Drawing.Size(100, 20);
            this.TBQuotient.TabIndex = 34;
            this.TBQuotient.Text = "1";

            // label3
            this.label3.AutoSize = true;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(9, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Resolution";

            // CBResolution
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

            // CBChannelIndex
            this.CBChannelIndex.FormattingEnabled = true;
            this.CBChannelIndex.Items.AddRange(new object[] {
                "0",
                "1"});
            this.CBChannelIndex.Location = new System.Drawing.Point(254, 31);
            this.CBChannelIndex.Name = "CBChannelIndex";
            this.CBChannelIndex.Size = new System.Drawing.Size(72, 21);
            this.CBChannelIndex.TabIndex = 3;

            // label2
            this.label2.AutoSize = true;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(174, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Channel index";

            // label1
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(10, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Module index";

            // CBModuleIndex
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

            // timer1
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

            // GBInterrupt
            this.GBInterrupt.Controls.Add(this.LIVTypeCompare);
            this.GBInterrupt.Controls.Add(this.LIVTypeTrigger);
            this.GBInterrupt.Controls.Add(this.LIVTypeIndex);
            this.GBInterrupt.Controls.Add(this.label9);
            this.GBInterrupt.Controls.Add(this.LIVReadError);
            this.GBInterrupt.Controls.Add(this.label20);
            this.GBInterrupt.Controls.Add(this.LIVAmplitudeError);
            this.GBInterrupt.Controls.Add(this.label7);
            this.GBInterrupt.Controls.Add(this.LIVFrequencyError);
            this.GBInterrupt.Controls.Add(this.LIVCounter);
            this.GBInterrupt.Controls.Add(this.LIVValue);
            this.GBInterrupt.Controls.Add(this.label21);
            this.GBInterrupt.Controls.Add(this.label8);
            this.GBInterrupt.Controls.Add(this.label22);
            this.GBInterrupt.Controls.Add(this.label14);
            this.GBInterrupt.Controls.Add(this.LIVSource);
            this.GBInterrupt.Controls.Add(this.LIVRawValue);
            this.GBInterrupt.Controls.Add(this.label15);
            this.GBInterrupt.Location = new System.Drawing.Point(275, 335);
            this.GBInterrupt.Name = "GBInterrupt";
            this.GBInterrupt.Size = new System.Drawing.Size(252, 154);
            this.GBInterrupt.TabIndex = 33;
            this.GBInterrupt.TabStop = false;
            this.GBInterrupt.Text = "Interrupt values";

            // LIVTypeCompare
            this.LIVTypeCompare.AutoSize = true;
            this.LIVTypeCompare.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LIVTypeCompare.Location = new System.Drawing.Point(177, 27);
            this.LIVTypeCompare.Name = "LIVTypeCompare";
            this.LIVTypeCompare.Size = new System.Drawing.Size(16, 13);
            this.LIVTypeCompare.TabIndex = 55;
            this.LIVTypeCompare.Text = "---";

            // LIVTypeTrigger
            this.LIVTypeTrigger.AutoSize = true;
            this.LIVTypeTrigger.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LIVTypeTrigger.Location = new System.Drawing.Point(140, 27);
            this.LIVTypeTrigger.Name = "LIVTypeTrigger";
            this.LIVTypeTrigger.Size = new System.Drawing.Size(16, 13);
            this.LIVTypeTrigger.TabIndex = 54;
            this.LIVTypeTrigger.Text = "---";

            // LIVTypeIndex
            this.LIVTypeIndex.AutoSize = true;
            this.LIVTypeIndex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LIVTypeIndex.Location = new System.Drawing.Point(102, 27);
            this.LIVTypeIndex.Name = "LIVTypeIndex";
            this.LIVTypeIndex.Size = new System.Drawing.Size(16, 13);
            this.LIVTypeIndex.TabIndex = 53;
            this.LIVTypeIndex.Text = "---";

            // label9
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 27);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(69, 13);
            this.label9.TabIndex = 52;
            this.label9.Text = "Interrupt type";

            // LIVReadError
            this.LIVReadError.AutoSize = true;
            this.LIVReadError.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LIVReadError.Location = new System.Drawing.Point(102, 132);
            this.LIVReadError.Name = "LIVReadError";
            this.LIVReadError.Size = new System.Drawing.Size(16, 13);
            this.LIVReadError.TabIndex = 51;
            this.LIVReadError.Text = "---";

            // label20
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 132);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(57, 13);
            this.label20.TabIndex = 48;
            this.label20.Text = "Read error";

            // LIVAmplitudeError
            this.LIVAmplitudeError.AutoSize = true;
            this.LIVAmplitudeError.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LIVAmplitudeError.Location = new System.Drawing.Point(102, 117);
            this.LIVAmplitudeError.Name = "LIVAmplitudeError";
            this.LIVAmplitudeError.Size = new System.Drawing.Size(16, 13);
            this.LIVAmplitudeError.TabIndex = 50;
            this.LIVAmplitudeError.Text = "---";

            // LIVFrequencyError
            this.LIVFrequencyError.AutoSize = true;
            this.LIVFrequencyError.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LIVFrequencyError.Location = new System.Drawing.Point(102, 102);
            this.LIVFrequencyError.Name = "LIVFrequencyError";
            this.LIVFrequencyError.Size = new System.Drawing.Size(16, 13);
            this.LIVFrequencyError.TabIndex = 49;
            this.LIVFrequencyError.Text = "---";

            // label21
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 117);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(77, 13);
            this.label21.TabIndex = 47;
            this.label21.Text = "Amplitude error";

            // label22
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 102);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(81, 13);
            this.label22.TabIndex = 46;
            this.label22.Text = "Frequency error";

            // label14
            this.label14.AutoSize = true;
            this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label14.Location = new System.Drawing.Point(6, 57);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(58, 13);
            this.label14.TabIndex = 42;
            this.label14.Text = "Raw value";

            // LIVSource
            this.LIVSource.AutoSize = true;
            this.LIVSource.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LIVSource.Location = new System.Drawing.Point(102, 87);
            this.LIVSource.Name = "LIVSource";
            this.LIVSource.Size = new System.Drawing.Size(16, 13);
            this.LIVSource.TabIndex = 45;
            this.LIVSource.Text = "---";

            // LIVRawValue
            this.LIVRawValue.AutoSize = true;
            this.LIVRawValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LIVRawValue.Location = new System.Drawing.Point(102, 57);
            this.LIVRawValue.Name = "LIVRawValue";
            this.LIVRawValue.Size = new System.Drawing.Size(16, 13);
            this.LIVRawValue.TabIndex = 43;
            this.LIVRawValue.Text = "---";

            // label15
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 87);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 13);
            this.label15.TabIndex = 44;
            this.label15.Text = "Source";

            // backgroundWorker
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);

            // groupBox1
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(515, 142);
            this.groupBox1.TabIndex = 35;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Compare with interrupt";

            // label24
            this.label24.Location = new System.Drawing.Point(10, 25);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(490, 100);
            this.label24.TabIndex = 35;
            this.label24.Text = resources.GetString("label24.Text");

            // SinCosCompare
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(541, 514);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.GBInterrupt);
            this.Controls.Add(this.GBCurrentValues);
            this.Controls.Add(this.BStop);
            this.Controls.Add(this.BStart);
            this.Controls.Add(this.GBConfiguration);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SinCosCompare";
            this.Text = "SinCos Compare";
            this.Load += new System.EventHandler(this.SinCosCompare_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SinCosCompare_FormClosing);

            this.GBCurrentValues.ResumeLayout(false);
            this.GBCurrentValues.PerformLayout();
            this.GBConfiguration.ResumeLayout(false);
            this.GBConfiguration.PerformLayout();
            this.GBCompare.ResumeLayout(false);
            this.GBCompare.PerformLayout();
            this.GBInterrupt.ResumeLayout(false);
            this.GBInterrupt.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public SinCosCompare()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Selecting index 0 in every combo box gives Start valid text and a valid SelectedIndex on
        /// first use.
        /// </summary>
        private void SinCosCompare_Load(object sender, EventArgs e)
        {
            CBModuleIndex.SelectedIndex = 0;
            CBChannelIndex.SelectedIndex = 0;
            CBResolution.SelectedIndex = 0;

            GBConfiguration.Enabled = true;
            GBCurrentValues.Enabled = false;
            GBInterrupt.Enabled = false;
            BStart.Enabled = true;
            BStop.Enabled = false;

            try
            {
                // A null result is turned into an exception so both failures share one message and
                // close path.
                board = PCIe1711.OpenBoard(0);
                if (board == null)
                {
                    throw new Exception();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to open the board!\nPlease make sure that the board is plugged in and the driver is correctly installed.", "OpenBoard error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // board stays null here, so FormClosing skips the board calls.
                Close();
                return;
            }

            // Every board call in this form treats 0 as success and any other value as an error
            // code.
            int error = board.SetBoardIntRoutine();
            if (error != 0)
            {
                MessageBox.Show("SetBoardIntRoutine error " + error.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            board.InterruptEventReceived += new PCIe1711.InterruptEventHandler(interruptEventReceived);

            try
            {
                // Must exist before Start, which locks on it.
                interruptFIFO = new Queue<InterruptEventArgs>();
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to create the interrupt fifo.", "interruptFIFO error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        /// <summary>
        /// Stops the timer and the worker before disabling the compare and releasing the channel,
        /// the reverse of Start's order. An error in the first call is reported but does not stop
        /// the second. This is also called after read, enqueue or dequeue failures.
        /// </summary>
        private void BStop_Click(object sender, EventArgs e)
        {
            int error = 0;

            timer1.Enabled = false;
            // CancelAsync only sets CancellationPending; DoWork leaves its loop at the next check.
            backgroundWorker.CancelAsync();

            error = board.SinCosDisableAndReleaseCompare(ModuleIndex, ChannelIndex);
            if (error != 0)
            {
                MessageBox.Show("SinCosDisableAndReleaseCompare error " + error.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            error = board.SinCosRelease(ModuleIndex, ChannelIndex);
            if (error != 0)
            {
                MessageBox.Show("SinCosRelease error " + error.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            GBConfiguration.Enabled = true;
            GBCurrentValues.Enabled = false;
            GBInterrupt.Enabled = false;
            BStart.Enabled = true;
            BStop.Enabled = false;
        }

        private void BStart_Click(object sender, EventArgs e)
        {
            // These combo boxes accept typed text, which Convert.ToByte must be able to parse.
            ModuleIndex = Convert.ToByte(CBModuleIndex.Text);
            ChannelIndex = Convert.ToByte(CBChannelIndex.Text);
            byte mode = 1;
            int error = 0;

            // Counters restart at zero for each run, since Stop does not reset them.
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
            LIVFrequencyError.Text = "";
            LIVAmplitudeError.Text = "";
            LIVReadError.Text = "";
            LIVRawValue.Text = "";
            LIVValue.Text = "";
            LIVSource.Text = "";
            LIVCounter.Text = "";
            LCVRawValue.Text = "";
            LCVValue.Text = "";
            LCVFrequencyError.Text = "";
            LCVAmplitudeError.Text = "";
            LCVCRCError.Text = "";

            try
            {
                // Drops events left over from a previous run.
                lock (interruptFIFO) { interruptFIFO.Clear(); }
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to clear the interrupt fifo.", "interruptFIFO error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            double quotient;
            // The parsed value only validates the text; the timer and ProgressChanged parse
            // TBQuotient again on each update, which works because the box is disabled while
            // running.
            if (!double.TryParse(TBQuotient.Text, out quotient))
            {
                MessageBox.Show("Invalid step value", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Index-aligned with CBResolution: SelectedIndex 2 selects 32 and SelectedIndex 25
            // selects 8192.
            uint[] resolutions = new uint[] { 16, 25, 32, 40, 50, 64, 80, 100, 125, 128, 160, 200, 250, 256, 320, 400, 500, 512, 800, 1000, 1024, 1600, 2000, 2048, 4096, 8192 };
            uint maxInputFrequency = 0;

            // Shows the chosen resolution until the first timer tick overwrites it.
            LCVRawValue.Text = resolutions[CBResolution.SelectedIndex].ToString();

            error = board.SinCosInit(ModuleIndex, ChannelIndex, mode, resolutions[CBResolution.SelectedIndex], out maxInputFrequency);
            if (error != 0)
            {
                MessageBox.Show("SinCosInit error " + error.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            LMaxInputFrequency.Text = maxInputFrequency.ToString();

            uint compareMode = 0;
            uint compareValue;
            // SinCosInit has already succeeded at this point, so the channel is released before
            // returning.
            if (!uint.TryParse(TBCompareValue.Text, out compareValue))
            {
                MessageBox.Show("Invalid compare value", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                board.SinCosRelease(ModuleIndex, ChannelIndex);
                return;
            }
            // Absolute mode sends 0 and modulo mode sends 1.
            if (RBCompareModuloMode.Checked)
            {
                compareMode = 1;
            }

            error = board.SinCosInitAndEnableCompare(ModuleIndex, ChannelIndex, compareMode, compareValue, 1);
            if (error != 0)
            {
                MessageBox.Show("SinCosInitAndEnableCompare error " + error.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Releases the channel that SinCosInit took.
                board.SinCosRelease(ModuleIndex, ChannelIndex);
                return;
            }

            // Locks the configuration so ModuleIndex, ChannelIndex and the step text stay fixed
            // until Stop.
            GBConfiguration.Enabled = false;
            GBCurrentValues.Enabled = true;
            GBInterrupt.Enabled = true;
            BStart.Enabled = false;
            BStop.Enabled = true;

            // Polling and interrupt draining start only after both init calls succeed.
            timer1.Enabled = true;
            backgroundWorker.RunWorkerAsync();
        }

        private void SinCosCompare_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Enabled = false;

            // If Start never ran, ModuleIndex and ChannelIndex are still 0, so the release calls
            // target module 0, channel 0.
            if (board != null)
            {
                backgroundWorker.CancelAsync();
                // The interrupt routine is removed before the compare and the channel are
                // released.
                board.ResetBoardIntRoutine();
                board.SinCosDisableAndReleaseCompare(ModuleIndex, ChannelIndex);
                board.SinCosRelease(ModuleIndex, ChannelIndex);
            }
        }

        /// <summary>
        /// Polls the current position on the UI thread every timer interval.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            uint value = 0;
            uint status = 0;

            int error = board.SinCosRead(ModuleIndex, ChannelIndex, out value, out status);
            if (error != 0)
            {
                // The timer is stopped before the modal message box, so further ticks cannot run
                // SinCosRead again while it is open.
                timer1.Enabled = false;
                MessageBox.Show("SinCosRead error " + error.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                BStop_Click(sender, e);
                return;
            }

            LCVRawValue.Text = value.ToString();
            // Scales the raw count by the step value; for example a raw 250 with step 0.5 shows
            // 125.
            LCVValue.Text = (value * Convert.ToDouble(TBQuotient.Text)).ToString();

            // A flag that stays set is counted again on every tick, so these totals count ticks,
            // not distinct errors.
            if ((status & 1) == 1)
            {
                CurrentValueFrequencyErrorCounter++;
            }
            if ((status & 2) == 2)
            {
                CurrentValueAmplitudeErrorCounter++;
            }
            if ((status & 4) == 4)
            {
                CurrentValueCRCErrorCounter++;
            }

            LCVFrequencyError.Text = CurrentValueFrequencyErrorCounter.ToString();
            LCVAmplitudeError.Text = CurrentValueAmplitudeErrorCounter.ToString();
            LCVCRCError.Text = CurrentValueCRCErrorCounter.ToString();
        }

        /// <summary>
        /// Invoke is used so that the message box and BStop_Click run on the form's thread.
        /// </summary>
        private void interruptEventReceived(object source, InterruptEventArgs args)
        {
            try
            {
                lock (interruptFIFO) { interruptFIFO.Enqueue(args); }
            }
            catch (Exception)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show("Unable to enqueue in the interrupt fifo.", "interruptFIFO error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    BStop_Click(null, null);
                }));
            }

            // Counts every event, including one whose enqueue failed.
            InterruptCounter++;
        }

        /// <summary>
        /// Does no board work; it only calls ReportProgress about once per millisecond, so
        /// ProgressChanged drains the queue on the UI thread until Stop or FormClosing cancels it.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (!backgroundWorker.CancellationPending)
            {
                backgroundWorker.ReportProgress(0);
                System.Threading.Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Drains every queued event in one call. The value and type labels end up showing only the
        /// last event, while the error counters add up over all of them.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            while (interruptFIFO.Count > 0)
            {
                InterruptEventArgs interrupt;

                try
                {
                    lock (interruptFIFO) { interrupt = interruptFIFO.Dequeue(); }
                }
                catch (Exception)
                {
                    MessageBox.Show("Unable to dequeue from the interrupt fifo.", "interruptFIFO error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    BStop_Click(sender, e);
                    return;
                }

                // args[0] holds the raw value and args[1] holds the status bits.
                LIVRawValue.Text = interrupt.args[0].ToString();
                LIVValue.Text = (interrupt.args[0] * Convert.ToDouble(TBQuotient.Text)).ToString();

                // Each type label is cleared when its bit is absent, so the labels describe only
                // the latest event; mask bits 1, 2 and 16 are checked.
                if ((interrupt.interruptMask & 1) == 1)
                {
                    LIVTypeIndex.Text = "Index";
                }
                else
                {
                    LIVTypeIndex.Text = "";
                }

                if ((interrupt.interruptMask & 2) == 2)
                {
                    LIVTypeTrigger.Text = "Trigger";
                }
                else
                {
                    LIVTypeTrigger.Text = "";
                }

                if ((interrupt.interruptMask & 16) == 16)
                {
                    LIVTypeCompare.Text = "Compare";
                }
                else
                {
                    LIVTypeCompare.Text = "";
                }

                if ((interrupt.args[1] & 1) == 1)
                {
                    InterruptFrequencyErrorCounter++;
                }
                if ((interrupt.args[1] & 2) == 2)
                {
                    InterruptAmplitudeErrorCounter++;
                }
                if ((interrupt.args[1] & 4) == 4)
                {
                    InterruptReadErrorCounter++;
                }

                LIVFrequencyError.Text = InterruptFrequencyErrorCounter.ToString();
                LIVAmplitudeError.Text = InterruptAmplitudeErrorCounter.ToString();
                LIVReadError.Text = InterruptReadErrorCounter.ToString();

                // Bits are tested in ascending order and each match overwrites the label, so the
                // highest set bit wins: a source of 17 (bits 1 and 16) shows "FM Channel 0". If no
                // bit is set, the previous text stays.
                if ((interrupt.interruptSource & 1) == 1)
                {
                    LIVSource.Text = "Module 0";
                }
                if ((interrupt.interruptSource & 2) == 2)
                {
                    LIVSource.Text = "Module 1";
                }
                if ((interrupt.interruptSource & 4) == 4)
                {
                    LIVSource.Text = "Module 2";
                }
                if ((interrupt.interruptSource & 8) == 8)
                {
                    LIVSource.Text = "Module 3";
                }
                if ((interrupt.interruptSource & 16) == 16)
                {
                    LIVSource.Text = "FM Channel 0";
                }
                if ((interrupt.interruptSource & 32) == 32)
                {
                    LIVSource.Text = "FM Channel 1";
                }
                if ((interrupt.interruptSource & 64) == 64)
                {
                    LIVSource.Text = "Other channel latched";
                }
            }

            // Updated on every progress call, even when the queue was already empty.
            LIVCounter.Text = InterruptCounter.ToString();
        }
    }
}
