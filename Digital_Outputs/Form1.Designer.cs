namespace Digital_Outputs
{
    partial class Digital_Outputs
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Digital_Outputs));
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.output2CheckBox = new System.Windows.Forms.CheckBox();
            this.output1CheckBox = new System.Windows.Forms.CheckBox();
            this.output0CheckBox = new System.Windows.Forms.CheckBox();
            this.outputMemoryCheckBox = new System.Windows.Forms.CheckBox();
            this.GroupBox = new System.Windows.Forms.GroupBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.outputB = new System.Windows.Forms.RadioButton();
            this.inputB = new System.Windows.Forms.RadioButton();
            this.channelB = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.channelA = new System.Windows.Forms.Label();
            this.inputA = new System.Windows.Forms.RadioButton();
            this.outputA = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.module3Selection = new System.Windows.Forms.RadioButton();
            this.module2Selection = new System.Windows.Forms.RadioButton();
            this.module1Selection = new System.Windows.Forms.RadioButton();
            this.module0Selection = new System.Windows.Forms.RadioButton();
            this.GroupBox4.SuspendLayout();
            this.GroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBox4
            // 
            this.GroupBox4.Controls.Add(this.output2CheckBox);
            this.GroupBox4.Controls.Add(this.output1CheckBox);
            this.GroupBox4.Controls.Add(this.output0CheckBox);
            this.GroupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBox4.Location = new System.Drawing.Point(12, 321);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new System.Drawing.Size(325, 62);
            this.GroupBox4.TabIndex = 39;
            this.GroupBox4.TabStop = false;
            this.GroupBox4.Text = "Outputs";
            // 
            // output2CheckBox
            // 
            this.output2CheckBox.AutoSize = true;
            this.output2CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.output2CheckBox.Location = new System.Drawing.Point(266, 29);
            this.output2CheckBox.Name = "output2CheckBox";
            this.output2CheckBox.Size = new System.Drawing.Size(33, 17);
            this.output2CheckBox.TabIndex = 2;
            this.output2CheckBox.Text = "B";
            this.output2CheckBox.UseVisualStyleBackColor = true;
            this.output2CheckBox.CheckedChanged += new System.EventHandler(this.output2CheckBox_CheckedChanged);
            // 
            // output1CheckBox
            // 
            this.output1CheckBox.AutoSize = true;
            this.output1CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.output1CheckBox.Location = new System.Drawing.Point(148, 29);
            this.output1CheckBox.Name = "output1CheckBox";
            this.output1CheckBox.Size = new System.Drawing.Size(33, 17);
            this.output1CheckBox.TabIndex = 1;
            this.output1CheckBox.Text = "A";
            this.output1CheckBox.UseVisualStyleBackColor = true;
            this.output1CheckBox.CheckedChanged += new System.EventHandler(this.output1CheckBox_CheckedChanged);
            // 
            // output0CheckBox
            // 
            this.output0CheckBox.AutoSize = true;
            this.output0CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.output0CheckBox.Location = new System.Drawing.Point(29, 29);
            this.output0CheckBox.Name = "output0CheckBox";
            this.output0CheckBox.Size = new System.Drawing.Size(34, 17);
            this.output0CheckBox.TabIndex = 0;
            this.output0CheckBox.Text = "H";
            this.output0CheckBox.UseVisualStyleBackColor = true;
            this.output0CheckBox.CheckedChanged += new System.EventHandler(this.output0CheckBox_CheckedChanged);
            // 
            // outputMemoryCheckBox
            // 
            this.outputMemoryCheckBox.AutoSize = true;
            this.outputMemoryCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.outputMemoryCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.outputMemoryCheckBox.Location = new System.Drawing.Point(23, 298);
            this.outputMemoryCheckBox.Name = "outputMemoryCheckBox";
            this.outputMemoryCheckBox.Size = new System.Drawing.Size(97, 17);
            this.outputMemoryCheckBox.TabIndex = 38;
            this.outputMemoryCheckBox.Text = "Output memory";
            this.outputMemoryCheckBox.UseVisualStyleBackColor = true;
            this.outputMemoryCheckBox.CheckedChanged += new System.EventHandler(this.outputMemoryCheckBox_CheckedChanged);
            // 
            // GroupBox
            // 
            this.GroupBox.Controls.Add(this.Label1);
            this.GroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.GroupBox.Location = new System.Drawing.Point(12, 12);
            this.GroupBox.Name = "GroupBox";
            this.GroupBox.Size = new System.Drawing.Size(325, 58);
            this.GroupBox.TabIndex = 37;
            this.GroupBox.TabStop = false;
            this.GroupBox.Text = "Informations";
            // 
            // Label1
            // 
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(8, 16);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(291, 39);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Enables you to control the digital outputs of the selected module of the first PCIe1711 board present in the system.";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox1.Location = new System.Drawing.Point(12, 169);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(325, 114);
            this.groupBox1.TabIndex = 40;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Configuration inputs/outputs A and B";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.outputB);
            this.groupBox5.Controls.Add(this.inputB);
            this.groupBox5.Controls.Add(this.channelB);
            this.groupBox5.Location = new System.Drawing.Point(167, 32);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(105, 76);
            this.groupBox5.TabIndex = 8;
            this.groupBox5.TabStop = false;
            // 
            // outputB
            // 
            this.outputB.AutoSize = true;
            this.outputB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.outputB.Location = new System.Drawing.Point(18, 53);
            this.outputB.Name = "outputB";
            this.outputB.Size = new System.Drawing.Size(57, 17);
            this.outputB.TabIndex = 2;
            this.outputB.Text = "Output";
            this.outputB.UseVisualStyleBackColor = true;
            this.outputB.CheckedChanged += new System.EventHandler(this.outputB_CheckedChanged);
            // 
            // inputB
            // 
            this.inputB.AutoSize = true;
            this.inputB.Checked = true;
            this.inputB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputB.Location = new System.Drawing.Point(18, 32);
            this.inputB.Name = "inputB";
            this.inputB.Size = new System.Drawing.Size(49, 17);
            this.inputB.TabIndex = 1;
            this.inputB.TabStop = true;
            this.inputB.Text = "Input";
            this.inputB.UseVisualStyleBackColor = true;
            this.inputB.CheckedChanged += new System.EventHandler(this.inputB_CheckedChanged);
            // 
            // channelB
            // 
            this.channelB.AutoSize = true;
            this.channelB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.channelB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.channelB.Location = new System.Drawing.Point(6, 8);
            this.channelB.Name = "channelB";
            this.channelB.Size = new System.Drawing.Size(59, 13);
            this.channelB.TabIndex = 0;
            this.channelB.Text = "Channel B:";
            this.channelB.UseMnemonic = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.channelA);
            this.groupBox2.Controls.Add(this.inputA);
            this.groupBox2.Controls.Add(this.outputA);
            this.groupBox2.Location = new System.Drawing.Point(45, 32);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(105, 76);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            // 
            // channelA
            // 
            this.channelA.AutoSize = true;
            this.channelA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.channelA.ForeColor = System.Drawing.SystemColors.WindowText;
            this.channelA.Location = new System.Drawing.Point(3, 8);
            this.channelA.Name = "channelA";
            this.channelA.Size = new System.Drawing.Size(59, 13);
            this.channelA.TabIndex = 3;
            this.channelA.Text = "Channel A:";
            // 
            // inputA
            // 
            this.inputA.AutoSize = true;
            this.inputA.Checked = true;
            this.inputA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputA.ForeColor = System.Drawing.SystemColors.WindowText;
            this.inputA.Location = new System.Drawing.Point(13, 32);
            this.inputA.Name = "inputA";
            this.inputA.Size = new System.Drawing.Size(49, 17);
            this.inputA.TabIndex = 1;
            this.inputA.TabStop = true;
            this.inputA.Text = "Input";
            this.inputA.UseVisualStyleBackColor = true;
            this.inputA.CheckedChanged += new System.EventHandler(this.inputA_CheckedChanged);
            // 
            // outputA
            // 
            this.outputA.AutoSize = true;
            this.outputA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputA.ForeColor = System.Drawing.SystemColors.WindowText;
            this.outputA.Location = new System.Drawing.Point(13, 53);
            this.outputA.Name = "outputA";
            this.outputA.Size = new System.Drawing.Size(57, 17);
            this.outputA.TabIndex = 2;
            this.outputA.Text = "Output";
            this.outputA.UseVisualStyleBackColor = true;
            this.outputA.CheckedChanged += new System.EventHandler(this.outputA_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(8, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(311, 24);
            this.label2.TabIndex = 0;
            this.label2.Text = "Do the channel A and B are configured as inputs or as outputs?";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.module3Selection);
            this.groupBox3.Controls.Add(this.module2Selection);
            this.groupBox3.Controls.Add(this.module1Selection);
            this.groupBox3.Controls.Add(this.module0Selection);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(12, 76);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(325, 87);
            this.groupBox3.TabIndex = 41;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Selection of the module";
            // 
            // module3Selection
            // 
            this.module3Selection.AutoSize = true;
            this.module3Selection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.module3Selection.Location = new System.Drawing.Point(187, 54);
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
            this.module2Selection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.module2Selection.Location = new System.Drawing.Point(45, 54);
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
            this.module1Selection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.module1Selection.Location = new System.Drawing.Point(187, 25);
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
            this.module0Selection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.module0Selection.Location = new System.Drawing.Point(45, 25);
            this.module0Selection.Name = "module0Selection";
            this.module0Selection.Size = new System.Drawing.Size(69, 17);
            this.module0Selection.TabIndex = 0;
            this.module0Selection.TabStop = true;
            this.module0Selection.Text = "Module 0";
            this.module0Selection.UseVisualStyleBackColor = true;
            this.module0Selection.CheckedChanged += new System.EventHandler(this.module0Selection_CheckedChanged);
            // 
            // Digital_Outputs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(349, 394);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.GroupBox4);
            this.Controls.Add(this.outputMemoryCheckBox);
            this.Controls.Add(this.GroupBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Digital_Outputs";
            this.Text = "Set digital outputs";
            this.Load += new System.EventHandler(this.Digital_Outputs_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Digital_Outputs_FormClosing);
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox4.PerformLayout();
            this.GroupBox.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.GroupBox GroupBox4;
        internal System.Windows.Forms.CheckBox outputMemoryCheckBox;
        internal System.Windows.Forms.GroupBox GroupBox;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label channelA;
        private System.Windows.Forms.RadioButton outputA;
        private System.Windows.Forms.RadioButton inputA;
        internal System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label channelB;
        private System.Windows.Forms.RadioButton outputB;
        private System.Windows.Forms.RadioButton inputB;
        private System.Windows.Forms.CheckBox output0CheckBox;
        private System.Windows.Forms.CheckBox output2CheckBox;
        private System.Windows.Forms.CheckBox output1CheckBox;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton module0Selection;
        private System.Windows.Forms.RadioButton module3Selection;
        private System.Windows.Forms.RadioButton module2Selection;
        private System.Windows.Forms.RadioButton module1Selection;
    }
}
