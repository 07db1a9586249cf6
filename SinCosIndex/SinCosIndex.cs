/*
 * Runs a test form for a SinCos channel with index handling on a PCIe1711 board. Load opens board
 * 0, installs its interrupt routine and subscribes to interrupt events. Start configures the
 * channel and index, then starts a timer that polls the current value and a background worker
 * whose progress reports drain the interrupt queue on the form. Stop, or closing the form,
 * disables the index before releasing the channel. The queue and the interrupt counter are shared
 * between the event handler and the form; every enqueue, dequeue and clear takes the queue's lock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using PCIe1711_NET;

namespace SinCosIndex
{
	public partial class SinCosIndex : Form
	{
		/// <summary>
		/// Null when opening failed; FormClosing checks this before any cleanup.
		/// </summary>
		PCIe1711 board;
		/// <summary>
		/// Module and channel are captured at Start, so Stop, the timer and closing act on the
		/// channel that was set up.
		/// </summary>
		byte ModuleIndex;
		byte ChannelIndex;
		/// <summary>
		/// Incremented in the interrupt event handler and shown after each drain of the queue.
		/// </summary>
		uint InterruptCounter;
		/// <summary>
		/// These three interrupt counters come from bits 1, 2 and 4 of args.args[1] and build up
		/// from Start.
		/// </summary>
		uint InterruptFrequencyErrorCounter;
		uint InterruptAmplitudeErrorCounter;
		uint InterruptReadErrorCounter;
		/// <summary>
		/// These three counters come from bits 1, 2 and 4 of the polled status and build up from
		/// Start.
		/// </summary>
		uint CurrentValueFrequencyErrorCounter;
		uint CurrentValueAmplitudeErrorCounter;
		uint CurrentValueCRCErrorCounter;
		Queue<InterruptEventArgs> interruptFIFO;

		public SinCosIndex()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Any failure in the steps below shows a message and closes the form.
		/// </summary>
		private void SinCosIndex_Load(object sender, EventArgs e)
		{
			CBModuleIndex.SelectedIndex = 0;
			CBChannelIndex.SelectedIndex = 0;
			CBResolution.SelectedIndex = 0;

			GBConfiguration.Enabled = true;
			GBCurrentValues.Enabled = false;
			GBInterrupt.Enabled = false;
			BStart.Enabled = true;
			BStop.Enabled = false;

			// Open the board
			try
			{
				board = PCIe1711.OpenBoard(0);
				// A null board goes through the same catch as a thrown exception.
				if (board == null)
				{
					throw new Exception();
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Unable to open the board!\nPlease make sure that the board is plugged in and the driver is correctly installed.", "OpenBoard error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// board stays null on this path, so FormClosing skips the board calls.
				this.Close();
				return;
			}

			// Set the board interrupt routine
			int returnCode = board.SetBoardIntRoutine();
			if (returnCode != 0)
			{
				MessageBox.Show("SetBoardIntRoutine error " + returnCode, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// board is set on this path, so FormClosing still resets the routine and releases
				// module 0, channel 0.
				this.Close();
				return;
			}

			// Add an event listener
			board.InterruptEventReceived += new PCIe1711.InterruptEventHandler(interruptEventReceived);

			// Fifo containing the interrupt args
			try
			{
				interruptFIFO = new Queue<InterruptEventArgs>();
			}
			catch (Exception)
			{
				MessageBox.Show("Unable to create the interrupt fifo.", "interruptFIFO error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.Close();
			}
		}

		/// <summary>
		/// The timer stops first so no read lands on a released channel. CancelAsync only sets a
		/// flag that the worker loop checks. Errors are reported, but the remaining steps still
		/// run.
		/// </summary>
		private void BStop_Click(object sender, EventArgs e)
		{
			int ret = 0;

			timer1.Enabled = false;

			// Stop background read worker
			backgroundWorker.CancelAsync();

			// Stops the SinCos
			ret = board.SinCosDisableAndReleaseIndex(ModuleIndex, ChannelIndex);
			if (ret != 0)
			{
				MessageBox.Show("SinCosDisableAndReleaseIndex error " + ret, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Releases the SinCos
			ret = board.SinCosRelease(ModuleIndex, ChannelIndex);
			if (ret != 0)
			{
				MessageBox.Show("SinCosRelease error " + ret, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			GBConfiguration.Enabled = true;
			GBCurrentValues.Enabled = false;
			GBInterrupt.Enabled = false;
			BStart.Enabled = true;
			BStop.Enabled = false;
		}

		private void BStart_Click(object sender, EventArgs e)
		{
			// Both combo boxes accept typed text, and text that is not a byte makes Convert.ToByte
			// throw.
			ModuleIndex = Convert.ToByte(CBModuleIndex.Text);
			ChannelIndex = Convert.ToByte(CBChannelIndex.Text);

			byte inputType = 1;

			int ret = 0;

			// Init counters
			InterruptCounter = 0;
			InterruptFrequencyErrorCounter = 0;
			InterruptAmplitudeErrorCounter = 0;
			InterruptReadErrorCounter = 0;
			CurrentValueFrequencyErrorCounter = 0;
			CurrentValueAmplitudeErrorCounter = 0;
			CurrentValueCRCErrorCounter = 0;

			// Reset interface
			LIVTypeIndex.Text = "";
			LIVTypeTrigger.Text = "";
			LIVTypeCompare.Text = "";
			LIVRawValue.Text = "";
			LIVValue.Text = "";
			LIVFrequencyError.Text = "";
			LIVAmplitudeError.Text = "";
			LIVReadError.Text = "";
			LIVSource.Text = "";
			LIVCounter.Text = "";
			LCVRawValue.Text = "";
			LCVValue.Text = "";
			LCVFrequencyError.Text = "";
			LCVAmplitudeError.Text = "";
			LCVCRCError.Text = "";

			// Empty the fifo containing the interrupt args
			try
			{
				// Drops entries left from an earlier run so they are not shown as new.
				lock (interruptFIFO) { interruptFIFO.Clear(); }
			}
			catch (Exception)
			{
				MessageBox.Show("Unable to clear the interrupt fifo.", "interruptFIFO error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			double quotient;
			if (!double.TryParse(TBQuotient.Text, out quotient))
			{
				MessageBox.Show("Invalid step value", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Inits the SinCos
			uint[] resolutions = { 16, 25, 32, 40, 50, 64, 80, 100, 125, 128, 160, 200, 250, 256, 320, 400, 500, 512, 800, 1000, 1024, 1600, 2000, 2048, 4096, 8192 };
			uint maximumInputFrequency = 0;
			ret = board.SinCosInit(ModuleIndex, ChannelIndex, inputType, resolutions[CBResolution.SelectedIndex], out maximumInputFrequency);
			if (ret != 0)
			{
				MessageBox.Show("SinCosInit error " + ret, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Display the maximum input frequency
			LMaxInputFrequency.Text = maximumInputFrequency.ToString();

			// Init and start the SinCos index
			uint edge = 0;
			uint action = 0;
			uint actionMode = 0;
			// Each setting is 0 unless its radio button is checked: falling edge, latch and clear,
			// and action one time map to 0.
			if (RBRisingEdge.Checked) { edge = 1; }
			if (RBLatch.Checked) { action = 1; }
			if (RBActionEachTime.Checked) { actionMode = 1; }
			ret = board.SinCosInitAndEnableIndex(ModuleIndex, ChannelIndex, edge, action, actionMode, 1);
			if (ret != 0)
			{
				MessageBox.Show("SinCosInitAndEnableIndex error " + ret, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Releases what SinCosInit set up; this return code is not checked.
				ret = board.SinCosRelease(ModuleIndex, ChannelIndex);
				return;
			}

			GBConfiguration.Enabled = false;
			GBCurrentValues.Enabled = true;
			GBInterrupt.Enabled = true;
			BStart.Enabled = false;
			BStop.Enabled = true;

			timer1.Enabled = true;

			// Start the background interrupt worker
			backgroundWorker.RunWorkerAsync();
		}

		/// <summary>
		/// Same teardown as Stop, with the interrupt routine also reset. Return codes are ignored
		/// here.
		/// </summary>
		private void SinCosIndex_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Stop timers
			timer1.Enabled = false;

			if (board != null)
			{
				// Stop background interrupt worker
				backgroundWorker.CancelAsync();

				// Reset the interrupt routine
				board.ResetBoardIntRoutine();

				// Stop and Release the SinCos
				board.SinCosDisableAndReleaseIndex(ModuleIndex, ChannelIndex);
				board.SinCosRelease(ModuleIndex, ChannelIndex);
			}
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			uint rawValue = 0;
			uint status = 0;

			int ret = board.SinCosRead(ModuleIndex, ChannelIndex, out rawValue, out status);
			if (ret != 0)
			{
				// Stopped before the modal message box, which still pumps messages, so no further
				// ticks start more reads.
				timer1.Enabled = false;
				MessageBox.Show("SinCosRead error " + ret, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				BStop_Click(sender, e);
				return;
			}

			LCVRawValue.Text = rawValue.ToString();
			// Value is the raw count times the step value: raw 200 with step 0.5 shows 100.
			LCVValue.Text = (rawValue * Convert.ToDouble(TBQuotient.Text)).ToString();

			// Current value frequency error
			if ((status & 1) == 1)
			{
				CurrentValueFrequencyErrorCounter++;
			}
			// Current value amplitude error
			if ((status & 2) == 2)
			{
				CurrentValueAmplitudeErrorCounter++;
			}
			// Current value CRC error
			if ((status & 4) == 4)
			{
				CurrentValueCRCErrorCounter++;
			}
			LCVFrequencyError.Text = CurrentValueFrequencyErrorCounter.ToString();
			LCVAmplitudeError.Text = CurrentValueAmplitudeErrorCounter.ToString();
			LCVCRCError.Text = CurrentValueCRCErrorCounter.ToString();
		}

		private void interruptEventReceived(object source, InterruptEventArgs args)
		{
			// Write to the interrupt fifo
			try
			{
				// Only enqueues; display work is left to the progress handler.
				lock (interruptFIFO) { interruptFIFO.Enqueue(args); }
			}
			catch (Exception)
			{
				// Invoke runs the message and Stop on the form's thread.
				this.Invoke((MethodInvoker)(() =>
				{
					MessageBox.Show("Unable to enqueue in the interrupt fifo.", "interruptFIFO error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					BStop_Click(null, null);
					return;
				}));
			}

			InterruptCounter++;
		}

		/// <summary>
		/// Asks for a drain about every millisecond until CancelAsync sets CancellationPending.
		/// </summary>
		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			while (!backgroundWorker.CancellationPending)
			{
				backgroundWorker.ReportProgress(0);
				Thread.Sleep(1);
			}
		}

		/// <summary>
		/// Empties the whole queue on each report. The labels keep only the last entry, while the
		/// error counters count every entry.
		/// </summary>
		private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{

			while (interruptFIFO.Count > 0)
			{
				InterruptEventArgs args;

				try
				{
					lock (interruptFIFO) { args = interruptFIFO.Dequeue(); }
				}
				catch (Exception)
				{
					MessageBox.Show("Unable to dequeue from the interrupt fifo.", "interruptFIFO error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					BStop_Click(sender, e);
					return;
				}

				// args[0] is treated as the raw value, and args[1] as error bits.
				LIVRawValue.Text = args.args[0].ToString();
				LIVValue.Text = (args.args[0] * Convert.ToDouble(TBQuotient.Text)).ToString();

				// Mask bits 1, 2 and 16 are tested on their own, so several type labels can show
				// at once.
				if ((args.interruptMask & 1) == 1)
				{
					LIVTypeIndex.Text = "Index";
				}
				else
				{
					LIVTypeIndex.Text = "";
				}

				if ((args.interruptMask & 2) == 2)
				{
					LIVTypeTrigger.Text = "Trigger";
				}
				else
				{
					LIVTypeTrigger.Text = "";
				}

				if ((args.interruptMask & 16) == 16)
				{
					LIVTypeCompare.Text = "Compare";
				}
				else
				{
					LIVTypeCompare.Text = "";
				}

				/*Interrupt Error*/
				if ((args.args[1] & 1) == 1)
				{
					InterruptFrequencyErrorCounter++;
				}
				if ((args.args[1] & 2) == 2)
				{
					InterruptAmplitudeErrorCounter++;
				}
				if ((args.args[1] & 4) == 4)
				{
					InterruptReadErrorCounter++;
				}
				LIVFrequencyError.Text = InterruptFrequencyErrorCounter.ToString();
				LIVAmplitudeError.Text = InterruptAmplitudeErrorCounter.ToString();
				LIVReadError.Text = InterruptReadErrorCounter.ToString();

				// The tests run in rising bit order and each one overwrites the text, so the
				// highest set bit wins: source 17 shows FM Channel 0. If none of these bits is
				// set, the old text stays.
				if ((args.interruptSource & 1) == 1)
				{
					LIVSource.Text = "Module 0";
				}
				if ((args.interruptSource & 2) == 2)
				{
					LIVSource.Text = "Module 1";
				}
				if ((args.interruptSource & 4) == 4)
				{
					LIVSource.Text = "Module 2";
				}
				if ((args.interruptSource & 8) == 8)
				{
					LIVSource.Text = "Module 3";
				}
				if ((args.interruptSource & 16) == 16)
				{
					LIVSource.Text = "FM Channel 0";
				}
				if ((args.interruptSource & 32) == 32)
				{
					LIVSource.Text = "FM Channel 1";
				}
				if ((args.interruptSource & 64) == 64)
				{
					LIVSource.Text = "Other channel latched";
				}
			}
			// Updated after every report, even when the queue was empty.
			LIVCounter.Text = InterruptCounter.ToString();
		}
	}
}
