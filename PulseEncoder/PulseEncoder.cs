/*
 * A Windows Forms front end that sets up one pulse encoder on PCI1710 board 0 and then polls its
 * value and status. The init button opens the board and installs the interrupt routine on first
 * use. It then initializes and enables the encoder, passing each combo index as a byte argument.
 * On success it locks the setup controls and starts the 50 ms refresh timer. The disable handler
 * stops the timer and unlocks the controls; form closing reuses it before removing the interrupt
 * routine. The interrupt handler only counts interrupts into a field that each timer tick
 * displays.
 */
using System;
using System.Windows.Forms;
using PCI1710_NET;

namespace ReadTimer
{
	internal static class Program
	{
		/// <summary>
		/// Der Haupteinstiegspunkt für die Anwendung.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new PulseEncoder());
		}
	}

	public class PulseEncoder : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox descGroup;
		private System.Windows.Forms.Label descLabel;
		private System.Windows.Forms.GroupBox pulseEncoderGroup;
		private System.Windows.Forms.Label inpLevSelLabel;
		private System.Windows.Forms.ComboBox inpLevSelCombo;

		private System.Windows.Forms.Button disablePulseEncoderButton;
		private System.Windows.Forms.Button IniAndEnaButton;
		private System.Windows.Forms.Label modNumLabel;
		private System.Windows.Forms.ComboBox modNumCombo;
		private System.Windows.Forms.Label pulEncNumLabel;
		private System.Windows.Forms.ComboBox pulEncCombo;

		private System.Windows.Forms.NumericUpDown startValUD;

		private System.Windows.Forms.Label cycSelLabel;
		private System.Windows.Forms.Label startLabel;
		private System.Windows.Forms.ComboBox cycSelCombo;
		private System.Windows.Forms.Label interruptLabel;
		private System.Windows.Forms.Label triOutActLabel;
		private System.Windows.Forms.ComboBox interruptCombo;
		private System.Windows.Forms.ComboBox triOutActCombo;
		private System.Windows.Forms.Label interruptDescLabel;
		private System.Windows.Forms.Label interruptCntLabel;
		private System.Windows.Forms.Label pulEncValDescLabel;
		private System.Windows.Forms.Label pulEncstaDescLabel;
		private System.Windows.Forms.Label valueLabel;
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.Timer refreshTimer;


		
		/// <summary>
		/// Stays null until the first successful open; it is set back to null when
		/// SetBoardIntRoutine fails, so the next click opens the board again.
		/// </summary>
		private PCI1710 board;
		/// <summary>
		/// Raised by the interrupt handler, reset to 0 after a successful enable, and shown on each
		/// timer tick.
		/// </summary>
		private int interruptCounter;
		private NumericUpDown writeValUD;
		private Button writePulseEncoderButton;
		private System.ComponentModel.IContainer components;

		protected override void Dispose( bool disposing ){
			if( disposing ){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent(){
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PulseEncoder));
			this.descGroup = new System.Windows.Forms.GroupBox();
			this.descLabel = new System.Windows.Forms.Label();
			this.pulseEncoderGroup = new System.Windows.Forms.GroupBox();
			this.startValUD = new System.Windows.Forms.NumericUpDown();
			this.interruptLabel = new System.Windows.Forms.Label();
			this.triOutActLabel = new System.Windows.Forms.Label();
			this.cycSelLabel = new System.Windows.Forms.Label();
			this.pulEncNumLabel = new System.Windows.Forms.Label();
			this.modNumLabel = new System.Windows.Forms.Label();
			this.startLabel = new System.Windows.Forms.Label();
			this.inpLevSelLabel = new System.Windows.Forms.Label();
			this.interruptCombo = new System.Windows.Forms.ComboBox();
			this.triOutActCombo = new System.Windows.Forms.ComboBox();
			this.cycSelCombo = new System.Windows.Forms.ComboBox();
			this.pulEncCombo = new System.Windows.Forms.ComboBox();
			this.modNumCombo = new System.Windows.Forms.ComboBox();
			this.inpLevSelCombo = new System.Windows.Forms.ComboBox();
			this.disablePulseEncoderButton = new System.Windows.Forms.Button();
			this.IniAndEnaButton = new System.Windows.Forms.Button();
			this.interruptDescLabel = new System.Windows.Forms.Label();
			this.interruptCntLabel = new System.Windows.Forms.Label();
			this.pulEncValDescLabel = new System.Windows.Forms.Label();
			this.pulEncstaDescLabel = new System.Windows.Forms.Label();
			this.valueLabel = new System.Windows.Forms.Label();
			this.statusLabel = new System.Windows.Forms.Label();
			this.refreshTimer = new System.Windows.Forms.Timer(this.components);
			this.writeValUD = new System.Windows.Forms.NumericUpDown();
			this.writePulseEncoderButton = new System.Windows.Forms.Button();
			this.descGroup.SuspendLayout();
			this.pulseEncoderGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.startValUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.writeValUD)).BeginInit();
			this.SuspendLayout();
			// 
			// descGroup
			// 
			this.descGroup.Controls.Add(this.descLabel);
			this.descGroup.Location = new System.Drawing.Point(8, 11);
			this.descGroup.Name = "descGroup";
			this.descGroup.Size = new System.Drawing.Size(529, 46);
			this.descGroup.TabIndex = 0;
			this.descGroup.TabStop = false;
			this.descGroup.Text = "Description";
			// 
			// descLabel
			// 
			this.descLabel.Location = new System.Drawing.Point(13, 16);
			this.descLabel.Name = "descLabel";
			this.descLabel.Size = new System.Drawing.Size(510, 27);
			this.descLabel.TabIndex = 0;
			this.descLabel.Text = "This sample uses the pulse encoder module.";
			this.descLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pulseEncoderGroup
			// 
			this.pulseEncoderGroup.Controls.Add(this.startValUD);
			this.pulseEncoderGroup.Controls.Add(this.interruptLabel);
			this.pulseEncoderGroup.Controls.Add(this.triOutActLabel);
			this.pulseEncoderGroup.Controls.Add(this.cycSelLabel);
			this.pulseEncoderGroup.Controls.Add(this.pulEncNumLabel);
			this.pulseEncoderGroup.Controls.Add(this.modNumLabel);
			this.pulseEncoderGroup.Controls.Add(this.startLabel);
			this.pulseEncoderGroup.Controls.Add(this.inpLevSelLabel);
			this.pulseEncoderGroup.Controls.Add(this.interruptCombo);
			this.pulseEncoderGroup.Controls.Add(this.triOutActCombo);
			this.pulseEncoderGroup.Controls.Add(this.cycSelCombo);
			this.pulseEncoderGroup.Controls.Add(this.pulEncCombo);
			this.pulseEncoderGroup.Controls.Add(this.modNumCombo);
			this.pulseEncoderGroup.Controls.Add(this.inpLevSelCombo);
			this.pulseEncoderGroup.Location = new System.Drawing.Point(8, 63);
			this.pulseEncoderGroup.Name = "pulseEncoderGroup";
			this.pulseEncoderGroup.Size = new System.Drawing.Size(551, 125);
			this.pulseEncoderGroup.TabIndex = 1;
			this.pulseEncoderGroup.TabStop = false;
			this.pulseEncoderGroup.Text = "Pulse encoder configuration";
			// 
			// startValUD
			// 
			this.startValUD.Location = new System.Drawing.Point(122, 44);
			this.startValUD.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			this.startValUD.Name = "startValUD";
			this.startValUD.Size = new System.Drawing.Size(127, 20);
			this.startValUD.TabIndex = 6;
			this.startValUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.startValUD.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			// 
			// interruptLabel
			// 
			this.interruptLabel.AutoSize = true;
			this.interruptLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.interruptLabel.Location = new System.Drawing.Point(322, 100);
			this.interruptLabel.Name = "interruptLabel";
			this.interruptLabel.Size = new System.Drawing.Size(46, 13);
			this.interruptLabel.TabIndex = 2;
			this.interruptLabel.Text = "Interrupt";
			// 
			// triOutActLabel
			// 
			this.triOutActLabel.AutoSize = true;
			this.triOutActLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.triOutActLabel.Location = new System.Drawing.Point(263, 46);
			this.triOutActLabel.Name = "triOutActLabel";
			this.triOutActLabel.Size = new System.Drawing.Size(105, 13);
			this.triOutActLabel.TabIndex = 2;
			this.triOutActLabel.Text = "Trigger output action";
			// 
			// cycSelLabel
			// 
			this.cycSelLabel.AutoSize = true;
			this.cycSelLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cycSelLabel.Location = new System.Drawing.Point(6, 100);
			this.cycSelLabel.Name = "cycSelLabel";
			this.cycSelLabel.Size = new System.Drawing.Size(78, 13);
			this.cycSelLabel.TabIndex = 2;
			this.cycSelLabel.Text = "Cycle selection";
			// 
			// pulEncNumLabel
			// 
			this.pulEncNumLabel.AutoSize = true;
			this.pulEncNumLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pulEncNumLabel.Location = new System.Drawing.Point(255, 19);
			this.pulEncNumLabel.Name = "pulEncNumLabel";
			this.pulEncNumLabel.Size = new System.Drawing.Size(113, 13);
			this.pulEncNumLabel.TabIndex = 2;
			this.pulEncNumLabel.Text = "Pulse encoder number";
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
			// startLabel
			// 
			this.startLabel.AutoSize = true;
			this.startLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.startLabel.Location = new System.Drawing.Point(6, 46);
			this.startLabel.Name = "startLabel";
			this.startLabel.Size = new System.Drawing.Size(58, 13);
			this.startLabel.TabIndex = 4;
			this.startLabel.Text = "Start value";
			// 
			// inpLevSelLabel
			// 
			this.inpLevSelLabel.AutoSize = true;
			this.inpLevSelLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.inpLevSelLabel.Location = new System.Drawing.Point(6, 73);
			this.inpLevSelLabel.Name = "inpLevSelLabel";
			this.inpLevSelLabel.Size = new System.Drawing.Size(101, 13);
			this.inpLevSelLabel.TabIndex = 4;
			this.inpLevSelLabel.Text = "Input level selection";
			// 
			// interruptCombo
			// 
			this.interruptCombo.AllowDrop = true;
			this.interruptCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.interruptCombo.FormattingEnabled = true;
			this.interruptCombo.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
			this.interruptCombo.Location = new System.Drawing.Point(374, 97);
			this.interruptCombo.Name = "interruptCombo";
			this.interruptCombo.Size = new System.Drawing.Size(171, 21);
			this.interruptCombo.TabIndex = 3;
			// 
			// triOutActCombo
			// 
			this.triOutActCombo.AllowDrop = true;
			this.triOutActCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.triOutActCombo.FormattingEnabled = true;
			this.triOutActCombo.Items.AddRange(new object[] {
            "No action",
            "Set the trigger output pulse to high",
            "Set the trigger output pulse to low"});
			this.triOutActCombo.Location = new System.Drawing.Point(374, 43);
			this.triOutActCombo.Name = "triOutActCombo";
			this.triOutActCombo.Size = new System.Drawing.Size(171, 21);
			this.triOutActCombo.TabIndex = 3;
			// 
			// cycSelCombo
			// 
			this.cycSelCombo.AllowDrop = true;
			this.cycSelCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cycSelCombo.FormattingEnabled = true;
			this.cycSelCombo.Items.AddRange(new object[] {
            "APCI1710_SINGLE",
            "APCI1710_CONTINUOUS"});
			this.cycSelCombo.Location = new System.Drawing.Point(122, 97);
			this.cycSelCombo.Name = "cycSelCombo";
			this.cycSelCombo.Size = new System.Drawing.Size(127, 21);
			this.cycSelCombo.TabIndex = 3;
			// 
			// pulEncCombo
			// 
			this.pulEncCombo.AllowDrop = true;
			this.pulEncCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.pulEncCombo.FormattingEnabled = true;
			this.pulEncCombo.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
			this.pulEncCombo.Location = new System.Drawing.Point(374, 16);
			this.pulEncCombo.Name = "pulEncCombo";
			this.pulEncCombo.Size = new System.Drawing.Size(171, 21);
			this.pulEncCombo.TabIndex = 3;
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
			this.modNumCombo.Location = new System.Drawing.Point(122, 16);
			this.modNumCombo.Name = "modNumCombo";
			this.modNumCombo.Size = new System.Drawing.Size(127, 21);
			this.modNumCombo.TabIndex = 1;
			// 
			// inpLevSelCombo
			// 
			this.inpLevSelCombo.AllowDrop = true;
			this.inpLevSelCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.inpLevSelCombo.FormattingEnabled = true;
			this.inpLevSelCombo.Items.AddRange(new object[] {
            "Pulse encoder counts low edges",
            "Pulse encoder counts high edges"});
			this.inpLevSelCombo.Location = new System.Drawing.Point(122, 70);
			this.inpLevSelCombo.Name = "inpLevSelCombo";
			this.inpLevSelCombo.Size = new System.Drawing.Size(423, 21);
			this.inpLevSelCombo.TabIndex = 5;
			// 
			// disablePulseEncoderButton
			// 
			this.disablePulseEncoderButton.Enabled = false;
			this.disablePulseEncoderButton.Location = new System.Drawing.Point(394, 202);
			this.disablePulseEncoderButton.Name = "disablePulseEncoderButton";
			this.disablePulseEncoderButton.Size = new System.Drawing.Size(162, 24);
			this.disablePulseEncoderButton.TabIndex = 4;
			this.disablePulseEncoderButton.Text = "Disable the pulse encoder";
			this.disablePulseEncoderButton.Click += new System.EventHandler(this.disablePulseEncoderButton_Click);
			// 
			// IniAndEnaButton
			// 
			this.IniAndEnaButton.Location = new System.Drawing.Point(223, 202);
			this.IniAndEnaButton.Name = "IniAndEnaButton";
			this.IniAndEnaButton.Size = new System.Drawing.Size(165, 24);
			this.IniAndEnaButton.TabIndex = 3;
			this.IniAndEnaButton.Text = "Init and enable pulse encoder";
			this.IniAndEnaButton.Click += new System.EventHandler(this.iniAndEnaButton_Click);
			// 
			// interruptDescLabel
			// 
			this.interruptDescLabel.AutoSize = true;
			this.interruptDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.interruptDescLabel.Location = new System.Drawing.Point(14, 202);
			this.interruptDescLabel.Name = "interruptDescLabel";
			this.interruptDescLabel.Size = new System.Drawing.Size(79, 13);
			this.interruptDescLabel.TabIndex = 2;
			this.interruptDescLabel.Text = "Interrupt count:";
			// 
			// interruptCntLabel
			// 
			this.interruptCntLabel.AutoSize = true;
			this.interruptCntLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.interruptCntLabel.Location = new System.Drawing.Point(127, 202);
			this.interruptCntLabel.Name = "interruptCntLabel";
			this.interruptCntLabel.Size = new System.Drawing.Size(16, 13);
			this.interruptCntLabel.TabIndex = 2;
			this.interruptCntLabel.Text = "---";
			// 
			// pulEncValDescLabel
			// 
			this.pulEncValDescLabel.AutoSize = true;
			this.pulEncValDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pulEncValDescLabel.Location = new System.Drawing.Point(14, 220);
			this.pulEncValDescLabel.Name = "pulEncValDescLabel";
			this.pulEncValDescLabel.Size = new System.Drawing.Size(107, 13);
			this.pulEncValDescLabel.TabIndex = 2;
			this.pulEncValDescLabel.Text = "Pulse encoder value:";
			// 
			// pulEncstaDescLabel
			// 
			this.pulEncstaDescLabel.AutoSize = true;
			this.pulEncstaDescLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pulEncstaDescLabel.Location = new System.Drawing.Point(14, 239);
			this.pulEncstaDescLabel.Name = "pulEncstaDescLabel";
			this.pulEncstaDescLabel.Size = new System.Drawing.Size(109, 13);
			this.pulEncstaDescLabel.TabIndex = 2;
			this.pulEncstaDescLabel.Text = "Pulse encoder status:";
			// 
			// valueLabel
			// 
			this.valueLabel.AutoSize = true;
			this.valueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.valueLabel.Location = new System.Drawing.Point(127, 220);
			this.valueLabel.Name = "valueLabel";
			this.valueLabel.Size = new System.Drawing.Size(16, 13);
			this.valueLabel.TabIndex = 2;
			this.valueLabel.Text = "---";
			// 
			// statusLabel
			// 
			this.statusLabel.AutoSize = true;
			this.statusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.statusLabel.Location = new System.Drawing.Point(127, 239);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(16, 13);
			this.statusLabel.TabIndex = 2;
			this.statusLabel.Text = "---";
			// 
			// refreshTimer
			// 
			this.refreshTimer.Interval = 50;
			this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
			// 
			// writeValUD
			// 
			this.writeValUD.Location = new System.Drawing.Point(223, 234);
			this.writeValUD.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
			this.writeValUD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.writeValUD.Name = "writeValUD";
			this.writeValUD.Size = new System.Drawing.Size(165, 20);
			this.writeValUD.TabIndex = 7;
			this.writeValUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.writeValUD.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			// 
			// writePulseEncoderButton
			// 
			this.writePulseEncoderButton.Enabled = false;
			this.writePulseEncoderButton.Location = new System.Drawing.Point(394, 233);
			this.writePulseEncoderButton.Name = "writePulseEncoderButton";
			this.writePulseEncoderButton.Size = new System.Drawing.Size(162, 24);
			this.writePulseEncoderButton.TabIndex = 9;
			this.writePulseEncoderButton.Text = "Write pulse encoder value";
			this.writePulseEncoderButton.Click += new System.EventHandler(this.writePulseEncoderButton_Click);
			// 
			// PulseEncoder
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(561, 265);
			this.Controls.Add(this.writePulseEncoderButton);
			this.Controls.Add(this.writeValUD);
			this.Controls.Add(this.disablePulseEncoderButton);
			this.Controls.Add(this.IniAndEnaButton);
			this.Controls.Add(this.statusLabel);
			this.Controls.Add(this.valueLabel);
			this.Controls.Add(this.interruptCntLabel);
			this.Controls.Add(this.pulEncstaDescLabel);
			this.Controls.Add(this.pulEncValDescLabel);
			this.Controls.Add(this.interruptDescLabel);
			this.Controls.Add(this.pulseEncoderGroup);
			this.Controls.Add(this.descGroup);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "PulseEncoder";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PulseEncoder";
			this.Load += new System.EventHandler(this.ReadTimer_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReadTimer_FormClosing);
			this.descGroup.ResumeLayout(false);
			this.pulseEncoderGroup.ResumeLayout(false);
			this.pulseEncoderGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.startValUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.writeValUD)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public PulseEncoder(){
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void ReadTimer_Load(object sender, System.EventArgs e){
			// Setting Text to an item of a DropDownList combo selects that item, so every
			// SelectedIndex starts at 0 rather than -1 before any byte cast reads it.
			modNumCombo.Text = modNumCombo.Items[0].ToString();
			pulEncCombo.Text = pulEncCombo.Items[0].ToString();
			inpLevSelCombo.Text = inpLevSelCombo.Items[0].ToString();
			cycSelCombo.Text = cycSelCombo.Items[0].ToString();
			triOutActCombo.Text = triOutActCombo.Items[0].ToString();
			interruptCombo.Text = interruptCombo.Items[0].ToString();
		}

		private void ReadTimer_FormClosing(object sender, FormClosingEventArgs e){
			if(board != null){
				// The disable button is enabled only while an encoder runs, so its state tells
				// whether DisablePulseEncoder must be called before the interrupt routine is
				// removed.
				if(disablePulseEncoderButton.Enabled){
					disablePulseEncoderButton_Click(null, null);
				}
				board.ResetBoardIntRoutine();
			}
		}

		private void interruptEventReceived(object source, InterruptEventArgs args){
			// On overflow the encoder is disabled before the message appears, and this interrupt
			// is still counted.
			if(args.fifoOverflow){
				disablePulseEncoderButton_Click(null, null);
				MessageBox.Show("FIFO overflow", "FIFO overflow error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			interruptCounter++;
		}

		private void iniAndEnaButton_Click(object sender, System.EventArgs e){
			int retVal = 0;
			// The board is opened and the handler attached only once, so repeated init clicks just
			// reconfigure the encoder and never subscribe a second handler that would double the
			// count.
			if(board == null){
				try{
					board = PCI1710.OpenBoard(0);
					// Turning a null result into an exception lets both failure kinds share one
					// message.
					if(board == null) throw new Exception();
				}
				catch(Exception){
					MessageBox.Show("Unable to open the board!\nPlease make sure that the board is plugged in and the driver is correctly installed.", "OpenBoard error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				retVal = board.SetBoardIntRoutine();
				if(retVal != 0){
					MessageBox.Show("Error " + retVal + " in SetBoardIntRoutine!", "SetBoardIntRoutine error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					board = null;
					return;
				}

				board.InterruptEventReceived += new PCI1710.InterruptEventHandler(this.interruptEventReceived);
			}

			//init the pulse encoder module
			retVal = board.InitPulseEncoder((byte)modNumCombo.SelectedIndex, (byte)pulEncCombo.SelectedIndex, (byte)inpLevSelCombo.SelectedIndex,
				(byte)triOutActCombo.SelectedIndex, (uint)startValUD.Value);
			// The decimal Maximum with low bits -1 is 4294967295, so the start value always fits
			// the uint cast. Combo indices map straight to byte arguments; for example, the second
			// input level item gives 1.
			if(retVal != 0){
				MessageBox.Show("Error " + retVal + " in InitPulseEncoder!", "InitPulseEncoder error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			//enable the pulse encoder module
			retVal = board.EnablePulseEncoder((byte)modNumCombo.SelectedIndex, (byte)pulEncCombo.SelectedIndex, 
				(byte)cycSelCombo.SelectedIndex, (byte)interruptCombo.SelectedIndex);
			if(retVal != 0){
				MessageBox.Show("Error " + retVal + " in EnablePulseEncoder!", "EnablePulseEncoder error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// The counter is reset only after both init and enable succeed.
			interruptCounter = 0;

			// The tick, disable and write handlers all address the encoder through modNumCombo and
			// pulEncCombo, so these stay fixed while it runs.
			IniAndEnaButton.Enabled = modNumCombo.Enabled = pulEncCombo.Enabled = inpLevSelCombo.Enabled =
				startValUD.Enabled = cycSelCombo.Enabled = interruptCombo.Enabled = triOutActCombo.Enabled = false;
			disablePulseEncoderButton.Enabled = true;
			writePulseEncoderButton.Enabled = true;

			//start the refresh
			refreshTimer.Start();
		}

		private void disablePulseEncoderButton_Click(object sender, System.EventArgs e){
			// The timer stops first so no tick reads the encoder during disabling. If disabling
			// fails, the controls stay locked and the disable button stays enabled for another
			// try.
			refreshTimer.Stop();

			int retVal = board.DisablePulseEncoder((byte)modNumCombo.SelectedIndex, (byte)pulEncCombo.SelectedIndex);
			if(retVal != 0){
				MessageBox.Show("Error " + retVal + " in DisablePulseEncoder!", "DisablePulseEncoder error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			IniAndEnaButton.Enabled = modNumCombo.Enabled = pulEncCombo.Enabled = inpLevSelCombo.Enabled =
				startValUD.Enabled = cycSelCombo.Enabled = interruptCombo.Enabled = triOutActCombo.Enabled = true;
			disablePulseEncoderButton.Enabled = false;
			writePulseEncoderButton.Enabled = false;
		}

		private void refreshTimer_Tick(object sender, System.EventArgs e){
			uint value;
			// Either failed read stops the timer and leaves all three labels at their previous
			// text.
			int retVal = board.ReadPulseEncoderValue((byte)modNumCombo.SelectedIndex, (byte)pulEncCombo.SelectedIndex, out value);
			if(retVal != 0){
				refreshTimer.Stop();
				MessageBox.Show("Error " + retVal + " in ReadPulseEncoderValue!", "ReadPulseEncoderValue error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			byte status;
			retVal = board.ReadPulseEncoderStatus((byte)modNumCombo.SelectedIndex, (byte)pulEncCombo.SelectedIndex, out status);
			if(retVal != 0){
				refreshTimer.Stop();
				MessageBox.Show("Error " + retVal + " in ReadPulseEncoderStatus!", "ReadPulseEncoderStatus error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// The labels are written only after both reads succeed, so the value and status shown
			// come from the same tick.
			interruptCntLabel.Text = interruptCounter.ToString();
			statusLabel.Text = status.ToString();
			valueLabel.Text = value.ToString();
		}

		private void writePulseEncoderButton_Click(object sender, EventArgs e){
			// writeValUD runs from 1 to 4294967295, so zero can't be written and the uint cast
			// can't overflow. A success shows no message; the new value appears on the next tick.
			int retVal = board.WritePulseEncoderValue(
				(byte)modNumCombo.SelectedIndex, 
				(byte)pulEncCombo.SelectedIndex, 
				(uint)writeValUD.Value);

			if(retVal != 0){
				MessageBox.Show("Error " + retVal + " in WritePulseEncoderValue!", "WritePulseEncoderValue error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
		}
	}
}
