using System;
using System.Windows.Forms;

namespace SetPWMDigitalOutputs
{
    partial class SetPWMDigitalOutputs
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox helpBox;
        private System.Windows.Forms.Label helpLabel;
        internal System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton setButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox manualSetting;
        private System.Windows.Forms.RadioButton resetButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton module3Selection;
        private System.Windows.Forms.RadioButton module2Selection;
        private System.Windows.Forms.RadioButton module1Selection;
        private System.Windows.Forms.RadioButton module0Selection;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetPWMDigitalOutputs));
            this.helpBox = new System.Windows.Forms.GroupBox();
            this.helpLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.resetButton = new System.Windows.Forms.RadioButton();
            this.setButton = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.manualSetting = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.module3Selection = new System.Windows.Forms.RadioButton();
            this.module2Selection = new System.Windows.Forms.RadioButton();
            this.module1Selection = new System.Windows.Forms.RadioButton();
            this.module0Selection = new System.Windows.Forms.RadioButton();
            this.helpBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            //
            // helpBox
            //
            this.helpBox.Controls.Add(this.helpLabel);
            this.helpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpBox.Location = new System.Drawing.Point(12, 12);
            this.helpBox.Name = "helpBox";
            this.helpBox.Size = new System.Drawing.Size(460, 208);
            this.helpBox.TabIndex = 0;
            this.helpBox.TabStop = false;
            this.helpBox.Text = "Informations";
            //
            // helpLabel
            //
            this.helpLabel.AutoSize = true;
            this.helpLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpLabel.Location = new System.Drawing.Point(3, 16);
            this.helpLabel.Name = "helpLabel";
            this.helpLabel.Size = new System.Drawing.Size(443, 182);
            this.helpLabel.TabIndex = 0;
            this.helpLabel.Text = resources.GetString("helpLabel.Text");
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.resetButton);
            this.groupBox1.Controls.Add(this.setButton);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.manualSetting);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox1.Location = new System.Drawing.Point(12, 292);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(460, 78);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Set/reset of the digital output H";
            //
            // resetButton
            //
            this.resetButton.AutoSize = true;
            this.resetButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.resetButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.resetButton.Location = new System.Drawing.Point(347, 37);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(104, 17);
            this.resetButton.TabIndex = 3;
            this.resetButton.TabStop = true;
            this.resetButton.Text = "Reset the output";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.CheckedChanged += new System.EventHandler(this.resetButton_CheckedChanged);
            //
            // setButton
            //
            this.setButton.AutoSize = true;
            this.setButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.setButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.setButton.Location = new System.Drawing.Point(231, 39);
            this.setButton.Name = "setButton";
            this.setButton.Size = new System.Drawing.Size(92, 17);
            this.setButton.TabIndex = 2;
            this.setButton.TabStop = true;
            this.setButton.Text = "Set the output";
            this.setButton.UseVisualStyleBackColor = true;
            this.setButton.CheckedChanged += new System.EventHandler(this.setButton_CheckedChanged);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(6, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Manual setting:";
            //
            // manualSetting
            //
            this.manualSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.manualSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.manualSetting.FormattingEnabled = true;
            this.manualSetting.Items.AddRange(new object[] { "Not used", "Used" });
            this.manualSetting.Location = new System.Drawing.Point(102, 36);
            this.manualSetting.Name = "manualSetting";
            this.manualSetting.Size = new System.Drawing.Size(97, 21);
            this.manualSetting.TabIndex = 0;
            this.manualSetting.SelectedIndexChanged += new System.EventHandler(this.manualSetting_SelectedIndexChanged);
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.module3Selection);
            this.groupBox2.Controls.Add(this.module2Selection);
            this.groupBox2.Controls.Add(this.module1Selection);
            this.groupBox2.Controls.Add(this.module0Selection);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(12, 228);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(451, 56);
            this.groupBox2.TabIndex = 43;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Selection of the module";
            //
            // module3Selection
            //
            this.module3Selection.AutoSize = true;
            this.module3Selection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.module3Selection.Location = new System.Drawing.Point(349, 29);
            this.module3Selection.Name = "module3Selection";
            this.module3Selection.Size = new System.Drawing.Size(69, 17);
            this.module3Selection.TabIndex = 3;
            this.module3Selection.TabStop = true;
            this.module3Selection.Text = "Module 3";
            this.module3Selection.UseVisualStyleBackColor = true;
            this.module3Selection.CheckedChanged += new System.EventHandler(this.module3Selection_CheckedChanged);
            //
            // module2Selection
            //
            this.module2Selection.AutoSize = true;
            this.module2Selection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.module2Selection.Location = new System.Drawing.Point(238, 28);
            this.module2Selection.Name = "module2Selection";
            this.module2Selection.Size = new System.Drawing.Size(69, 17);
            this.module2Selection.TabIndex = 2;
            this.module2Selection.TabStop = true;
            this.module2Selection.Text = "Module 2";
            this.module2Selection.UseVisualStyleBackColor = true;
            this.module2Selection.CheckedChanged += new System.EventHandler(this.module2Selection_CheckedChanged);
            //
            // module1Selection
            //
            this.module1Selection.AutoSize = true;
            this.module1Selection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.module1Selection.Location = new System.Drawing.Point(127, 28);
            this.module1Selection.Name = "module1Selection";
            this.module1Selection.Size = new System.Drawing.Size(69, 17);
            this.module1Selection.TabIndex = 1;
            this.module1Selection.TabStop = true;
            this.module1Selection.Text = "Module 1";
            this.module1Selection.UseVisualStyleBackColor = true;
            this.module1Selection.CheckedChanged += new System.EventHandler(this.module1Selection_CheckedChanged);
            //
            // module0Selection
            //
            this.module0Selection.AutoSize = true;
            this.module0Selection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.module0Selection.Location = new System.Drawing.Point(16, 28);
            this.module0Selection.Name = "module0Selection";
            this.module0Selection.Size = new System.Drawing.Size(69, 17);
            this.module0Selection.TabIndex = 0;
            this.module0Selection.TabStop = true;
            this.module0Selection.Text = "Module 0";
            this.module0Selection.UseVisualStyleBackColor = true;
            this.module0Selection.CheckedChanged += new System.EventHandler(this.module0Selection_CheckedChanged);
            //
            // SetPWMDigitalOutputs
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 380);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.helpBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SetPWMDigitalOutputs";
            this.Text = "Set digital outputs";
            this.Load += new System.EventHandler(this.SetPWMDigitalOutputs_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SetPWMDigitalOutputs_FormClosing);
            this.helpBox.ResumeLayout(false);
            this.helpBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
