namespace SinCosRead
{
    partial class SinCosRead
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SinCosRead));
            this.CBModuleIndex = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CBChannelIndex = new System.Windows.Forms.ComboBox();
            this.GBMode = new System.Windows.Forms.GroupBox();
            this.RBFullRangeMode = new System.Windows.Forms.RadioButton();
            this.RBFastMode = new System.Windows.Forms.RadioButton();
            this.CBResolution = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.GBConfiguration = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.TBQuotient = new System.Windows.Forms.TextBox();
            this.BStart = new System.Windows.Forms.Button();
            this.BStop = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.BClear = new System.Windows.Forms.Button();
            this.GBCurrentValue = new System.Windows.Forms.GroupBox();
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
            this.GBMode.SuspendLayout();
            this.GBConfiguration.SuspendLayout();
            this.GBCurrentValue.SuspendLayout();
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
            // GBMode
            // 
            this.GBMode.Controls.Add(this.RBFullRangeMode);
            this.GBMode.Controls.Add(this.RBFastMode);
            resources.ApplyResources(this.GBMode, "GBMode");
            this.GBMode.Name = "GBMode";
            this.GBMode.TabStop = false;
            // 
            // RBFullRangeMode
            // 
            resources.ApplyResources(this.RBFullRangeMode, "RBFullRangeMode");
            this.RBFullRangeMode.Checked = true;
            this.RBFullRangeMode.Name = "RBFullRangeMode";
            this.RBFullRangeMode.TabStop = true;
            this.RBFullRangeMode.UseVisualStyleBackColor = true;
            // 
            // RBFastMode
            // 
            resources.ApplyResources(this.RBFastMode, "RBFastMode");
            this.RBFastMode.Name = "RBFastMode";
            this.RBFastMode.UseVisualStyleBackColor = true;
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
            this.GBConfiguration.Controls.Add(this.label3);
            this.GBConfiguration.Controls.Add(this.CBResolution);
            this.GBConfiguration.Controls.Add(this.GBMode);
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
            // BClear
            // 
            resources.ApplyResources(this.BClear, "BClear");
            this.BClear.Name = "BClear";
            this.BClear.UseVisualStyleBackColor = true;
            this.BClear.Click += new System.EventHandler(this.BClear_Click);
            // 
            // GBCurrentValue
            // 
            this.GBCurrentValue.Controls.Add(this.SinCosError);
            this.GBCurrentValue.Controls.Add(this.FrequencyError);
            this.GBCurrentValue.Controls.Add(this.AmplitudeError);
            this.GBCurrentValue.Controls.Add(this.label5);
            this.GBCurrentValue.Controls.Add(this.LCVRawValue);
            this.GBCurrentValue.Controls.Add(this.label4);
            this.GBCurrentValue.Controls.Add(this.LMaxInputFrequency);
            this.GBCurrentValue.Controls.Add(this.LCVFrequencyError);
            this.GBCurrentValue.Controls.Add(this.LCVAmplitudeError);
            this.GBCurrentValue.Controls.Add(this.LCVCRCError);
            this.GBCurrentValue.Controls.Add(this.lValue);
            this.GBCurrentValue.Controls.Add(this.LCVValue);
            resources.ApplyResources(this.GBCurrentValue, "GBCurrentValue");
            this.GBCurrentValue.Name = "GBCurrentValue";
            this.GBCurrentValue.TabStop = false;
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
            // SinCosRead
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.GBCurrentValue);
            this.Controls.Add(this.BClear);
            this.Controls.Add(this.BStop);
            this.Controls.Add(this.BStart);
            this.Controls.Add(this.GBConfiguration);
            this.Name = "SinCosRead";
            this.Load += new System.EventHandler(this.SinCosRead_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SinCosRead_FormClosing);
            this.GBMode.ResumeLayout(false);
            this.GBMode.PerformLayout();
            this.GBConfiguration.ResumeLayout(false);
            this.GBConfiguration.PerformLayout();
            this.GBCurrentValue.ResumeLayout(false);
            this.GBCurrentValue.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox CBModuleIndex;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CBChannelIndex;
        private System.Windows.Forms.GroupBox GBMode;
        private System.Windows.Forms.RadioButton RBFullRangeMode;
        private System.Windows.Forms.RadioButton RBFastMode;
        private System.Windows.Forms.ComboBox CBResolution;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox GBConfiguration;
        private System.Windows.Forms.Button BStart;
        private System.Windows.Forms.Button BStop;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button BClear;
        private System.Windows.Forms.GroupBox GBCurrentValue;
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
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox TBQuotient;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label24;
    }
}
