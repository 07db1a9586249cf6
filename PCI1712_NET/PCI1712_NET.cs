/*
 * Wraps a native board library in a managed class. OpenBoard checks the board count and the
 * requested index, opens the board, and returns an object that holds the native handle. Each
 * public instance method passes that handle as its first argument to a DllImport call and returns
 * the native result unchanged. Interrupts flow the other way: SetBoardIntRoutine hands native code
 * a delegate bound to InterruptFunction, which copies the interrupt data into a shared
 * InterruptEventArgs and raises InterruptEventReceived. The handle is closed only in the
 * finalizer.
 */
namespace PCI1712_NET
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Instances can only be created through OpenBoard, because the constructor is private. A null
    /// from OpenBoard means there is no object and no open handle.
    /// </summary>
    public class PCI1712
    {
        /// <summary>
        /// Zero-based board position passed to OpenBoard. It is -1 before opening and after
        /// finalization.
        /// </summary>
        private int index;
        /// <summary>
        /// Native handle from i_PCI1712_OpenBoardViaIndex, IntPtr.Zero until OpenBoard sets it.
        /// Every wrapper forwards it without checking it.
        /// </summary>
        private IntPtr handle;
        /// <summary>
        /// Delegate bound to InterruptFunction and handed to native code by SetBoardIntRoutine.
        /// Holding it in a field keeps it reachable for as long as this object is, so the garbage
        /// collector does not reclaim a callback that native code was given.
        /// </summary>
        private DllImport.InterruptFunctionEventHandler interruptFunctionHandler;
        /// <summary>
        /// A single instance is reused for every interrupt, and InterruptFunction overwrites its
        /// fields each time. A subscriber that keeps the reference will see the next interrupt's
        /// values, so copy the fields if they must outlive the handler.
        /// </summary>
        private InterruptEventArgs interruptEventArgs;

        /// <summary>
        /// Handlers run inside the native callback, on whatever thread the native library uses to
        /// invoke it, so long work in a handler delays the return to native code.
        /// </summary>
        public event InterruptEventHandler InterruptEventReceived;

        /// <summary>
        /// In the handler, source is this PCI1712 instance and eventArgs is the shared, reused
        /// InterruptEventArgs.
        /// </summary>
        public delegate void InterruptEventHandler(object source, InterruptEventArgs eventArgs);

        /// <summary>
        /// Private so callers must go through OpenBoard. OpenBoard's object initializer replaces
        /// the not-opened defaults set here.
        /// </summary>
        private PCI1712()
		{
			index = -1;
			handle = IntPtr.Zero;
            interruptEventArgs = new InterruptEventArgs();
            // The callback is bound once per instance, so every SetBoardIntRoutine call hands
            // native code the same delegate.
            interruptFunctionHandler = new DllImport.InterruptFunctionEventHandler(InterruptFunction);
            GC.KeepAlive(interruptFunctionHandler);
        }

		/// <summary>
		/// Runs on the finalizer thread when the garbage collector finalizes the object. This is
		/// the only place the handle is released, so the board stays open until collection, at a
		/// time the caller does not control.
		/// </summary>
		~PCI1712()
		{
			DllImport.i_PCI1712_CloseBoard(handle);
			index = -1;
			handle = IntPtr.Zero;
		}

		/// <summary>
		/// Returns an opened board or null. For example, if GetBoardCount returns 3, indexes 0, 1
		/// and 2 pass the range check, while 3 or -1 print "Invalid index!" and return null. Each
		/// failure path only writes a console message, so callers must test the result for null.
		/// </summary>
		public static PCI1712 OpenBoard(int index)
		{
			int numberOfBoards;
			IntPtr hdl = IntPtr.Zero;

			// The count is taken on every call, so the index is checked against the boards present
			// at that moment. A count of 0 makes every index fail the range check.
			numberOfBoards = GetBoardCount();

			if (numberOfBoards == -1)
			{
				System.Console.WriteLine("GetBoardCount failed!");
				return null;
			}

			// The count comes from a byte, so any index that passes is at most 254 and the (byte)
			// cast below never truncates.
			if (index < 0 || index >= numberOfBoards)
			{
                System.Console.WriteLine("Invalid index!");
				return null;
			}

			// A nonzero status is treated as failure. hdl is then discarded and no object is
			// created, so no finalizer will run for a failed open.
			if (DllImport.i_PCI1712_OpenBoardViaIndex((byte)index, out hdl) != 0)
			{
                System.Console.WriteLine("i_PCI1712_OpenBoardViaIndex failed!");
                return null;
			}

            // The object initializer runs after the private constructor and replaces its -1 and
            // IntPtr.Zero with the checked index and the new handle.
            return new PCI1712
            {
                index = index,
                handle = hdl
            };
		}

		/// <summary>
		/// Returns -1 when the native count call reports a nonzero status, otherwise the count
		/// widened from byte. The result is therefore in the range -1 to 255, and OpenBoard relies
		/// on -1 meaning failure.
		/// </summary>
		public static int GetBoardCount()
		{
			byte boardCount = 0;

			if (DllImport.i_PCI1712_GetNumberOfBoards(out boardCount) != 0)
			{
				return -1;
			}

			return (int)boardCount;
		}

        #region "Interfacing with dll"

        /// <summary>
        /// Protected virtual so a derived class can intercept or extend raising the event. When
        /// there are no subscribers, the filled event args are simply not delivered.
        /// </summary>
        protected virtual void OnInterruptEventReceived(InterruptEventArgs eventArgs)
        {
            // Call only if someone is subscribed to the event
            if (InterruptEventReceived != null)
            {
                InterruptEventReceived(this, eventArgs);
            }
        }

        /// <summary>
        /// The signature must match DllImport.InterruptFunctionEventHandler because native code
        /// calls this through interruptFunctionHandler. argsSize counts 32-bit values, not bytes,
        /// as the multiplication by 4 below shows. The values behind args are copied into managed
        /// memory before the event is raised.
        /// </summary>
        private void InterruptFunction(IntPtr handle, byte overflow, UInt32 source, UInt32 mask, IntPtr args, UInt32 argsSize)
        {
            // Byte buffer sized for argsSize four-byte values. When argsSize is 0 it is empty, the
            // copy moves nothing and the loop does not run.
            byte[] tampon = new byte[argsSize * 4];

            // Any nonzero overflow byte becomes true.
            interruptEventArgs.fifoOverflow = (overflow != 0);
            interruptEventArgs.interruptSource = source;
            interruptEventArgs.interruptMask = mask;
            interruptEventArgs.size = argsSize;
            // A fresh array is made per interrupt, so an args array taken by a handler is not
            // overwritten later, even though the surrounding object is.
            interruptEventArgs.args = new uint[argsSize];

            // The uint product argsSize * 4 is cast to int for Marshal.Copy. For example, argsSize
            // 3 copies 12 bytes.
            Marshal.Copy(args, tampon, 0, (int)(argsSize * 4));

            for (int i = 0; i < argsSize; i++)
            {
                // Each value is rebuilt from four consecutive bytes in the machine's byte order.
                // With argsSize 3, args[0] comes from bytes 0–3, args[1] from 4–7 and args[2] from
                // 8–11.
                interruptEventArgs.args[i] = BitConverter.ToUInt32(tampon, i * 4);
            }

            // The event is raised only after every field is filled, so handlers see a complete set
            // of values for this interrupt.
            OnInterruptEventReceived(interruptEventArgs);
        }
        #endregion

        #region "Hardware initialisation, counters & indexes"

        /// <summary>
        /// Registers interruptFunctionHandler with native code for this board, after which
        /// interrupts reach InterruptEventReceived. Subscribe before enabling interrupt sources: an
        /// interrupt that arrives while nobody is subscribed is filled in and then dropped by the
        /// null check.
        /// </summary>
        public int SetBoardIntRoutine()
        {
            return DllImport.i_PCI1712_SetBoardIntRoutine(handle, interruptFunctionHandler);
        }

        /// <summary>
        /// Passes only the handle, and returns the native status as it comes.
        /// </summary>
        public int ResetBoardIntRoutine()
        {
            return DllImport.i_PCI1712_ResetBoardIntRoutine(handle);
        }

        /// <summary>
        /// Like each wrapper below, this forwards the handle and its arguments unchanged and
        /// returns the native status code as is. moduleNbr and the mode and option bytes are not
        /// range-checked in managed code, so any check on them is left to the native library.
        /// </summary>
        public int InitCounter(byte moduleNbr, byte counterRange, byte firstCounterModus, byte firstCounterOption, byte secondCounterModus, byte secondCounterOption)
        {
            return DllImport.i_PCI1712_InitCounter(handle, moduleNbr, counterRange, firstCounterModus, firstCounterOption, secondCounterModus, secondCounterOption);
        }

        /// <summary>
        /// Out parameters here and in later wrappers are filled by the native call by reference.
        /// The wrapper inspects neither them nor the status, so callers should check the returned
        /// code before trusting the values.
        /// </summary>
        public int CounterAutoTest(out byte testStatus)
        {
            return DllImport.i_PCI1712_CounterAutoTest(handle, out testStatus);
        }

        public int ClearCounterValue(byte moduleNbr)
        {
            return DllImport.i_PCI1712_ClearCounterValue(handle, moduleNbr);
        }

        public int ClearAllCounterValue()
        {
            return DllImport.i_PCI1712_ClearAllCounterValue(handle);
        }

        public int SetInputFilter(byte moduleNbr, byte PCIInputClock, byte filter)
        {
            return DllImport.i_PCI1712_SetInputFilter(handle, moduleNbr, PCIInputClock, filter);
        }

        public int LatchCounter(byte moduleNbr, byte latchReg)
        {
            return DllImport.i_PCI1712_LatchCounter(handle, moduleNbr, latchReg);
        }

        public int ReadLatchRegisterStatus(byte moduleNbr, byte latchReg, out byte latchStatus)
        {
            return DllImport.i_PCI1712_ReadLatchRegisterStatus(handle, moduleNbr, latchReg, out latchStatus);
        }

        public int ReadLatchRegisterValue(byte moduleNbr, byte latchReg, out UInt32 latchValue)
        {
            return DllImport.i_PCI1712_ReadLatchRegisterValue(handle, moduleNbr, latchReg, out latchValue);
        }

        public int EnableLatchInterrupt(byte moduleNbr)
        {
            return DllImport.i_PCI1712_EnableLatchInterrupt(handle, moduleNbr);
        }

        public int DisableLatchInterrupt(byte moduleNbr)
        {
            return DllImport.i_PCI1712_DisableLatchInterrupt(handle, moduleNbr);
        }

        /// <summary>
        /// Both this 16-bit read and the 32-bit read below return the counter through a UInt32.
        /// Here selectedCounter chooses which counter of the module is read.
        /// </summary>
        public int Read16BitCounterValue(byte moduleNbr, byte selectedCounter, out UInt32 counterValue)
        {
            return DllImport.i_PCI1712_Read16BitCounterValue(handle, moduleNbr, selectedCounter, out counterValue);
        }

        public int Read32BitCounterValue(byte moduleNbr, out UInt32 counterValue)
        {
            return DllImport.i_PCI1712_Read32BitCounterValue(handle, moduleNbr, out counterValue);
        }

        public int Write16BitCounterValue(byte moduleNbr, byte selectedCounter, UInt32 writeValue)
        {
            return DllImport.i_PCI1712_Write16BitCounterValue(handle, moduleNbr, selectedCounter, writeValue);
        }

        public int Write32BitCounterValue(byte moduleNbr, UInt32 writeValue)
        {
            
            return DllImport.i_PCI1712_Write32BitCounterValue(handle, moduleNbr, writeValue);
        }

        public int InitIndex(byte moduleNbr, byte referenceAction, byte indexOperation, byte autoMode, byte interruptEnable)
        {
            return DllImport.i_PCI1712_InitIndex(handle, moduleNbr, referenceAction, indexOperation, autoMode, interruptEnable);
        }
        
        public int EnableIndex(byte moduleNbr)
        {
            return DllImport.i_PCI1712_EnableIndex(handle, moduleNbr);
        }

        public int DisableIndex(byte moduleNbr)
        {
            return DllImport.i_PCI1712_DisableIndex(handle, moduleNbr);
        }

        public int GetIndexStatus(byte moduleNbr, out byte indexStatus)
        {
            return DllImport.i_PCI1712_GetIndexStatus(handle, moduleNbr, out indexStatus);
        }

        public int SetIndexAndReferenceSource(byte moduleNbr, byte sourceSelection)
        {
            return DllImport.i_PCI1712_SetIndexAndReferenceSource(handle, moduleNbr, sourceSelection);
        }

        public int InitReference(byte moduleNbr, byte referenceLevel)
        {
            return DllImport.i_PCI1712_InitReference(handle, moduleNbr, referenceLevel);
        }

        public int GetReferenceStatus(byte moduleNbr, out byte referenceStatus)
        {
            return DllImport.i_PCI1712_GetReferenceStatus(handle, moduleNbr, out referenceStatus);
        }

        public int GetUASStatus(byte moduleNbr, out byte UASStatus)
        {
            return DllImport.i_PCI1712_GetUASStatus(handle, moduleNbr, out UASStatus);
        }

        public int GetCBStatus(byte moduleNbr, out byte CBStatus)
        {
            return DllImport.i_PCI1712_GetCBStatus(handle, moduleNbr, out CBStatus);
        }

        /// <summary>
        /// Returns two separate status bytes, one per counter, where GetCBStatus returns a single
        /// byte.
        /// </summary>
        public int Get16BitCBStatus(byte moduleNbr, out byte CBStatusCounter0, out byte CBStatusCounter1)
        {
           return DllImport.i_PCI1712_Get16BitCBStatus(handle, moduleNbr, out CBStatusCounter0, out CBStatusCounter1);
        }

        public int GetUDStatus(byte moduleNbr, out byte UDStatus)
        {
            return DllImport.i_PCI1712_GetUDStatus(handle, moduleNbr, out UDStatus);
        }

        public int GetInterruptUDLatchedStatus(byte moduleNbr, out byte UDStatus)
        {
            return DllImport.i_PCI1712_GetInterruptUDLatchedStatus(handle, moduleNbr, out UDStatus);
        }

        public int InitExternalStrobe(byte moduleNbr, byte externalStrobe, byte externalStrobeLevel)
        {
            return DllImport.i_PCI1712_InitExternalStrobe(handle, moduleNbr, externalStrobe, externalStrobeLevel);
        }
        public int InitCompareLogic(byte moduleNbr, UInt32 compareValue)
        {
            return DllImport.i_PCI1712_InitCompareLogic(handle, moduleNbr, compareValue);
        }

        public int EnableCompareLogic(byte moduleNbr)
        {
            return DllImport.i_PCI1712_EnableCompareLogic(handle, moduleNbr);
        }

        public int DisableCompareLogic(byte moduleNbr)
        {
            return DllImport.i_PCI1712_DisableCompareLogic(handle, moduleNbr);
        }

        public int SetDigitalChlOn(byte moduleNbr)
        {
            return DllImport.i_PCI1712_SetDigitalChlOn(handle, moduleNbr);
        }

        public int SetDigitalChlOff(byte moduleNbr)
        {
            return DllImport.i_PCI1712_SetDigitalChlOff(handle, moduleNbr);

        }

        /// <summary>
        /// This and the following module methods take moduleIndex where earlier ones take
        /// moduleNbr. Both are forwarded the same way, as the module argument after the handle.
        /// </summary>
        public int InitModuloCompareLogic(byte moduleIndex, UInt32 compareValue, byte compareHysteresis)
        {
            return DllImport.i_PCI1712_InitModuloCompareLogic(handle, moduleIndex, compareValue, compareHysteresis);
        }

        public int SetInterval(byte moduleIndex, UInt32 beginValue, UInt32 endValue)
        {
            return DllImport.i_PCI1712_SetInterval(handle, moduleIndex, beginValue, endValue);
        }

        public int SetIntervalWithOffset(byte moduleIndex, UInt32 beginValue, UInt32 endValue, UInt32 offset)
        {
            return DllImport.i_PCI1712_SetIntervalWithOffset(handle, moduleIndex, beginValue, endValue, offset);
        }

        public int ReadCompareLatchRegister(byte moduleIndex, out UInt32 latchValue)
        {
            return DllImport.i_PCI1712_ReadCompareLatchRegister(handle, moduleIndex, out latchValue);
        }

        public int SetInputFilterEFG(byte moduleIndex, byte filter)
        {
            return DllImport.i_PCI1712_SetInputFilterEFG(handle, moduleIndex, filter);
        }

        public int ConfigDigitalChlUse(byte moduleIndex, byte sourceSelect)
        {
            return DllImport.i_PCI1712_ConfigDigitalChlUse(handle, moduleIndex, sourceSelect);
        }

        public int SetLengthValueOutputH(byte moduleIndex, UInt32 lengthValue)
        {
            return DllImport.i_PCI1712_SetLengthValueOutputH(handle, moduleIndex, lengthValue);
        }

        /// <summary>
        /// No state is kept in this class for the PI_ calls. Any required order among
        /// PI_InitCyclicAcquisition, PI_StartCyclicAcquisition, PI_StopCyclicAcquisition and
        /// PI_ReleaseCyclicAcquisition is left to the caller and the native library.
        /// </summary>
        public int PI_InitCyclicAcquisition(UInt32 triggerSource, UInt32 strobeInputMaskRisingEdge, UInt32 strobeInputMaskFallingEdge,
            UInt32 timerValue, UInt32 timerMode, UInt32 nbrAcquisitions, UInt32 nbrOfAcquisitionBeforeInterrupt)
        {
            return DllImport.i_PCI1712_PI_InitCyclicAcquisition(handle, triggerSource, strobeInputMaskRisingEdge,
                strobeInputMaskFallingEdge, timerValue, timerMode, nbrAcquisitions, nbrOfAcquisitionBeforeInterrupt);
        }

        public int PI_StartCyclicAcquisition()
        {
            return DllImport.i_PCI1712_PI_StartCyclicAcquisition(handle);
        }

        public int PI_StopCyclicAcquisition()
        {
            return DllImport.i_PCI1712_PI_StopCyclicAcquisition(handle);
        }

        public int PI_ReleaseCyclicAcquisition()
        {
            return DllImport.i_PCI1712_PI_ReleaseCyclicAcquisition(handle);
        }

        public int PI_ReadDigitalInputs(out UInt32 value)
        {
            return DllImport.i_PCI1712_PI_ReadDigitalInputs(handle, out value);
        }

        /// <summary>
        /// Returns a long, passing through the result of the native l_ function. size is forwarded
        /// as given, and data receives a single UInt32 through the out parameter.
        /// </summary>
        public long PI_ReadData(UInt32 size, out UInt32 data)
        {
            return DllImport.l_PCI1712_PI_ReadData(handle, size, out data);
        }

        public int PI_EnableDisableExtensionCardsPins(byte value)
        {
            return DllImport.i_PCI1712_PI_EnableDisableExtensionCardsPins(handle, value);
        }

        public int PI_ReadAcquisitionDuration(out UInt32 value)
        {
            return DllImport.i_PCI1712_PI_ReadAcquisitionDuration(handle, out value);
        }

        public int PI_ReadGatedAcquisitionDuration(out UInt32 value)
        {
            return DllImport.i_PCI1712_PI_ReadGatedAcquisitionDuration(handle, out value);
        }
        #endregion

        #region "Internal Timers"

        /// <summary>
        /// The reload value and the clock, level and gate bytes go straight to native code. In each
        /// timer wrapper, moduleNbr together with timerNbr names the timer.
        /// </summary>
        public int InitTimer(byte moduleNbr, byte timerNbr, byte timerMode, UInt32 reloadValue, byte inputClockSelection, byte inputClockLevel, byte outputLevel, byte hardwareGateLevel)
        {
            return DllImport.i_PCI1712_InitTimer(handle, moduleNbr, timerNbr, timerMode, reloadValue, inputClockSelection, inputClockLevel, outputLevel, hardwareGateLevel);
        }

        /// <summary>
        /// interruptEnable is forwarded as given. Timer interrupts reach managed code in this class
        /// only through InterruptEventReceived, after SetBoardIntRoutine.
        /// </summary>
        public int EnableTimer(byte moduleNbr, byte timerNbr, byte interruptEnable)
        {
            return DllImport.i_PCI1712_EnableTimer(handle, moduleNbr, timerNbr, interruptEnable);
        }

        public int DisableTimer(byte moduleNbr, byte timerNbr)
        {
            return DllImport.i_PCI1712_DisableTimer(handle, moduleNbr, timerNbr);
        }

        public int ReadTimerValue(byte moduleNbr, byte timerNbr, out UInt32 value)
        {
            return DllImport.i_PCI1712_ReadTimerValue(handle, moduleNbr, timerNbr, out value);
        }

        /// <summary>
        /// values is passed as the caller's managed array. This wrapper neither allocates it nor
        /// checks its length, so the caller sizes it.
        /// </summary>
        public int ReadAllTimerValue(byte moduleNbr, UInt32[] values)
        {
            return DllImport.i_PCI1712_ReadAllTimerValue(handle, moduleNbr, values);
        }

        public int GetTimerOutputLevel(byte moduleNbr, byte timerNbr, out byte value)
        {
            return DllImport.i_PCI1712_GetTimerOutputLevel(handle, moduleNbr, timerNbr, out value);
        }

        public int GetTimerProgressStatus(byte moduleNbr, byte timerNbr, out byte status)
        {
            return DllImport.i_PCI1712_GetTimerProgressStatus(handle, moduleNbr, timerNbr, out status);
        }

        public int GetTimerProgressStatusEx(byte moduleNbr, byte timerNbr, out byte status)
        {
            return DllImport.i_PCI1712_GetTimerProgressStatusEx(handle, moduleNbr, timerNbr, out status);
        }

        public int WriteTimerValue(byte moduleNbr, byte timerNbr, UInt32 value)
        {
            return DllImport.i_PCI1712_WriteTimerValue(handle, moduleNbr, timerNbr, value);
        }

        #endregion

        #region "SSI Acquisition Card"

        /// <summary>
        /// The length bytes and outputClock are forwarded without validation. countingMode is
        /// passed the same way.
        /// </summary>
        public int InitSSI(byte moduleNbr, byte profileLength, byte positionLength, byte turnCptLength, UInt32 outputClock, byte countingMode)
        {
            return DllImport.i_PCI1712_InitSSI(handle, moduleNbr, profileLength, positionLength, turnCptLength, outputClock, countingMode);
        }

        public int InitSSIRawData(byte moduleNbr, byte profileLength, UInt32 outputClock)
        {
            return DllImport.i_PCI1712_InitSSIRawData(handle, moduleNbr, profileLength, outputClock);
        }

        public int Read1SSIValue(byte moduleNbr, byte SSINbr, out UInt32 position, out UInt32 turn)
        {
            return DllImport.i_PCI1712_Read1SSIValue(handle, moduleNbr, SSINbr, out position, out turn);
        }

        /// <summary>
        /// arraySize is forwarded separately and is not compared with valueArray.Length here, so
        /// keep the two consistent when calling.
        /// </summary>
        public int Read1SSIRawDataValue(byte moduleNbr, byte SSINbr, UInt32[] valueArray, byte arraySize)
        {
            return DllImport.i_PCI1712_Read1SSIRawDataValue(handle, moduleNbr, SSINbr, valueArray, arraySize);
        }

        /// <summary>
        /// position and turn are caller-supplied arrays passed straight through, with no length
        /// check in this class.
        /// </summary>
        public int ReadAllSSIValue(byte moduleNbr, UInt32[] position, UInt32[] turn)
        {
            return DllImport.i_PCI1712_ReadAllSSIValue(handle, moduleNbr, position, turn);
        }

        public int ReadAllSSIRawDataValue(byte moduleNbr, UInt32[] valueArray, byte arraySize)
        {
            return DllImport.i_PCI1712_ReadAllSSIRawDataValue(handle, moduleNbr, valueArray, arraySize);
        }

        public int ReadSSI1DigitalInput(byte moduleNbr, byte channel, out byte status)
        {
            return DllImport.i_PCI1712_ReadSSI1DigitalInput(handle, moduleNbr, channel, out status);
        }

        public int ReadSSIAllDigitalInput(byte moduleNbr, out byte status)
        {
            return DllImport.i_PCI1712_ReadSSIAllDigitalInput(handle, moduleNbr, out status);
        }

        public int SetSSIDigitalOutputOn(byte moduleNbr)
        {
            return DllImport.i_PCI1712_SetSSIDigitalOutputOn(handle, moduleNbr);
        }

        public int SetSSIDigitalOutputOff(byte moduleNbr)
        {
            return DllImport.i_PCI1712_SetSSIDigitalOutputOff(handle, moduleNbr);
        }

        /// <summary>
        /// No state is kept here between StartSSIAcquisition, GetSSIAcquisitionStatus and the
        /// GetSSI reads, so any required sequence is the caller's to follow.
        /// </summary>
        public int StartSSIAcquisition(byte moduleNbr)
        {
            return DllImport.i_PCI1712_StartSSIAcquisition(handle, moduleNbr);
        }

        public int GetSSIAcquisitionStatus(byte moduleNbr, out byte status)
        {
            return DllImport.i_PCI1712_GetSSIAcquisitionStatus(handle, moduleNbr, out status);
        }

        public int GetSSIValue(byte moduleNbr, byte SSINbr, out UInt32 position, out UInt32 turn)
        {
            return DllImport.i_PCI1712_GetSSIValue(handle, moduleNbr, SSINbr, out position, out turn);
        }

        /// <summary>
        /// As with the Read1 raw variant, arraySize and valueArray travel separately and unchecked
        /// against each other.
        /// </summary>
        public int GetSSIRawDataValue(byte moduleNbr, byte SSINbr, UInt32[] valueArray, byte arraySize)
        {
            return DllImport.i_PCI1712_GetSSIRawDataValue(handle, moduleNbr, SSINbr, valueArray, arraySize);
        }

        #endregion

        #region "BiSS interface card"

        /// <summary>
        /// nbrOfSlave and the five byte arrays are forwarded as given. Nothing here checks that the
        /// arrays hold nbrOfSlave entries, so callers build them with matching lengths.
        /// </summary>
        public int BissMasterInitSingleCycle(byte moduleNbr, UInt16 sensorDataFreqDivisor, UInt16 registerDataFreqDivisor, byte channel0BISSSSIMode, byte channel0BISSMode, byte channel1BISSSSIMode, byte channel1BISSMode,
            byte nbrOfSlave, byte[] channel, byte[] dataLength, byte[] option, byte[] CRCPolynom, byte[] CRCInvert)
        {
            return DllImport.i_PCI1712_BissMasterInitSingleCycle(handle, moduleNbr, sensorDataFreqDivisor, registerDataFreqDivisor, channel0BISSSSIMode, channel0BISSMode, channel1BISSSSIMode, channel1BISSMode,
                nbrOfSlave, channel, dataLength, option, CRCPolynom, CRCInvert);
        }

        /// <summary>
        /// One slave's data comes back split over dataLow and dataHigh, two UInt32 out parameters.
        /// </summary>
        public int BissMasterSingleCycleDataRead(byte moduleNbr, byte slaveIndex, out UInt32 dataLow, out UInt32 dataHigh)
        {
            return DllImport.i_PCI1712_BissMasterSingleCycleDataRead(handle, moduleNbr, slaveIndex, out dataLow, out dataHigh);
        }

        /// <summary>
        /// data is the caller's buffer, and size is forwarded separately without being checked
        /// against data.Length. The write variant below takes the same form.
        /// </summary>
        public int BissMasterSingleCycleRegisterRead(byte moduleNbr, byte slaveIndex, byte address, byte size, byte[] data)
        {
            return DllImport.i_PCI1712_BissMasterSingleCycleRegisterRead(handle, moduleNbr, slaveIndex, address, size, data);
        }

        public int BissMasterSingleCycleRegisterWrite(byte moduleNbr, byte slaveIndex, byte address, byte size, byte[] data)
        {
            return DllImport.i_PCI1712_BissMasterSingleCycleRegisterWrite(handle, moduleNbr, slaveIndex, address, size, data);
        }

        public int BissMasterReleaseSingleCycle(byte moduleNbr)
        {
            return DllImport.i_PCI1712_BissMasterReleaseSingleCycle(handle, moduleNbr);
        }
        #endregion

        #region "Endat2.2 Module"

        /// <summary>
        /// Each Endat wrapper names the sensor by module and channel, both forwarded unchanged.
        /// freqValue is passed as given.
        /// </summary>
        public int EndatInitialiseSensor(byte moduleNbr, byte channel, UInt32 freqValue)
        {
            return DllImport.i_PCI1712_EndatInitialiseSensor(handle, moduleNbr, channel, freqValue);
        }

        public int EndatSensorReceiveReset(byte moduleNbr, byte channel)
        {
            return DllImport.i_PCI1712_EndatSensorReceiveReset(handle, moduleNbr, channel);
        }

        public int EndatResetErrorBits(byte moduleNbr, byte channel)
        {
            return DllImport.i_PCI1712_EndatResetErrorBits(handle, moduleNbr, channel);
        }

        /// <summary>
        /// Eleven out bytes are filled in one native call. Their names jump from errorSrc4 to
        /// errorSrc7 and are used here as they stand.
        /// </summary>
        public int EndatGetErrorSources(byte moduleNbr, byte channel, out byte errorSrc1, out byte errorSrc2, out byte errorSrc3, out byte errorSrc4, out byte errorSrc7,
            out byte errorSrc8, out byte errorSrc9, out byte errorSrc10, out byte errorSrc11, out byte errorSrc12, out byte errorSrc13)
        {
            return DllImport.i_PCI1712_EndatGetErrorSources(handle, moduleNbr, channel, out errorSrc1, out errorSrc2, out errorSrc3, out errorSrc4, out errorSrc7,
                out errorSrc8, out errorSrc9, out errorSrc10, out errorSrc11, out errorSrc12, out errorSrc13);
        }

        public int EndatSelectMemoryArea(byte moduleNbr, byte channel, UInt32 MrsCode)
        {
            return DllImport.i_PCI1712_EndatSelectMemoryArea(handle, moduleNbr, channel, MrsCode);
        }

        public int EndatSensorSendPositionAndRecvMemArea(byte moduleIndex, byte channel, UInt32 MrsCode)
        {
            return DllImport.i_PCI1712_EndatSensorSendPositionAndRecvMemArea(handle, moduleIndex, channel, MrsCode);
        }

        /// <summary>
        /// param is an out value here, while EndatSensorReceiveParameter takes param as an input.
        /// Both forward MrsCode and address unchanged.
        /// </summary>
        public int EndatSensorSendParameter(byte moduleNbr, byte channel, UInt32 MrsCode, UInt32 address, out UInt32 param)
        {
            return DllImport.i_PCI1712_EndatSensorSendParameter(handle, moduleNbr, channel, MrsCode, address, out param);
        }

        public int EndatSensorReceiveParameter(byte moduleNbr, byte channel, UInt32 MrsCode, UInt32 address, UInt32 param)
        {
            return DllImport.i_PCI1712_EndatSensorReceiveParameter(handle, moduleNbr, channel, MrsCode, address, param);
        }

        /// <summary>
        /// The position arrives as positionLow and positionHigh plus positionSz, all through out
        /// parameters.
        /// </summary>
        public int EndatSensorSendPositionValue(byte moduleNbr, byte channel, out UInt32 positionLow, out UInt32 positionHigh, out UInt32 positionSz)
        {
            return DllImport.i_PCI1712_EndatSensorSendPositionValue(handle, moduleNbr, channel, out positionLow, out positionHigh, out positionSz);
        }

        public int EndatSelectAdditionalData(byte moduleNbr, byte channel, byte addDataCount, UInt32 MrsCodeAI1, UInt32 MrsCodeAI2)
        {
            return DllImport.i_PCI1712_EndatSelectAdditionalData(handle, moduleNbr, channel, addDataCount, MrsCodeAI1, MrsCodeAI2);
        }

        /// <summary>
        /// Same position outputs as EndatSensorSendPositionValue, plus addInfo1 and addInfo2. These
        /// follow the selection made by EndatSelectAdditionalData only as far as the native library
        /// ties them together.
        /// </summary>
        public int EndatSensorSendPositionValueWithAdditionalData(byte moduleNbr, byte channel, out UInt32 positionLow, out UInt32 positionHigh, out UInt32 positionSz, out UInt32 addInfo1, out UInt32 addInfo2)
        {
            return DllImport.i_PCI1712_EndatSensorSendPositionValueWithAdditionalData(handle, moduleNbr, channel, out positionLow, out positionHigh, out positionSz, out addInfo1, out addInfo2);
        }
        #endregion

        #region "PWM"

        public int ReadDigitalInputs(byte moduleNbr, out byte digitalInputs)
        {
            return DllImport.i_PCI1712_ReadDigitalInputs(handle, moduleNbr, out digitalInputs);
        }

        /// <summary>
        /// digitalOutputs is one byte passed as given. SetDigitalOutputsOff takes the same form.
        /// </summary>
        public int SetDigitalOutputsOn(byte moduleNbr, byte digitalOutputs)
        {
            return DllImport.i_PCI1712_SetDigitalOutputsOn(handle, moduleNbr, digitalOutputs);
        }

        public int SetDigitalOutputsOff(byte moduleNbr, byte digitalOutputs)
        {
            return DllImport.i_PCI1712_SetDigitalOutputsOff(handle, moduleNbr, digitalOutputs);
        }
        
        public int SetPortConfiguration(byte moduleNbr, byte portAMode, byte PortBMode)
        {
            return DllImport.i_PCI1712_SetPortConfiguration(handle, moduleNbr, portAMode, PortBMode);
        }

        /// <summary>
        /// The only wrapper in this region without a module argument; it takes just the handle and
        /// the DOMOnOff byte.
        /// </summary>
        public int SetDigitalOutputMemory(byte DOMOnOff)
        {
            return DllImport.i_PCI1712_SetDigitalOutputMemory(handle, DOMOnOff);
        }

        /// <summary>
        /// realLowTiming and realHighTiming are out values returned by the native call alongside
        /// the requested lowTiming and highTiming.
        /// </summary>
        public int InitPWM(byte moduleNbr, byte PWMNbr, byte timingUnit, UInt32 lowTiming, UInt32 highTiming, out UInt32 realLowTiming, out UInt32 realHighTiming)
        {
            return DllImport.i_PCI1712_InitPWM(handle, moduleNbr, PWMNbr, timingUnit, lowTiming, highTiming, out realLowTiming, out realHighTiming);
        }

        public int SetNewPWMTiming(byte moduleNbr, byte PWMNbr, byte timingUnit, UInt32 lowTiming, UInt32 highTiming)
        {
            return DllImport.i_PCI1712_SetNewPWMTiming(handle, moduleNbr, PWMNbr, timingUnit, lowTiming, highTiming);
        }

        public int EnablePWM(byte moduleNbr, byte PWMNbr, byte startLevel, byte stopMode, byte stopLevel, byte externGate, byte interruptFlag)
        {
            return DllImport.i_PCI1712_EnablePWM(handle, moduleNbr, PWMNbr, startLevel, stopMode, stopLevel, externGate, interruptFlag);
        }

        public int DisablePWM(byte moduleNbr, byte PWMNbr)
        {
            return DllImport.i_PCI1712_DisablePWM(handle, moduleNbr, PWMNbr);
        }

        /// <summary>
        /// Nine out parameters are filled in one native call, from timingUnit through PWMEnable.
        /// </summary>
        public int GetPWMInitialisation(byte moduleNbr, byte PWMNbr, out byte timingUnit, out UInt32 lowTiming, out UInt32 highTiming, out byte startLevel, out byte stopMode, out byte stopLevel, out byte externGate, out byte interruptFlag, out byte PWMEnable)
        {
            return DllImport.i_PCI1712_GetPWMInitialisation(handle, moduleNbr, PWMNbr, out timingUnit, out lowTiming, out highTiming, out startLevel, out stopMode, out stopLevel, out externGate, out interruptFlag, out PWMEnable);
        }

        public int GetPWMStatus(byte moduleNbr, byte PWMNbr, out byte PWMOutputStatus, out byte externGateStatus)
        {
            return DllImport.i_PCI1712_GetPWMStatus(handle, moduleNbr, PWMNbr, out PWMOutputStatus, out externGateStatus);
        }

        public int ReadPWM1DigitalInput(byte moduleNbr, byte inputChannel, out byte ChannelStatus)
        {
            return DllImport.i_PCI1712_ReadPWM1DigitalInput(handle, moduleNbr, inputChannel, out ChannelStatus);
        }

        public int ReadPWMAllDigitalInputs(byte moduleNbr, out byte inputStatus)
        {
            return DllImport.i_PCI1712_ReadPWMAllDigitalInputs(handle, moduleNbr, out inputStatus);
        }

        public int EnableDisablePWMDigitalOutputManualSetting(byte moduleNbr, byte flag)
        {
            return DllImport.i_PCI1712_EnableDisablePWMDigitalOutputManualSetting(handle, moduleNbr, flag);
        }

        public int SetPWMDigitalOutputOn(byte moduleNbr)
        {
            return DllImport.i_PCI1712_SetPWMDigitalOutputOn(handle, moduleNbr);
        }

        public int SetPWMDigitalOutputOff(byte moduleNbr)
        {
            return DllImport.i_PCI1712_SetPWMDigitalOutputOff(handle, moduleNbr);
        }
        #endregion

        #region "Sin-CosEncoder"

        /// <summary>
        /// MaxInputFrequency is an out value filled by the native init call. Mode and Resolution
        /// are forwarded unchanged.
        /// </summary>
        public int SinCosInit(byte ModuleIndex, byte ChannelIndex, byte Mode, UInt32 Resolution, out UInt32 MaxInputFrequency)
        {
            return DllImport.i_PCI1712_SinCosInit(handle, ModuleIndex, ChannelIndex, Mode, Resolution, out MaxInputFrequency);
        }
        
        public int SinCosRead(byte ModuleIndex, byte ChannelIndex, out UInt32 RawValue, out UInt32 Error)
        {
            return DllImport.i_PCI1712_SinCosRead(handle, ModuleIndex, ChannelIndex, out RawValue, out Error);
        }

        public int SinCosClear(byte ModuleIndex, byte ChannelIndex)
        {
            return DllImport.i_PCI1712_SinCosClear(handle, ModuleIndex, ChannelIndex);
        }

        public int SinCosRelease(byte ModuleIndex, byte ChannelIndex)
        {
            return DllImport.i_PCI1712_SinCosRelease(handle, ModuleIndex, ChannelIndex);
        }

        /// <summary>
        /// The UInt32 enable flags here, in SinCosInitAndEnableIndex and in
        /// SinCosInitAndEnableCompare are forwarded as given. Interrupts they enable reach managed
        /// code in this class only through InterruptEventReceived, after SetBoardIntRoutine.
        /// </summary>
        public int SinCosInitAndEnableHardwareTrigger(byte ModuleIndex, byte ChannelIndex, UInt32 EdgeSelection, UInt32 CountValue, UInt32 EnableHardwareTriggerInterrupt)
        {
            return DllImport.i_PCI1712_SinCosInitAndEnableHardwareTrigger(handle, ModuleIndex, ChannelIndex, EdgeSelection, CountValue, EnableHardwareTriggerInterrupt);
        }

        public int SinCosDisableAndReleaseHardwareTrigger(byte ModuleIndex, byte ChannelIndex)
        {
            return DllImport.i_PCI1712_SinCosDisableAndReleaseHardwareTrigger(handle, ModuleIndex, ChannelIndex);
        }

        public int SinCosInitAndEnableIndex(byte ModuleIndex, byte ChannelIndex, UInt32 EdgeSelection, UInt32 IndexActionSelection, UInt32 IndexActionMode, UInt32 EnableIndexInterrupt)
        {
            return DllImport.i_PCI1712_SinCosInitAndEnableIndex(handle, ModuleIndex, ChannelIndex, EdgeSelection, IndexActionSelection, IndexActionMode, EnableIndexInterrupt);
        }

        public int SinCosDisableAndReleaseIndex(byte ModuleIndex, byte ChannelIndex)
        {
            return DllImport.i_PCI1712_SinCosDisableAndReleaseIndex(handle, ModuleIndex, ChannelIndex);
        }
        public int SinCosInitAndEnableCompare(byte ModuleIndex, byte ChannelIndex, UInt32 CompareMode, UInt32 CompareValue, UInt32 EnableCompareInterrupt)
        {
            return DllImport.i_PCI1712_SinCosInitAndEnableCompare(handle, ModuleIndex, ChannelIndex, CompareMode, CompareValue, EnableCompareInterrupt);
        }

        public int SinCosDisableAndReleaseCompare(byte ModuleIndex, byte ChannelIndex)
        {
            return DllImport.i_PCI1712_SinCosDisableAndReleaseCompare(handle, ModuleIndex, ChannelIndex);
        }

        public int SinCosLatchWithOtherChannel(byte ModuleIndex, byte ChannelIndex, byte EnableLatch)
        {
            return DllImport.i_PCI1712_SinCosLatchWithOtherChannel(handle, ModuleIndex, ChannelIndex, EnableLatch);
        }
        
        /// <summary>
        /// Status is returned as one UInt32 through the out parameter and is not decoded here.
        /// </summary>
        public int SinCosCheckEventStatus(byte ModuleIndex, byte ChannelIndex, out UInt32 Status)
        {
            return DllImport.i_PCI1712_SinCosCheckEventStatus(handle, ModuleIndex, ChannelIndex, out Status);
        }

        /// <summary>
        /// Event is a byte forwarded unchanged. RawValue and Error come back through out
        /// parameters, as in SinCosRead.
        /// </summary>
        public int SinCosReadEventValue(byte ModuleIndex, byte ChannelIndex, byte Event, out UInt32 RawValue, out UInt32 Error)
        {
            return DllImport.i_PCI1712_SinCosReadEventValue(handle, ModuleIndex, ChannelIndex, Event, out RawValue, out Error);
        }
        #endregion

        #region "TTL I/O card"

        public int ReadInputsEFG(byte ModuleIndex, out byte DigitalValue)
        {
            return DllImport.i_PCI1712_ReadInputsEFG(handle, ModuleIndex, out DigitalValue);
        }

        public int WriteOutputH(byte ModuleIndex, byte DigitalValue)
        {
            return DllImport.i_PCI1712_WriteOutputH(handle, ModuleIndex, DigitalValue);
        }

        /// <summary>
        /// Takes four port mode bytes in one call. The channel and port reads and writes that
        /// follow pass PortIndex and Channel unchecked.
        /// </summary>
        public int InitTTLIODirection(byte ModuleIndex, byte PortAMode, byte PortBMode, byte PortCMode, byte PortDMode)
        {
            return DllImport.i_PCI1712_InitTTLIODirection(handle, ModuleIndex, PortAMode, PortBMode, PortCMode, PortDMode);
        }

        public int ReadTTLIOChannelValue(byte ModuleIndex, byte PortIndex, byte Channel, out byte Value)
        {
            return DllImport.i_PCI1712_ReadTTLIOChannelValue(handle, ModuleIndex, PortIndex, Channel, out Value);
        }

        public int ReadTTLIOPortValue(byte ModuleIndex, byte PortIndex, out byte Value)
        {
            return DllImport.i_PCI1712_ReadTTLIOPortValue(handle, ModuleIndex, PortIndex, out Value);
        }

        /// <summary>
        /// All ports come back together in one UInt32, unlike the single-byte port and channel
        /// reads above.
        /// </summary>
        public int ReadTTLIOAllPortValue(byte ModuleIndex, out UInt32 Value)
        {
            return DllImport.i_PCI1712_ReadTTLIOAllPortValue(handle, ModuleIndex, out Value);
        }

        /// <summary>
        /// SetTTLIOChlOn takes only a Channel, while SetTTLIOChannelOn takes a PortIndex and a
        /// Channel. Each calls its own native function.
        /// </summary>
        public int SetTTLIOChlOn(byte ModuleIndex, byte Channel)
        {
            return DllImport.i_PCI1712_SetTTLIOChlOn(handle, ModuleIndex, Channel);
        }

        public int SetTTLIOChlOff(byte ModuleIndex, byte Channel)
        {
            return DllImport.i_PCI1712_SetTTLIOChlOff(handle, ModuleIndex, Channel);
        }

        public int SetTTLIOChannelOn(byte ModuleIndex, byte PortIndex, byte Channel)
        {
            return DllImport.i_PCI1712_SetTTLIOChannelOn(handle, ModuleIndex, PortIndex, Channel);
        }

        public int SetTTLIOChannelOff(byte ModuleIndex, byte PortIndex, byte Channel)
        {
            return DllImport.i_PCI1712_SetTTLIOChannelOff(handle, ModuleIndex, PortIndex, Channel);
        }
        #endregion

        #region "Acquisition Card"

        /// <summary>
        /// Start, TimePeriod and NbrData are forwarded unchanged. StopDigitalAcquisition takes only
        /// the module, and no acquisition state is tracked in this class.
        /// </summary>
        public int InitAndStartDigitalAcquisition(byte ModuleIndex, byte Start, UInt32 TimePeriod, UInt32 NbrData)
        {
            return DllImport.i_PCI1712_InitAndStartDigitalAcquisition(handle, ModuleIndex, Start, TimePeriod, NbrData);
        }

        public int StopDigitalAcquisition(byte ModuleIndex)
        {
            return DllImport.i_PCI1712_StopDigitalAcquisition(handle, ModuleIndex);
        }

        #endregion
    }
};
