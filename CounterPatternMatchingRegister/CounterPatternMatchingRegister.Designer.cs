namespace CounterLatchInterrupt
{
    partial class CounterLatchInterruptRegister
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CounterLatchInterruptRegister));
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
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.latchARegisterCombo = new System.Windows.Forms.ComboBox();
            this.strobeBLabel = new System.Windows.Forms.Label();
            this.strobeALabel = new System.Windows.Forms.Label();
            this.strobeBCombo = new System.Windows.Forms.ComboBox();
            this.strobeACombo = new System.Windows.Forms.ComboBox();
            this.stopButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.clearButton = new System.Windows.Forms.Button();
            this.infoGroup = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.counter1CurrentValue = new System.Windows.Forms.Label();
            this.counterCurrentValue = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.interruptAReg4CntLabel2 = new System.Windows.Forms.Label();
            this.interruptAReg4CntLabel = new System.Windows.Forms.Label();
            this.valueLatch2Label = new System.Windows.Forms.Label();
            this.valueLactch2Label = new System.Windows.Forms.Label();
            this.valueLatch4Label = new System.Windows.Forms.Label();
            this.valueLactch4Label = new System.Windows.Forms.Label();
            this.valueLactch1Label = new System.Windows.Forms.Label();
            this.interruptBCntLabel = new System.Windows.Forms.Label();
            this.interruptAReg1CntLabel = new System.Windows.Forms.Label();
            this.valueLatch1Label = new System.Windows.Forms.Label();
            this.interruptBCntLabel2 = new System.Windows.Forms.Label();
            this.interruptAReg1CntLabel2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.descGroup.SuspendLayout();
            this.counterGroup.SuspendLayout();
            this.latchGroup.SuspendLayout();
            this.infoGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // descGroup
            // 
            this.descGroup.Controls.Add(this.descLabel);
            this.descGroup.Location = new System.Drawing.Point(8, 3);
            this.descGroup.Name = "descGroup";
            this.descGroup.Size = new System.Drawing.Size(471, 112);
            this.descGroup.TabIndex = 0;
            this.descGroup.TabStop = false;
            this.descGroup.Text = "Description";
            // 
            // descLabel
            // 
            this.descLabel.Location = new System.Drawing.Point(3, 18);
            this.descLabel.Name = "descLabel";
            this.descLabel.Size = new System.Drawing.Size(463, 85);
            this.descLabel.TabIndex = 0;
            this.descLabel.Text = resources.GetString("descLabel.Text");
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
            this.counterGroup.Location = new System.Drawing.Point(8, 121);
            this.counterGroup.Name = "counterGroup";
            this.counterGroup.Size = new System.Drawing.Size(471, 99);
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
            this.latchGroup.Controls.Add(this.label2);
            this.latchGroup.Controls.Add(this.label1);
            this.latchGroup.Controls.Add(this.latchARegisterCombo);
            this.latchGroup.Controls.Add(this.strobeBLabel);
            this.latchGroup.Controls.Add(this.strobeALabel);
            this.latchGroup.Controls.Add(this.strobeBCombo);
            this.latchGroup.Controls.Add(this.strobeACombo);
            this.latchGroup.Location = new System.Drawing.Point(8, 226);
            this.latchGroup.Name = "latchGroup";
            this.latchGroup.Size = new System.Drawing.Size(471, 112);
            this.latchGroup.TabIndex = 2;
            this.latchGroup.TabStop = false;
            this.latchGroup.Text = "Counter latch initialisation";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(447, 27);
            this.label2.TabIndex = 6;
            this.label2.Text = "Its possible to store the value in two register : the register 1 or 4";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Latch register";
            // 
            // latchARegisterCombo
            // 
            this.latchARegisterCombo.AllowDrop = true;
            this.latchARegisterCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.latchARegisterCombo.FormattingEnabled = true;
            this.latchARegisterCombo.Items.AddRange(new object[] {
            "LatchRegister 1",
            "LatchRegister 4"});
            this.latchARegisterCombo.Location = new System.Drawing.Point(96, 53);
            this.latchARegisterCombo.Name = "latchARegisterCombo";
            this.latchARegisterCombo.Size = new System.Drawing.Size(129, 21);
            this.latchARegisterCombo.TabIndex = 1;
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
            this.stopButton.Location = new System.Drawing.Point(273, 568);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(176, 24);
            this.stopButton.TabIndex = 4;
            this.stopButton.Text = "Stop the sample";
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(33, 568);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(176, 24);
            this.startButton.TabIndex = 3;
            this.startButton.Text = "Start the sample";
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // clearButton
            // 
            this.clearButton.Enabled = false;
            this.clearButton.Location = new System.Drawing.Point(155, 600);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(176, 24);
            this.clearButton.TabIndex = 6;
            this.clearButton.Text = "Clear counter";
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // infoGroup
            // 
            this.infoGroup.Controls.Add(this.label7);
            this.infoGroup.Controls.Add(this.counter1CurrentValue);
            this.infoGroup.Controls.Add(this.counterCurrentValue);
            this.infoGroup.Controls.Add(this.label5);
            this.infoGroup.Controls.Add(this.interruptAReg4CntLabel2);
            this.infoGroup.Controls.Add(this.interruptAReg4CntLabel);
            this.infoGroup.Controls.Add(this.valueLatch2Label);
            this.infoGroup.Controls.Add(this.valueLactch2Label);
            this.infoGroup.Controls.Add(this.valueLatch4Label);
            this.infoGroup.Controls.Add(this.valueLactch4Label);
            this.infoGroup.Controls.Add(this.valueLactch1Label);
            this.infoGroup.Controls.Add(this.interruptBCntLabel);
            this.infoGroup.Controls.Add(this.interruptAReg1CntLabel);
            this.infoGroup.Controls.Add(this.valueLatch1Label);
            this.infoGroup.Controls.Add(this.interruptBCntLabel2);
            this.infoGroup.Controls.Add(this.interruptAReg1CntLabel2);
            this.infoGroup.Location = new System.Drawing.Point(8, 344);
            this.infoGroup.Name = "infoGroup";
            this.infoGroup.Size = new System.Drawing.Size(471, 207);
            this.infoGroup.TabIndex = 5;
            this.infoGroup.TabStop = false;
            this.infoGroup.Text = "Counter information";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(38, 168);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(263, 15);
            this.label7.TabIndex = 112;
            this.label7.Text = "Counter  2  ( ----- / 16bit), current value :";
            // 
            // counter1CurrentValue
            // 
            this.counter1CurrentValue.AutoSize = true;
            this.counter1CurrentValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.counter1CurrentValue.Location = new System.Drawing.Point(305, 170);
            this.counter1CurrentValue.Name = "counter1CurrentValue";
            this.counter1CurrentValue.Size = new System.Drawing.Size(118, 13);
            this.counter1CurrentValue.TabIndex = 111;
            this.counter1CurrentValue.Text = "Counter 1 current value";
            // 
            // counterCurrentValue
            // 
            this.counterCurrentValue.AutoSize = true;
            this.counterCurrentValue.Location = new System.Drawing.Point(305, 146);
            this.counterCurrentValue.Name = "counterCurrentValue";
            this.counterCurrentValue.Size = new System.Drawing.Size(109, 13);
            this.counterCurrentValue.TabIndex = 110;
            this.counterCurrentValue.Text = "Counter current value";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(37, 144);
            this.label5.Name = "label5";
            this.label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label5.Size = new System.Drawing.Size(262, 15);
            this.label5.TabIndex = 109;
            this.label5.Text = "Counter  1 (32 bit/ 16bit), current value :";
            // 
            // interruptAReg4CntLabel2
            // 
            this.interruptAReg4CntLabel2.AutoSize = true;
            this.interruptAReg4CntLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.interruptAReg4CntLabel2.Location = new System.Drawing.Point(185, 55);
            this.interruptAReg4CntLabel2.Name = "interruptAReg4CntLabel2";
            this.interruptAReg4CntLabel2.Size = new System.Drawing.Size(16, 13);
            this.interruptAReg4CntLabel2.TabIndex = 11;
            this.interruptAReg4CntLabel2.Text = "---";
            // 
            // interruptAReg4CntLabel
            // 
            this.interruptAReg4CntLabel.AutoSize = true;
            this.interruptAReg4CntLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.interruptAReg4CntLabel.Location = new System.Drawing.Point(6, 55);
            this.interruptAReg4CntLabel.Name = "interruptAReg4CntLabel";
            this.interruptAReg4CntLabel.Size = new System.Drawing.Size(169, 13);
            this.interruptAReg4CntLabel.TabIndex = 10;
            this.interruptAReg4CntLabel.Text = "Register 4 Latch A interrupt count:";
            // 
            // valueLatch2Label
            // 
            this.valueLatch2Label.AutoSize = true;
            this.valueLatch2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueLatch2Label.Location = new System.Drawing.Point(400, 105);
            this.valueLatch2Label.Name = "valueLatch2Label";
            this.valueLatch2Label.Size = new System.Drawing.Size(16, 13);
            this.valueLatch2Label.TabIndex = 9;
            this.valueLatch2Label.Text = "---";
            // 
            // valueLactch2Label
            // 
            this.valueLactch2Label.AutoSize = true;
            this.valueLactch2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueLactch2Label.Location = new System.Drawing.Point(278, 105);
            this.valueLactch2Label.Name = "valueLactch2Label";
            this.valueLactch2Label.Size = new System.Drawing.Size(116, 13);
            this.valueLactch2Label.TabIndex = 8;
            this.valueLactch2Label.Text = "Latch register  2 Value:";
            // 
            // valueLatch4Label
            // 
            this.valueLatch4Label.AutoSize = true;
            this.valueLatch4Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueLatch4Label.Location = new System.Drawing.Point(402, 55);
            this.valueLatch4Label.Name = "valueLatch4Label";
            this.valueLatch4Label.Size = new System.Drawing.Size(16, 13);
            this.valueLatch4Label.TabIndex = 7;
            this.valueLatch4Label.Text = "---";
            // 
            // valueLactch4Label
            // 
            this.valueLactch4Label.AutoSize = true;
            this.valueLactch4Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueLactch4Label.Location = new System.Drawing.Point(278, 55);
            this.valueLactch4Label.Name = "valueLactch4Label";
            this.valueLactch4Label.Size = new System.Drawing.Size(116, 13);
            this.valueLactch4Label.TabIndex = 6;
            this.valueLactch4Label.Text = "Latch register  4 Value:";
            // 
            // valueLactch1Label
            // 
            this.valueLactch1Label.AutoSize = true;
            this.valueLactch1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueLactch1Label.Location = new System.Drawing.Point(278, 27);
            this.valueLactch1Label.Name = "valueLactch1Label";
            this.valueLactch1Label.Size = new System.Drawing.Size(116, 13);
            this.valueLactch1Label.TabIndex = 4;
            this.valueLactch1Label.Text = "Latch register  1 Value:";
            // 
            // interruptBCntLabel
            // 
            this.interruptBCntLabel.AutoSize = true;
            this.interruptBCntLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.interruptBCntLabel.Location = new System.Drawing.Point(7, 105);
            this.interruptBCntLabel.Name = "interruptBCntLabel";
            this.interruptBCntLabel.Size = new System.Drawing.Size(172, 13);
            this.interruptBCntLabel.TabIndex = 2;
            this.interruptBCntLabel.Text = "Register 1  Latch B interrupt count:";
            // 
            // interruptAReg1CntLabel
            // 
            this.interruptAReg1CntLabel.AutoSize = true;
            this.interruptAReg1CntLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.interruptAReg1CntLabel.Location = new System.Drawing.Point(6, 27);
            this.interruptAReg1CntLabel.Name = "interruptAReg1CntLabel";
            this.interruptAReg1CntLabel.Size = new System.Drawing.Size(169, 13);
            this.interruptAReg1CntLabel.TabIndex = 0;
            this.interruptAReg1CntLabel.Text = "Register 1 Latch A interrupt count:";
            // 
            // valueLatch1Label
            // 
            this.valueLatch1Label.AutoSize = true;
            this.valueLatch1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valueLatch1Label.Location = new System.Drawing.Point(402, 27);
            this.valueLatch1Label.Name = "valueLatch1Label";
            this.valueLatch1Label.Size = new System.Drawing.Size(16, 13);
            this.valueLatch1Label.TabIndex = 5;
            this.valueLatch1Label.Text = "---";
            // 
            // interruptBCntLabel2
            // 
            this.interruptBCntLabel2.AutoSize = true;
            this.interruptBCntLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.interruptBCntLabel2.Location = new System.Drawing.Point(185, 105);
            this.interruptBCntLabel2.Name = "interruptBCntLabel2";
            this.interruptBCntLabel2.Size = new System.Drawing.Size(16, 13);
            this.interruptBCntLabel2.TabIndex = 3;
            this.interruptBCntLabel2.Text = "---";
            // 
            // interruptAReg1CntLabel2
            // 
            this.interruptAReg1CntLabel2.AutoSize = true;
            this.interruptAReg1CntLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.interruptAReg1CntLabel2.Location = new System.Drawing.Point(185, 27);
            this.interruptAReg1CntLabel2.Name = "interruptAReg1CntLabel2";
            this.interruptAReg1CntLabel2.Size = new System.Drawing.Size(16, 13);
            this.interruptAReg1CntLabel2.TabIndex = 1;
            this.interruptAReg1CntLabel2.Text = "---";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // CounterLatchInterruptRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 637);
            this.Controls.Add(this.infoGroup);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.clearButton);
            this.Controls.Add(this.latchGroup);
            this.Controls.Add(this.counterGroup);
            this.Controls.Add(this.descGroup);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CounterLatchInterruptRegister";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CounterLatchInterruptRegister (Hard and Software Latch)";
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

        #endregion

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
        private System.Windows.Forms.Label interruptAReg1CntLabel;
        private System.Windows.Forms.Label interruptAReg1CntLabel2;
        private System.Windows.Forms.Label strobeBLabel;
        private System.Windows.Forms.ComboBox strobeBCombo;
        private System.Windows.Forms.ComboBox strobeACombo;
        private System.Windows.Forms.Label interruptBCntLabel;
        private System.Windows.Forms.Label interruptBCntLabel2;
        private System.Windows.Forms.Label valueLactch1Label;
        private System.Windows.Forms.Label valueLatch1Label;
        private System.Windows.Forms.ComboBox latchARegisterCombo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label valueLatch4Label;
        private System.Windows.Forms.Label valueLactch4Label;
        private System.Windows.Forms.Label valueLatch2Label;
        private System.Windows.Forms.Label valueLactch2Label;
        private System.Windows.Forms.Label interruptAReg4CntLabel;
        private System.Windows.Forms.Label interruptAReg4CntLabel2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label counter1CurrentValue;
        private System.Windows.Forms.Label counterCurrentValue;
        private System.Windows.Forms.Label label5;
    }
}
