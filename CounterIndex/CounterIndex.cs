/*
 * Shows a window that sets up one counter module of a PCI1712 board, with optional index and
 * reference logic, then polls the counter values on a timer while counting index interrupts. Load
 * picks default selections, and the combo handlers rebuild option lists and show or hide the
 * counter 2 controls. Start opens the board on first use, registers the interrupt routine and
 * handler, and turns the selections into byte codes for InitCounter, then the reference calls and
 * then InitIndex/EnableIndex. It then locks the settings and starts the timer. Stop and
 * FormClosing undo this. The fields `board` and `interruptCounter` carry state between these
 * handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PCI1712_NET;

namespace CounterIndex
{
    /// <summary>
    /// Description résumée de CounterIndex.
    /// </summary>
    public class CounterIndex : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owns readTimer, because the timer is created with this container, so Dispose releases it
        /// together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox descGroup;
        private System.Windows.Forms.Label descLabel;
        private System.Windows.Forms.GroupBox counterGroup;
        private System.Windows.Forms.Label cnt1OptionLabel;
        private System.Windows.Forms.Label cnt1ModeLabel;
        private System.Windows.Forms.ComboBox cnt1OptionCombo;
        private System.Windows.Forms.ComboBox cnt1ModeCombo;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.GroupBox infoGroup;
        private System.Windows.Forms.Timer readTimer;
        private System.Windows.Forms.Label modNumLabel;
        private System.Windows.Forms.ComboBox modNumCombo;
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
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox index_op;
        private System.Windows.Forms.ComboBox ref_action;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox auto_mode;
        private System.Windows.Forms.CheckBox Enable_interruptions;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox En_index;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox source_select;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox Ref_lvl;
        private System.Windows.Forms.Label label7;

        /// <summary>
        /// Stays null until the first successful Start opens the board, and is then reused by every
        /// later Start/Stop cycle. Because of this, the interrupt routine and event handler are
        /// registered only once. FormClosing checks it for null to decide whether there is anything
        /// to release.
        /// </summary>
        private PCI1712_NET.PCI1712 board = null;
        /// <summary>
        /// Incremented by interruptEventReceived, reset to 0 by each Start, and copied to
        /// interruptCntLabel2 on every timer tick.
        /// </summary>
        private int interruptCounter;

        public CounterIndex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components can be null if the form is disposed before InitializeComponent created
            // it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CounterIndex));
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
            this.stopButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.clearButton = new System.Windows.Forms.Button();
            this.infoGroup = new System.Windows.Forms.GroupBox();
            this.interruptCntLabel = new System.Windows.Forms.Label();
            this.cnt2ValueLabel = new System.Windows.Forms.Label();
            this.interruptCntLabel2 = new System.Windows.Forms.Label();
            this.cnt2ValueLabel2 = new System.Windows.Forms.Label();
            this.cnt1ValueLabel2 = new System.Windows.Forms.Label();
            this.cnt1ValueLabel = new System.Windows.Forms.Label();
            this.readTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.En_index = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.Enable_interruptions = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.auto_mode = new System.Windows.Forms.ComboBox();
            this.index_op = new System.Windows.Forms.ComboBox();
            this.ref_action = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Ref_lvl = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.source_select = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.descGroup.SuspendLayout();
            this.counterGroup.SuspendLayout();
            this.infoGroup.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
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
            this.descLabel.Text = "The sample allows to read the counter index.";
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
            this.counterGroup.Size = new System.Drawing.Size(560, 110);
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
            this.modRangeLabel.Location = new System.Drawing.Point(240, 19);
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
            // stopButton
            // 
            this.stopButton.Enabled = false;
            this.stopButton.Location = new System.Drawing.Point(206, 407);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(160, 24);
            this.stopButton.TabIndex = 4;
            this.stopButton.Text = "Stop the sample";
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(15, 407);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(154, 24);
            this.startButton.TabIndex = 3;
            this.startButton.Text = "Start the sample";
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // clearButton
            // 
            this.clearButton.Enabled = false;
            this.clearButton.Location = new System.Drawing.Point(398, 407);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(164, 24);
            this.clearButton.TabIndex = 5;
            this.clearButton.Text = "Clear counter";
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // infoGroup
            // 
            this.infoGroup.Controls.Add(this.interruptCntLabel);
            this.infoGroup.Controls.Add(this.cnt2ValueLabel);
            this.infoGroup.Controls.Add(this.interruptCntLabel2);
            this.infoGroup.Controls.Add(this.cnt2ValueLabel2);
            this.infoGroup.Controls.Add(this.cnt1ValueLabel2);
            this.infoGroup.Controls.Add(this.cnt1ValueLabel);
            this.infoGroup.Location = new System.Drawing.Point(2, 437);
            this.infoGroup.Name = "infoGroup";
            this.infoGroup.Size = new System.Drawing.Size(560, 43);
            this.infoGroup.TabIndex = 6;
            this.infoGroup.TabStop = false;
            this.infoGroup.Text = "Counter information";
            // 
            // interruptCntLabel
            // 
            this.interruptCntLabel.AutoSize = true;
            this.interruptCntLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.interruptCntLabel.Location = new System.Drawing.Point(365, 23);
            this.interruptCntLabel.Name = "interruptCntLabel";
            this.interruptCntLabel.Size = new System.Drawing.Size(108, 13);
            this.interruptCntLabel.TabIndex = 4;
            this.interruptCntLabel.Text = "Index Interrupt count:";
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
            this.interruptCntLabel2.Location = new System.Drawing.Point(490, 23);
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.En_index);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.Enable_interruptions);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.auto_mode);
            this.groupBox1.Controls.Add(this.index_op);
            this.groupBox1.Controls.Add(this.ref_action);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(8, 179);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(560, 146);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Index";
            // 
            // En_index
            // 
            this.En_index.AutoSize = true;
            this.En_index.Location = new System.Drawing.Point(218, 15);
            this.En_index.Name = "En_index";
            this.En_index.Size = new System.Drawing.Size(15, 14);
            this.En_index.TabIndex = 19;
            this.En_index.UseVisualStyleBackColor = true;
            this.En_index.CheckedChanged += new System.EventHandler(this.En_index_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(6, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "Enable index";
            // 
            // Enable_interruptions
            // 
            this.Enable_interruptions.AutoSize = true;
            this.Enable_interruptions.Enabled = false;
            this.Enable_interruptions.Location = new System.Drawing.Point(216, 124);
            this.Enable_interruptions.Name = "Enable_interruptions";
            this.Enable_interruptions.Size = new System.Drawing.Size(15, 14);
            this.Enable_interruptions.TabIndex = 17;
            this.Enable_interruptions.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(6, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Enable interruptions";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(6, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Selected index auto mode";
            // 
            // auto_mode
            // 
            this.auto_mode.AllowDrop = true;
            this.auto_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.auto_mode.Enabled = false;
            this.auto_mode.FormattingEnabled = true;
            this.auto_mode.Items.AddRange(new object[] {
            "Do not use auto mode (action is done continuously)",
            "Use auto mode (action is done only once)"});
            this.auto_mode.Location = new System.Drawing.Point(216, 88);
            this.auto_mode.Name = "auto_mode";
            this.auto_mode.Size = new System.Drawing.Size(319, 21);
            this.auto_mode.TabIndex = 14;
            // 
            // index_op
            // 
            this.index_op.AllowDrop = true;
            this.index_op.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.index_op.Enabled = false;
            this.index_op.FormattingEnabled = true;
            this.index_op.Items.AddRange(new object[] {
            "0. Clear on rising edge",
            "1. Latch on rising edge",
            "2. Clear on falling edge",
            "3. Latch on falling edge",
            "4. Latch & clear on rising edge",
            "5. Latch & clear on falling edge"});
            this.index_op.Location = new System.Drawing.Point(218, 61);
            this.index_op.Name = "index_op";
            this.index_op.Size = new System.Drawing.Size(317, 21);
            this.index_op.TabIndex = 13;
            // 
            // ref_action
            // 
            this.ref_action.AllowDrop = true;
            this.ref_action.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ref_action.Enabled = false;
            this.ref_action.FormattingEnabled = true;
            this.ref_action.Items.AddRange(new object[] {
            "Reference is disabled",
            "Enable reference for index"});
            this.ref_action.Location = new System.Drawing.Point(216, 34);
            this.ref_action.Name = "ref_action";
            this.ref_action.Size = new System.Drawing.Size(319, 21);
            this.ref_action.TabIndex = 12;
            this.ref_action.SelectedIndexChanged += new System.EventHandler(this.ref_action_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(4, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(124, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Selected index operation";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(157, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Selected index reference action";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Ref_lvl);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.source_select);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Location = new System.Drawing.Point(8, 327);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(560, 74);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Reference";
            // 
            // Ref_lvl
            // 
            this.Ref_lvl.AllowDrop = true;
            this.Ref_lvl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Ref_lvl.Enabled = false;
            this.Ref_lvl.FormattingEnabled = true;
            this.Ref_lvl.Items.AddRange(new object[] {
            "0 - reference is initialized at low",
            "1 - reference is initialized at high"});
            this.Ref_lvl.Location = new System.Drawing.Point(216, 44);
            this.Ref_lvl.Name = "Ref_lvl";
            this.Ref_lvl.Size = new System.Drawing.Size(319, 21);
            this.Ref_lvl.TabIndex = 21;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(6, 45);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 13);
            this.label7.TabIndex = 20;
            this.label7.Text = "Reference level";
            // 
            // source_select
            // 
            this.source_select.AllowDrop = true;
            this.source_select.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.source_select.Enabled = false;
            this.source_select.FormattingEnabled = true;
            this.source_select.Items.AddRange(new object[] {
            "Index logic to Diff.input C & Reference logic to 24V input E",
            "Reference logic to Diff.input C & Index logic to 24V input E"});
            this.source_select.Location = new System.Drawing.Point(216, 15);
            this.source_select.Name = "source_select";
            this.source_select.Size = new System.Drawing.Size(319, 21);
            this.source_select.TabIndex = 12;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(6, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Source selection";
            // 
            // CounterIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 498);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.infoGroup);
            this.Controls.Add(this.clearButton);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.counterGroup);
            this.Controls.Add(this.descGroup);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CounterIndex";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CounterIndex";
            this.Load += new System.EventHandler(this.CounterIndex_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CounterIndex_FormClosing);
            this.descGroup.ResumeLayout(false);
            this.counterGroup.ResumeLayout(false);
            this.counterGroup.PerformLayout();
            this.infoGroup.ResumeLayout(false);
            this.infoGroup.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Évènements
        private void CounterIndex_Load(object sender, System.EventArgs e)
        {
            // These combos are DropDownList style, so assigning Text selects the item with that
            // exact string. Here that selects module "0" and "1x 32bit", which keeps the counter 2
            // controls hidden.
            modNumCombo.Text = modNumCombo.Items[0].ToString();
            modRangeCombo.Text = modRangeCombo.Items[0].ToString();
            // Both modes default to item 1, "Simple". The option handlers then fill in the
            // hysteresis list and select "Hysteresis off".
            cnt1ModeCombo.Text = cnt1ModeCombo.Items[1].ToString();
            // The handler is called directly so that cnt1OptionCombo is sure to hold items before
            // Start reads cnt1OptionCombo.Items[1].
            cnt1ModeCombo_SelectedIndexChanged(null, null);
            cnt2ModeCombo.Text = cnt2ModeCombo.Items[1].ToString();
            cnt2ModeCombo_SelectedIndexChanged(null, null);
            // Index 0, "Reference is disabled", raises ref_action_SelectedIndexChanged, which
            // disables the reference source and level combos.
            ref_action.SelectedIndex = 0;
            index_op.SelectedIndex = 0;
            auto_mode.SelectedIndex = 0;
            source_select.SelectedIndex = 0;
            Ref_lvl.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs only when the board was opened. stopButton_Click disables the index (if checked)
        /// and stops the timer, so no more ticks reach the board after its interrupt routine has
        /// been reset.
        /// </summary>
        private void CounterIndex_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stop the timer and free the interrupt routine.
            if (board != null)
            {
                stopButton_Click(null, null);
                board.ResetBoardIntRoutine();
            }
        }
        #endregion

        #region Form controls

        /// <summary>
        /// Item 0 is "1x 32bit", which uses one counter, so every counter 2 label, combo and value
        /// display is hidden. "2x 16bit" shows them again. The test compares the displayed text,
        /// not SelectedIndex.
        /// </summary>
        private void modRangeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (modRangeCombo.Text == modRangeCombo.Items[0].ToString())
            {
                cnt2ModeCombo.Visible = cnt2ModeLabel.Visible = cnt2OptionCombo.Visible = cnt2OptionLabel.Visible =
                cnt2ValueLabel.Visible = cnt2ValueLabel2.Visible = false;
            }
            else
            {
                cnt2ModeCombo.Visible = cnt2ModeLabel.Visible = cnt2OptionCombo.Visible = cnt2OptionLabel.Visible =
                cnt2ValueLabel.Visible = cnt2ValueLabel2.Visible = true;
            }
        }

        /// <summary>
        /// The option list depends on the mode. Direct offers Decrement/Increment and defaults to
        /// Increment. Simple, Double and Quadruple offer Hysteresis off/on and default to off.
        /// startButton_Click only checks whether the entry at index 1 is shown, so each entry's
        /// position matters. For example, "Increment" and "Hysteresis on" both sit at index 1 and
        /// both map to CounterOption.HysteresisOn.
        /// </summary>
        private void cnt1ModeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cnt1ModeCombo.Text == cnt1ModeCombo.Items[0].ToString())        // Counter mode is DIRECT
            {
                cnt1OptionCombo.Items.Clear();
                cnt1OptionCombo.Items.Add("Decrement");
                cnt1OptionCombo.Items.Add("Increment");
                cnt1OptionCombo.Text = cnt1OptionCombo.Items[1].ToString();
            }

            else                                                                // Counter mode is SIMPLE, DOUBLE or QUADRUPLE
            {
                cnt1OptionCombo.Items.Clear();
                cnt1OptionCombo.Items.Add("Hysteresis off");
                cnt1OptionCombo.Items.Add("Hysteresis on");
                cnt1OptionCombo.Text = cnt1OptionCombo.Items[0].ToString();
            }
        }

        /// <summary>
        /// Same rebuild as for counter 1, applied to counter 2's option list.
        /// </summary>
        private void cnt2ModeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cnt2ModeCombo.Text == cnt2ModeCombo.Items[0].ToString())        // Counter mode is DIRECT
            {
                cnt2OptionCombo.Items.Clear();
                cnt2OptionCombo.Items.Add("Decrement");
                cnt2OptionCombo.Items.Add("Increment");
                cnt2OptionCombo.Text = cnt2OptionCombo.Items[1].ToString();
            }

            else                                                                // Counter mode is SIMPLE, DOUBLE or QUADRUPLE
            {
                cnt2OptionCombo.Items.Clear();
                cnt2OptionCombo.Items.Add("Hysteresis off");
                cnt2OptionCombo.Items.Add("Hysteresis on");
                cnt2OptionCombo.Text = cnt2OptionCombo.Items[0].ToString();
            }
        }
        #endregion

        #region Interrupt handling
        /// <summary>
        /// Only counts interrupts. The counter is displayed by readTimer_Tick, not here.
        /// </summary>
        private void interruptEventReceived(object source, InterruptEventArgs args)
        {
            interruptCounter += 1;
        }
        #endregion

        #region Timer management
        /// <summary>
        /// Runs every 10 ms while the sample is running. The module number comes from the locked
        /// modNumCombo text, "0" to "3", so it matches the module passed to InitCounter.
        /// </summary>
        private void readTimer_Tick(object sender, System.EventArgs e)
        {
            int err;
            byte modNum = Convert.ToByte(modNumCombo.Text);

            // In 1x 32bit mode, one 32-bit value is read into the counter 1 display. Otherwise
            // Counter0 and Counter1 are read as two separate 16-bit values.
            if (modRangeCombo.Text == modRangeCombo.Items[0].ToString())       // Configuration mode is 1x 32bits
            {
                uint cnt1Value;
                err = board.Read32BitCounterValue(modNum, out cnt1Value);
                if (err != 0)
                {
                    // The timer is stopped before the modal message box so that later ticks cannot
                    // stack more error dialogs. Close then runs FormClosing, and return keeps the
                    // labels untouched after the form closes.
                    readTimer.Stop();
                    MessageBox.Show("Error " + err.ToString() + " in Read32BitCounterValue!", "Read32BitCounterValue error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                    return;
                }
                cnt1ValueLabel2.Text = cnt1Value.ToString();
            }
            else
            {
                uint cnt1Value, cnt2Value;
                err = board.Read16BitCounterValue(modNum, (byte)Counter.Counter0, out cnt1Value);
                if (err != 0)
                {
                    readTimer.Stop();
                    MessageBox.Show("Error " + err.ToString() + " in Read16BitCounterValue!", "Read16BitCounterValue error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                    return;
                }
                cnt1ValueLabel2.Text = cnt1Value.ToString();

                // Counter1 is read only after Counter0 succeeded. A failure here leaves counter
                // 1's new value already displayed.
                err = board.Read16BitCounterValue(modNum, (byte)Counter.Counter1, out cnt2Value);
                if (err != 0)
                {
                    readTimer.Stop();
                    MessageBox.Show("Error " + err.ToString() + " in Read16BitCounterValue!", "Read16BitCounterValue error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                    return;
                }
                cnt2ValueLabel2.Text = cnt2Value.ToString();
            }

            interruptCntLabel2.Text = interruptCounter.ToString();
        }
        #endregion

        #region Button management
        /// <summary>
        /// Each byte code stays 0 unless its feature is turned on. This way InitIndex and
        /// InitReference get zeros for parts the user did not select.
        /// </summary>
        private void startButton_Click(object sender, System.EventArgs e)
        {
            int err = 0;
            byte en_idx_int = 0, ref_action_int = 0, idxOp_int = 0, auto_mode_int = 0, source_select_int = 0, ref_lvl_int = 0;

            // Index settings are read only when the index is enabled. Enable_interruptions becomes
            // flag 1 or 0.
            if (En_index.Checked)
            {
                //select interruption enable or disable
                if (Enable_interruptions.Checked)
                    en_idx_int = 1;
                else
                    en_idx_int = 0;

                // The SelectedIndex is sent as the driver code, so the item order in each combo is
                // the encoding. For example, "4. Latch & clear on rising edge" is index 4 and
                // sends idxOp_int = 4.
                ref_action_int = Convert.ToByte(ref_action.SelectedIndex);
                idxOp_int = Convert.ToByte(index_op.SelectedIndex);
                auto_mode_int = Convert.ToByte(auto_mode.SelectedIndex);
            }

            // This test does not depend on En_index. ref_action keeps its selection while
            // disabled, so index 1 still turns on the reference setup.
            if (ref_action.SelectedIndex == 1)
            {
                source_select_int = Convert.ToByte(source_select.SelectedIndex);
                ref_lvl_int = Convert.ToByte(Ref_lvl.SelectedIndex);
            }

            // The board is opened and the interrupt handler subscribed only on the first Start.
            // Later Starts reuse both, so the handler is not added twice.
            if (board == null)
            {
                // Open communication with the board.
                try
                {
                    board = PCI1712.OpenBoard(0);
                    // A null return is turned into an exception so that it shows the same error
                    // message as a failed open.
                    if (board == null) throw new Exception();
                }
                catch (Exception)
                {
                    MessageBox.Show("Unable to open the board!\nPlease make sure that the board is plugged in and the driver is correctly installed.", "OpenBoard error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Set our interrupt routine pointer.
                err = board.SetBoardIntRoutine();
                if (err != 0)
                {
                    MessageBox.Show("Error " + err.ToString() + " in SetBoardIntRoutine!", "SetBoardIntRoutine error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Close runs FormClosing, and since board is already set, that path also
                    // resets the interrupt routine.
                    Close();
                    return;
                }

                // Add an interrupt event.
                board.InterruptEventReceived += new PCI1712.InterruptEventHandler(interruptEventReceived);
            }

            // Reset the counter.
            interruptCounter = 0;
            // The displays show "---" until the first timer tick writes real values.
            cnt1ValueLabel2.Text = cnt2ValueLabel2.Text = interruptCntLabel2.Text = "---";

            // Initialize the counter with user settings.
            byte modNum = Convert.ToByte(modNumCombo.Text);
            byte mode1, option1, option2, mode2;

            // The mode is found by matching the displayed text against item positions 0 to 2. Any
            // other text falls through to Quadruple.
            if (cnt1ModeCombo.Text == cnt1ModeCombo.Items[0].ToString())        // Counter mode is DIRECT
            {
                mode1 = (byte)CounterMode.ModeDirect;
            }
            else if (cnt1ModeCombo.Text == cnt1ModeCombo.Items[1].ToString())   // Counter mode is SIMPLE
            {
                mode1 = (byte)CounterMode.ModeSimple;
            }
            else if (cnt1ModeCombo.Text == cnt1ModeCombo.Items[2].ToString())   // Counter mode is DOUBLE
            {
                mode1 = (byte)CounterMode.ModeDouble;
            }
            else                                                                // Counter mode is QUADRUPLE
            {
                mode1 = (byte)CounterMode.ModeQuadruple;
            }

            if (cnt2ModeCombo.Text == cnt2ModeCombo.Items[0].ToString())        // Counter mode is DIRECT
            {
                mode2 = (byte)CounterMode.ModeDirect;
            }
            else if (cnt2ModeCombo.Text == cnt2ModeCombo.Items[1].ToString())   // Counter mode is SIMPLE
            {
                mode2 = (byte)CounterMode.ModeSimple;
            }
            else if (cnt2ModeCombo.Text == cnt2ModeCombo.Items[2].ToString())   // Counter mode is DOUBLE
            {
                mode2 = (byte)CounterMode.ModeDouble;
            }
            else                                                                // Counter mode is QUADRUPLE
            {
                mode2 = (byte)CounterMode.ModeQuadruple;
            }

            if (cnt1OptionCombo.Text == cnt1OptionCombo.Items[1].ToString())    // Counter option is HYSTERESIS ON
            {
                option1 = (byte)CounterOption.HysteresisOn;
            }
            else                                                                // Counter option is HYSTERESIS OFF
            {
                option1 = (byte)CounterOption.HysteresisOff;
            }

            if (cnt2OptionCombo.Text == cnt2OptionCombo.Items[1].ToString())    // Counter option is HYSTERESIS ON
            {
                option2 = (byte)CounterOption.HysteresisOn;
            }
            else                                                                // Counter option is HYSTERESIS OFF
            {
                option2 = (byte)CounterOption.HysteresisOff;
            }

            // mode2 and option2 are always passed, even in 1x 32bit mode where the counter 2
            // controls are hidden and keep their Load defaults.
            err = board.InitCounter(modNum, (byte)(modRangeCombo.Text == modRangeCombo.Items[0].ToString() ? Configuration._1x32bit : Configuration._2x16bit), mode1, option1, mode2, option2);
            if (err != 0)
            {
                MessageBox.Show("Error " + err.ToString() + " in InitCounter!", "InitCounter error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            // The reference source and level are set after InitCounter and before InitIndex. Each
            // failure shows the driver error and closes the form before any control is locked.
            if (ref_action.SelectedIndex == 1)
            {
                err = board.SetIndexAndReferenceSource(modNum, source_select_int);
                if (err != 0)
                {
                    MessageBox.Show("Error " + err.ToString() + " in Setindex&Ref!", "Setindex&ref error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                    return;
                }
                err = board.InitReference(modNum, ref_lvl_int);
                if (err != 0)
                {
                    MessageBox.Show("Error " + err.ToString() + " in InitReference!", "InitReference error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                    return;
                }
            }

            if (En_index.Checked)
            {
                // InitIndex receives the reference action, operation, auto mode and interrupt flag
                // collected above. EnableIndex runs only if InitIndex returned 0.
                err = board.InitIndex(modNum, ref_action_int, idxOp_int, auto_mode_int, en_idx_int);
                if (err != 0)
                {
                    MessageBox.Show("Error " + err.ToString() + " in InitIndex!", "Initindex error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                    return;
                }

                err = board.EnableIndex(modNum);
                if (err != 0)
                {
                    MessageBox.Show("Error " + err.ToString() + " in Enableindex!", "Enableindex error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                    return;
                }
            }

            // The settings are locked while running, so the values shown stay the ones sent to the
            // board. stopButton_Click unlocks the same set.
            modNumCombo.Enabled = modRangeCombo.Enabled = false;
            cnt1ModeCombo.Enabled = cnt1OptionCombo.Enabled = false;
            cnt2ModeCombo.Enabled = cnt2OptionCombo.Enabled = false;
            // Index controls are locked only when the index is in use. En_index is disabled in
            // this branch, so its Checked state cannot change before Stop tests it again.
            if (En_index.Checked)
            {
                En_index.Enabled = false;
                ref_action.Enabled = index_op.Enabled = auto_mode.Enabled = false;
                Enable_interruptions.Enabled = false;
            }

            if (ref_action.SelectedIndex == 1)
            source_select.Enabled = Ref_lvl.Enabled = false;

            startButton.Enabled = false;
            stopButton.Enabled = clearButton.Enabled = true;

            // Start the timer.
            readTimer.Start();
        }

        /// <summary>
        /// Also called from FormClosing. A DisableIndex error is only reported, and the timer still
        /// stops and the controls are unlocked.
        /// </summary>
        private void stopButton_Click(object sender, System.EventArgs e)
        {
            if (En_index.Checked)
            {
                //Disable Index
                int err = board.DisableIndex(Convert.ToByte(modNumCombo.Text));
                if (err != 0)
                {
                    MessageBox.Show("Error " + err.ToString() + " in Disableindex!", "DisableIndex error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Stop the timer.
            readTimer.Stop();

            modNumCombo.Enabled = modRangeCombo.Enabled = true;
            cnt1ModeCombo.Enabled = cnt1OptionCombo.Enabled = true;
            cnt2ModeCombo.Enabled = cnt2OptionCombo.Enabled = true;
            startButton.Enabled = true;
            stopButton.Enabled = clearButton.Enabled = false;
            if (En_index.Checked)
                {
                    En_index.Enabled = true;
                    ref_action.Enabled = index_op.Enabled = auto_mode.Enabled = true;
                    Enable_interruptions.Enabled = true;
                }

            // Reference controls are unlocked only when reference is selected, which matches when
            // Start locked them.
            if (ref_action.SelectedIndex == 1)
            source_select.Enabled = Ref_lvl.Enabled = true;

        }

        /// <summary>
        /// The button is enabled only between a successful Start and Stop, so board is already open
        /// here. The cleared value appears on the next tick, and interruptCounter is left as is.
        /// </summary>
        private void clearButton_Click(object sender, System.EventArgs e)
        {
            int err;
            err = board.ClearCounterValue(Convert.ToByte(modNumCombo.Text));
            if (err != 0)
            {
                MessageBox.Show("Error " + err.ToString() + " in ClearCounterValue!", "ClearCounterValue error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Turns the index settings and the interrupt checkbox on or off together. The reference
        /// source and level are not touched here, because they follow
        /// ref_action_SelectedIndexChanged.
        /// </summary>
        private void En_index_CheckedChanged(object sender, EventArgs e)
        {
            if (En_index.Checked)
            {
                ref_action.Enabled = true;
                index_op.Enabled = true;
                auto_mode.Enabled = true;
                Enable_interruptions.Enabled = true;
            }
            else
            {
                ref_action.Enabled = false;
                index_op.Enabled = false;
                auto_mode.Enabled = false;
                Enable_interruptions.Enabled = false;
            }

        }

        /// <summary>
        /// Index 1, "Enable reference for index", is the only choice that needs a source and a
        /// level, so only that choice enables them.
        /// </summary>
        private void ref_action_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ref_action.SelectedIndex == 1)
            {
                source_select.Enabled = true;
                Ref_lvl.Enabled = true;
            }
            else
            {
                source_select.Enabled = false;
                Ref_lvl.Enabled = false;
            }
        }

    }
}
