namespace SinCosCompare
{
    partial class SinCosCompareWithoutInterrupt
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SinCosCompareWithoutInterrupt));
            this.BStop = new System.Windows.Forms.Button();
            this.BStart = new System.Windows.Forms.Button();
            this.GBConfiguration = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.TBQuotient = new System.Windows.Forms.TextBox();
            this.GBCompare = new System.Windows.Forms.GroupBox();
            this.TBCompareValue = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.RBCompareModuloMode = new System.Windows.Forms.RadioButton();
            this.RBCompareAbsoluteMode = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.CBResolution = new System.Windows.Forms.ComboBox();
            this.CBChannelIndex = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.CBModuleIndex = new System.Windows.Forms.ComboBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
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
            this.label24 = new System.Windows.Forms.Label();
            this.GBConfiguration.SuspendLayout();
            this.GBCompare.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.GBEvent.SuspendLayout();
            this.GBCurrentValues.SuspendLayout();
            this.SuspendLayout();
            // 
            // BStop
            // 
            this.BStop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BStop.Location = new System.Drawing.Point(152, 486);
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
            this.BStart.Location = new System.Drawing.Point(71, 486);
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
            this.GBConfiguration.Controls.Add(this.GBCompare);
            this.GBConfiguration.Controls.Add(this.label3);
            this.GBConfiguration.Controls.Add(this.CBResolution);
            this.GBConfiguration.Controls.Add(this.CBChannelIndex);
            this.GBConfiguration.Controls.Add(this.label2);
            this.GBConfiguration.Controls.Add(this.label1);
            this.GBConfiguration.Controls.Add(this.CBModuleIndex);
            this.GBConfiguration.Location = new System.Drawing.Point(12, 160);
            this.GBConfiguration.Name = "GBConfiguration";
            this.GBConfiguration.Size = new System.Drawing.Size(515, 172);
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
            this.label23.TabIndex = 37;
            this.label23.Text = "Step value";
            // 
            // TBQuotient
            // 
            this.TBQuotient.Location = new System.Drawing.Point(399, 31);
            this.TBQuotient.Name = "TBQuotient";
            this.TBQuotient.Size = new System.Drawing.Size(100, 20);
            this.TBQuotient.TabIndex = 36;
            this.TBQuotient.Text = "1";
            // 
            // GBCompare
            // 
            this.GBCompare.Controls.Add(this.TBCompareValue);
            this.GBCompare.Controls.Add(this.label6);
            this.GBCompare.Controls.Add(this.RBCompareModuloMode);
            this.GBCompare.Controls.Add(this.RBCompareAbsoluteMode);
            this.GBCompare.Location = new System.Drawing.Point(13, 109);
            this.GBCompare.Name = "GBCompare";
            this.GBCompare.Size = new System.Drawing.Size(486, 49);
            this.GBCompare.TabIndex = 20;
            this.GBCompare.TabStop = false;
            this.GBCompare.Text = "Compare";
            // 
            // TBCompareValue
            // 
            this.TBCompareValue.Location = new System.Drawing.Point(336, 19);
            this.TBCompareValue.Name = "TBCompareValue";
            this.TBCompareValue.Size = new System.Drawing.Size(100, 20);
            this.TBCompareValue.TabIndex = 4;
            this.TBCompareValue.Text = "100";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(226, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Compare value (raw)";
            // 
            // RBCompareModuloMode
            // 
            this.RBCompareModuloMode.AutoSize = true;
            this.RBCompareModuloMode.Checked = true;
            this.RBCompareModuloMode.Location = new System.Drawing.Point(107, 18);
            this.RBCompareModuloMode.Name = "RBCompareModuloMode";
            this.RBCompareModuloMode.Size = new System.Drawing.Size(89, 17);
            this.RBCompareModuloMode.TabIndex = 1;
            this.RBCompareModuloMode.TabStop = true;
            this.RBCompareModuloMode.Text = "Modulo mode";
            this.RBCompareModuloMode.UseVisualStyleBackColor = true;
            // 
            // RBCompareAbsoluteMode
            // 
            this.RBCompareAbsoluteMode.AutoSize = true;
            this.RBCompareAbsoluteMode.Location = new System.Drawing.Point(6, 18);
            this.RBCompareAbsoluteMode.Name = "RBCompareAbsoluteMode";
            this.RBCompareAbsoluteMode.Size = new System.Drawing.Size(95, 17);
            this.RBCompareAbsoluteMode.TabIndex = 0;
            this.RBCompareAbsoluteMode.Text = "Absolute mode";
            this.RBCompareAbsoluteMode.UseVisualStyleBackColor = true;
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(515, 142);
            this.groupBox1.TabIndex = 36;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Compare without interrupt";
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
            this.GBEvent.Location = new System.Drawing.Point(275, 338);
            this.GBEvent.Name = "GBEvent";
            this.GBEvent.Size = new System.Drawing.Size(252, 142);
            this.GBEvent.TabIndex = 38;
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
            this.GBCurrentValues.Location = new System.Drawing.Point(12, 338);
            this.GBCurrentValues.Name = "GBCurrentValues";
            this.GBCurrentValues.Size = new System.Drawing.Size(252, 142);
            this.GBCurrentValues.TabIndex = 37;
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
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(10, 30);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(490, 100);
            this.label24.TabIndex = 36;
            this.label24.Text = resources.GetString("label24.Text");
            // 
            // SinCosCompareWithoutInterrupt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 515);
            this.Controls.Add(this.GBEvent);
            this.Controls.Add(this.GBCurrentValues);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.BStop);
            this.Controls.Add(this.BStart);
            this.Controls.Add(this.GBConfiguration);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SinCosCompareWithoutInterrupt";
            this.Text = "SinCos Compare without interrupt";
            this.Load += new System.EventHandler(this.SinCosCompare_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SinCosCompare_FormClosing);
            this.GBConfiguration.ResumeLayout(false);
            this.GBConfiguration.PerformLayout();
            this.GBCompare.ResumeLayout(false);
            this.GBCompare.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.GBEvent.ResumeLayout(false);
            this.GBEvent.PerformLayout();
            this.GBCurrentValues.ResumeLayout(false);
            this.GBCurrentValues.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button BStop;
        private System.Windows.Forms.Button BStart;
        private System.Windows.Forms.GroupBox GBConfiguration;
        private System.Windows.Forms.GroupBox GBCompare;
        private System.Windows.Forms.RadioButton RBCompareModuloMode;
        private System.Windows.Forms.RadioButton RBCompareAbsoluteMode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CBResolution;
        private System.Windows.Forms.ComboBox CBChannelIndex;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CBModuleIndex;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox TBCompareValue;
        private System.Windows.Forms.GroupBox groupBox1;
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
        private System.Windows.Forms.Label label24;
    }
}
