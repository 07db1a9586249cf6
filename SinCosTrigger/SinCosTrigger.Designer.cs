namespace SinCosTrigger
{
    partial class SinCosTrigger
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SinCosTrigger));
            this.CBModuleIndex = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CBChannelIndex = new System.Windows.Forms.ComboBox();
            this.CBResolution = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.GBConfiguration = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.TBQuotient = new System.Windows.Forms.TextBox();
            this.GBHardwareTrigger = new System.Windows.Forms.GroupBox();
            this.TBTriggerCounterValue = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.RBBothEdges = new System.Windows.Forms.RadioButton();
            this.RBFallingEdge = new System.Windows.Forms.RadioButton();
            this.RBRisingEdge = new System.Windows.Forms.RadioButton();
            this.BStart = new System.Windows.Forms.Button();
            this.BStop = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.GBInterrupt = new System.Windows.Forms.GroupBox();
            this.LIVTypeCompare = new System.Windows.Forms.Label();
            this.LIVTypeTrigger = new System.Windows.Forms.Label();
            this.LIVTypeIndex = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.LIVReadError = new System.Windows.Forms.Label();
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
            this.LIVSource = new System.Windows.Forms.Label();
            this.LIVRawValue = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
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
            this.GBInterrupt.SuspendLayout();
            this.GBCurrentValues.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CBModuleIndex
            // 
            this.CBModuleIndex.FormattingEnabled = true;
            this.CBModuleIndex.Items.AddRange(new object[] {
            resources.GetString("CBModuleIndex.Items"),
            resources.GetString("CBModuleIndex.Items1"),
            resources.GetString("CBModuleIndex.Items2"),
            resources.GetString("CBModuleIndex.Items3")});
            resources.ApplyResources(this.CBModuleIndex, "CBModuleIndex");
            this.CBModuleIndex.Name = "CBModuleIndex";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // CBChannelIndex
            // 
            this.CBChannelIndex.FormattingEnabled = true;
            this.CBChannelIndex.Items.AddRange(new object[] {
            resources.GetString("CBChannelIndex.Items"),
            resources.GetString("CBChannelIndex.Items1")});
            resources.ApplyResources(this.CBChannelIndex, "CBChannelIndex");
            this.CBChannelIndex.Name = "CBChannelIndex";
            // 
            // CBResolution
            // 
            this.CBResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBResolution.FormattingEnabled = true;
            this.CBResolution.Items.AddRange(new object[] {
            resources.GetString("CBResolution.Items"),
            resources.GetString("CBResolution.Items1"),
            resources.GetString("CBResolution.Items2"),
            resources.GetString("CBResolution.Items3"),
            resources.GetString("CBResolution.Items4"),
            resources.GetString("CBResolution.Items5"),
            resources.GetString("CBResolution.Items6"),
            resources.GetString("CBResolution.Items7"),
            resources.GetString("CBResolution.Items8"),
            resources.GetString("CBResolution.Items9"),
            resources.GetString("CBResolution.Items10"),
            resources.GetString("CBResolution.Items11"),
            resources.GetString("CBResolution.Items12"),
            resources.GetString("CBResolution.Items13"),
            resources.GetString("CBResolution.Items14"),
            resources.GetString("CBResolution.Items15"),
            resources.GetString("CBResolution.Items16"),
            resources.GetString("CBResolution.Items17"),
            resources.GetString("CBResolution.Items18"),
            resources.GetString("CBResolution.Items19"),
            resources.GetString("CBResolution.Items20"),
            resources.GetString("CBResolution.Items21"),
            resources.GetString("CBResolution.Items22"),
            resources.GetString("CBResolution.Items23"),
            resources.GetString("CBResolution.Items24"),
            resources.GetString("CBResolution.Items25")});
            resources.ApplyResources(this.CBResolution, "CBResolution");
            this.CBResolution.Name = "CBResolution";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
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
            resources.ApplyResources(this.GBConfiguration, "GBConfiguration");
            this.GBConfiguration.Name = "GBConfiguration";
            this.GBConfiguration.TabStop = false;
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // TBQuotient
            // 
            resources.ApplyResources(this.TBQuotient, "TBQuotient");
            this.TBQuotient.Name = "TBQuotient";
            // 
            // GBHardwareTrigger
            // 
            this.GBHardwareTrigger.Controls.Add(this.TBTriggerCounterValue);
            this.GBHardwareTrigger.Controls.Add(this.label6);
            this.GBHardwareTrigger.Controls.Add(this.RBBothEdges);
            this.GBHardwareTrigger.Controls.Add(this.RBFallingEdge);
            this.GBHardwareTrigger.Controls.Add(this.RBRisingEdge);
            resources.ApplyResources(this.GBHardwareTrigger, "GBHardwareTrigger");
            this.GBHardwareTrigger.Name = "GBHardwareTrigger";
            this.GBHardwareTrigger.TabStop = false;
            // 
            // TBTriggerCounterValue
            // 
            resources.ApplyResources(this.TBTriggerCounterValue, "TBTriggerCounterValue");
            this.TBTriggerCounterValue.Name = "TBTriggerCounterValue";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // RBBothEdges
            // 
            resources.ApplyResources(this.RBBothEdges, "RBBothEdges");
            this.RBBothEdges.Name = "RBBothEdges";
            this.RBBothEdges.UseVisualStyleBackColor = true;
            // 
            // RBFallingEdge
            // 
            resources.ApplyResources(this.RBFallingEdge, "RBFallingEdge");
            this.RBFallingEdge.Name = "RBFallingEdge";
            this.RBFallingEdge.UseVisualStyleBackColor = true;
            // 
            // RBRisingEdge
            // 
            resources.ApplyResources(this.RBRisingEdge, "RBRisingEdge");
            this.RBRisingEdge.Checked = true;
            this.RBRisingEdge.Name = "RBRisingEdge";
            this.RBRisingEdge.TabStop = true;
            this.RBRisingEdge.UseVisualStyleBackColor = true;
            // 
            // BStart
            // 
            resources.ApplyResources(this.BStart, "BStart");
            this.BStart.Name = "BStart";
            this.BStart.UseVisualStyleBackColor = true;
            this.BStart.Click += new System.EventHandler(this.BStart_Click);
            // 
            // BStop
            // 
            resources.ApplyResources(this.BStop, "BStop");
            this.BStop.Name = "BStop";
            this.BStop.UseVisualStyleBackColor = true;
            this.BStop.Click += new System.EventHandler(this.BStop_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            // 
            // GBInterrupt
            // 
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
            resources.ApplyResources(this.GBInterrupt, "GBInterrupt");
            this.GBInterrupt.Name = "GBInterrupt";
            this.GBInterrupt.TabStop = false;
            // 
            // LIVTypeCompare
            // 
            resources.ApplyResources(this.LIVTypeCompare, "LIVTypeCompare");
            this.LIVTypeCompare.Name = "LIVTypeCompare";
            // 
            // LIVTypeTrigger
            // 
            resources.ApplyResources(this.LIVTypeTrigger, "LIVTypeTrigger");
            this.LIVTypeTrigger.Name = "LIVTypeTrigger";
            // 
            // LIVTypeIndex
            // 
            resources.ApplyResources(this.LIVTypeIndex, "LIVTypeIndex");
            this.LIVTypeIndex.Name = "LIVTypeIndex";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // LIVReadError
            // 
            resources.ApplyResources(this.LIVReadError, "LIVReadError");
            this.LIVReadError.Name = "LIVReadError";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // LIVAmplitudeError
            // 
            resources.ApplyResources(this.LIVAmplitudeError, "LIVAmplitudeError");
            this.LIVAmplitudeError.Name = "LIVAmplitudeError";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // LIVFrequencyError
            // 
            resources.ApplyResources(this.LIVFrequencyError, "LIVFrequencyError");
            this.LIVFrequencyError.Name = "LIVFrequencyError";
            // 
            // LIVCounter
            // 
            resources.ApplyResources(this.LIVCounter, "LIVCounter");
            this.LIVCounter.Name = "LIVCounter";
            // 
            // LIVValue
            // 
            resources.ApplyResources(this.LIVValue, "LIVValue");
            this.LIVValue.Name = "LIVValue";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // LIVSource
            // 
            resources.ApplyResources(this.LIVSource, "LIVSource");
            this.LIVSource.Name = "LIVSource";
            // 
            // LIVRawValue
            // 
            resources.ApplyResources(this.LIVRawValue, "LIVRawValue");
            this.LIVRawValue.Name = "LIVRawValue";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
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
            resources.ApplyResources(this.GBCurrentValues, "GBCurrentValues");
            this.GBCurrentValues.Name = "GBCurrentValues";
            this.GBCurrentValues.TabStop = false;
            // 
            // SinCosError
            // 
            resources.ApplyResources(this.SinCosError, "SinCosError");
            this.SinCosError.Name = "SinCosError";
            // 
            // FrequencyError
            // 
            resources.ApplyResources(this.FrequencyError, "FrequencyError");
            this.FrequencyError.Name = "FrequencyError";
            // 
            // AmplitudeError
            // 
            resources.ApplyResources(this.AmplitudeError, "AmplitudeError");
            this.AmplitudeError.Name = "AmplitudeError";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // LCVRawValue
            // 
            resources.ApplyResources(this.LCVRawValue, "LCVRawValue");
            this.LCVRawValue.Name = "LCVRawValue";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // LMaxInputFrequency
            // 
            resources.ApplyResources(this.LMaxInputFrequency, "LMaxInputFrequency");
            this.LMaxInputFrequency.Name = "LMaxInputFrequency";
            // 
            // LCVFrequencyError
            // 
            resources.ApplyResources(this.LCVFrequencyError, "LCVFrequencyError");
            this.LCVFrequencyError.Name = "LCVFrequencyError";
            // 
            // LCVAmplitudeError
            // 
            resources.ApplyResources(this.LCVAmplitudeError, "LCVAmplitudeError");
            this.LCVAmplitudeError.Name = "LCVAmplitudeError";
            // 
            // LCVCRCError
            // 
            resources.ApplyResources(this.LCVCRCError, "LCVCRCError");
            this.LCVCRCError.Name = "LCVCRCError";
            // 
            // lValue
            // 
            resources.ApplyResources(this.lValue, "lValue");
            this.lValue.Name = "lValue";
            // 
            // LCVValue
            // 
            resources.ApplyResources(this.LCVValue, "LCVValue");
            this.LCVValue.Name = "LCVValue";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label24);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // SinCosTrigger
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.GBInterrupt);
            this.Controls.Add(this.GBCurrentValues);
            this.Controls.Add(this.BStop);
            this.Controls.Add(this.BStart);
            this.Controls.Add(this.GBConfiguration);
            this.Name = "SinCosTrigger";
            this.Load += new System.EventHandler(this.SinCosTrigger_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SinCosTrigger_FormClosing);
            this.GBConfiguration.ResumeLayout(false);
            this.GBConfiguration.PerformLayout();
            this.GBHardwareTrigger.ResumeLayout(false);
            this.GBHardwareTrigger.PerformLayout();
            this.GBInterrupt.ResumeLayout(false);
            this.GBInterrupt.PerformLayout();
            this.GBCurrentValues.ResumeLayout(false);
            this.GBCurrentValues.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox CBModuleIndex;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CBChannelIndex;
        private System.Windows.Forms.ComboBox CBResolution;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox GBConfiguration;
        private System.Windows.Forms.Button BStart;
        private System.Windows.Forms.Button BStop;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.GroupBox GBHardwareTrigger;
        private System.Windows.Forms.RadioButton RBBothEdges;
        private System.Windows.Forms.RadioButton RBFallingEdge;
        private System.Windows.Forms.RadioButton RBRisingEdge;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox TBTriggerCounterValue;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox TBQuotient;
        private System.Windows.Forms.GroupBox GBInterrupt;
        private System.Windows.Forms.Label LIVTypeCompare;
        private System.Windows.Forms.Label LIVTypeTrigger;
        private System.Windows.Forms.Label LIVTypeIndex;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label LIVReadError;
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
        private System.Windows.Forms.Label LIVSource;
        private System.Windows.Forms.Label LIVRawValue;
        private System.Windows.Forms.Label label15;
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
    }
}
