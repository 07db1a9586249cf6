/*
 * Declares P/Invoke bindings to the native PCI1712.dll. Alongside them are a callback delegate for
 * board interrupts and a plain class that can hold interrupt data in managed form. A board count
 * is read first, a board is opened by index to get an opaque handle, and that handle is the first
 * argument of every later call until i_PCI1712_CloseBoard. All imports return a 16-bit status
 * except l_PCI1712_PI_ReadData, which returns a 32-bit int. The DllImport class holds no fields,
 * so all board state lives in the driver.
 */
using System;
using System.Runtime.InteropServices;

namespace PCI1712_NET
{
    /// <summary>
    /// Plain data holder whose fields match the callback's parameters in managed types: a bool for
    /// the overflow byte, the source and mask words, and an array with a size for the argument
    /// pointer. It has no constructor or logic, so whatever receives the callback has to fill it.
    /// </summary>
    public class InterruptEventArgs
    {
        public bool fifoOverflow;
        public uint interruptSource;
        public uint interruptMask;
        /// <summary>
        /// size and args are independent fields, so nothing keeps size equal to args.Length; bounds
        /// checks on args should use args.Length.
        /// </summary>
        public uint size;
        public uint[] args;
    }

    /// <summary>
    /// Each method's EntryPoint repeats its C# name, so renaming a method keeps it bound to the
    /// same export, while editing EntryPoint changes which export loads. The DLL is loaded on the
    /// first call to any method here. That call throws DllNotFoundException if PCI1712.dll cannot
    /// be found, and a call throws EntryPointNotFoundException if its export is absent.
    /// </summary>
    public class DllImport
    {
        #region delegate
        /// <summary>
        /// Declared StdCall to match the native function pointer, which is also the default
        /// convention DllImport uses on Windows for the imports below. args is a raw pointer, so
        /// its contents must be copied with Marshal methods before use; argsSize is passed
        /// alongside it. The handler runs on whatever thread the driver calls it from, which need
        /// not be the UI thread.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void InterruptFunctionEventHandler(IntPtr handle, byte overflow, UInt32 source, UInt32 mask, IntPtr args, UInt32 argsSize);
        #endregion

        #region Function import from PCI1712.dll
        /// <summary>
        /// boardCount is a byte, so at most 255 boards can be reported; it is written separately
        /// from the returned status.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_GetNumberOfBoards")]
        public static extern short i_PCI1712_GetNumberOfBoards(out byte boardCount);

        /// <summary>
        /// IntPtr is pointer-sized, so this declaration works in both 32-bit and 64-bit processes;
        /// check the returned status before using deviceHandle.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_OpenBoardViaIndex")]
        public static extern short i_PCI1712_OpenBoardViaIndex(byte boardIndex, out IntPtr deviceHandle);

        /// <summary>
        /// Ends use of the handle; every other import takes this same IntPtr, so none of them
        /// should receive it after this call.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_CloseBoard")]
        public static extern short i_PCI1712_CloseBoard(IntPtr deviceHandle);

        /// <summary>
        /// The marshaler gives the driver a function pointer but does not keep the delegate alive.
        /// The caller must therefore keep a reference to the delegate, such as in a field, for as
        /// long as it is installed. If the delegate is garbage-collected, the next interrupt calls
        /// into freed code.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SetBoardIntRoutine")]
        public static extern short i_PCI1712_SetBoardIntRoutine(IntPtr deviceHandle, [MarshalAs(UnmanagedType.FunctionPtr)] DllImport.InterruptFunctionEventHandler interruptFunction);

        /// <summary>
        /// Undoes i_PCI1712_SetBoardIntRoutine; the delegate reference should be kept at least
        /// until this call has returned.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_ResetBoardIntRoutine")]
        public static extern short i_PCI1712_ResetBoardIntRoutine(IntPtr deviceHandle);

        /// <summary>
        /// Configures both counters of a module with a shared counterRange plus a mode and option
        /// byte per counter; all are raw byte codes passed unchanged.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_InitCounter")]
        public static extern short i_PCI1712_InitCounter(IntPtr deviceHandle, byte moduleNbr, byte counterRange, byte firstCounterModus, byte firstCounterOption, byte secondCounterModus, byte secondCounterOption);

        /// <summary>
        /// The self-test outcome comes back in testStatus, which is separate from the returned call
        /// status.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_CounterAutoTest")]
        public static extern short i_PCI1712_CounterAutoTest(IntPtr deviceHandle, out byte testStatus);

        /// <summary>
        /// Clears one module's counter; i_PCI1712_ClearAllCounterValue below does the same without
        /// a module number.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_ClearCounterValue")]
        public static extern short i_PCI1712_ClearCounterValue(IntPtr deviceHandle, byte moduleNbr);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_ClearAllCounterValue")]
        public static extern short i_PCI1712_ClearAllCounterValue(IntPtr deviceHandle);

        /// <summary>
        /// Sets a module's input filter together with a PCI input clock selection, both as raw byte
        /// codes.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SetInputFilter")]
        public static extern short i_PCI1712_SetInputFilter(IntPtr deviceHandle, byte moduleNbr, byte PCIInputClock, byte filter);

        /// <summary>
        /// latchReg selects the latch register; that same register number is then passed to
        /// i_PCI1712_ReadLatchRegisterStatus and i_PCI1712_ReadLatchRegisterValue to read it back.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_LatchCounter")]
        public static extern short i_PCI1712_LatchCounter(IntPtr deviceHandle, byte moduleNbr, byte latchReg);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_ReadLatchRegisterStatus")]
        public static extern short i_PCI1712_ReadLatchRegisterStatus(IntPtr deviceHandle, byte moduleNbr, byte latchReg, out byte latchStatus);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_ReadLatchRegisterValue")]
        public static extern short i_PCI1712_ReadLatchRegisterValue(IntPtr deviceHandle, byte moduleNbr, byte latchReg, out uint latchValue);

        /// <summary>
        /// Takes only the module number; i_PCI1712_DisableLatchInterrupt below is its counterpart.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_EnableLatchInterrupt")]
        public static extern short i_PCI1712_EnableLatchInterrupt(IntPtr deviceHandle, byte moduleNbr);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_DisableLatchInterrupt")]
        public static extern short i_PCI1712_DisableLatchInterrupt(IntPtr deviceHandle, byte moduleNbr);

        /// <summary>
        /// selectedCounter picks one of the module's 16-bit counters; the value comes back in a
        /// uint out parameter despite the 16-bit name.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_Read16BitCounterValue")]
        public static extern short i_PCI1712_Read16BitCounterValue(IntPtr deviceHandle, byte moduleNbr, byte selectedCounter, out uint counterValue);

        /// <summary>
        /// Reads the module's counter as a single 32-bit value with no counter selector.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_Read32BitCounterValue")]
        public static extern short i_PCI1712_Read32BitCounterValue(IntPtr deviceHandle, byte moduleNbr, out uint counterValue);

        /// <summary>
        /// writeValue is a uint, so the managed signature does not restrict it to 0..65535; the
        /// driver receives whatever value is passed.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_Write16BitCounterValue")]
        public static extern short i_PCI1712_Write16BitCounterValue(IntPtr deviceHandle, byte moduleNbr, byte selectedCounter, uint writeValue);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_Write32BitCounterValue")]
        public static extern short i_PCI1712_Write32BitCounterValue(IntPtr deviceHandle, byte moduleNbr, uint writeValue);

        /// <summary>
        /// Sets up index handling for a module; referenceAction, indexOperation, autoMode and
        /// interruptEnable are raw bytes passed straight through.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_InitIndex")]
        public static extern short i_PCI1712_InitIndex(IntPtr deviceHandle, byte moduleNbr, byte referenceAction, byte indexOperation, byte autoMode, byte interruptEnable);

        /// <summary>
        /// Enable and disable take only the module number, with no settings of their own.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_EnableIndex")]
        public static extern short i_PCI1712_EnableIndex(IntPtr deviceHandle, byte moduleNbr);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_DisableIndex")]
        public static extern short i_PCI1712_DisableIndex(IntPtr deviceHandle, byte moduleNbr);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_GetIndexStatus")]
        public static extern short i_PCI1712_GetIndexStatus(IntPtr deviceHandle, byte moduleNbr, out byte indexStatus);

        /// <summary>
        /// sourceSelection is a single byte code for both the index and the reference source.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SetIndexAndReferenceSource")]
        public static extern short i_PCI1712_SetIndexAndReferenceSource(IntPtr deviceHandle, byte moduleNbr, byte sourceSelection);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_InitReference")]
        public static extern short i_PCI1712_InitReference(IntPtr deviceHandle, byte moduleNbr, byte referenceLevel);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_GetReferenceStatus")]
        public static extern short i_PCI1712_GetReferenceStatus(IntPtr deviceHandle, byte moduleNbr, out byte referenceStatus);

        /// <summary>
        /// Each status query here writes one byte for the module; i_PCI1712_Get16BitCBStatus
        /// instead writes two bytes, one for counter 0 and one for counter 1.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_GetUASStatus")]
        public static extern short i_PCI1712_GetUASStatus(IntPtr deviceHandle, byte moduleNbr, out byte UASStatus);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_GetCBStatus")]
        public static extern short i_PCI1712_GetCBStatus(IntPtr deviceHandle, byte moduleNbr, out byte CBStatus);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_Get16BitCBStatus")]
        public static extern short i_PCI1712_Get16BitCBStatus(IntPtr deviceHandle, byte moduleNbr, out byte CBStatusCounter0, out byte CBStatusCounter1);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_GetUDStatus")]
        public static extern short i_PCI1712_GetUDStatus(IntPtr deviceHandle, byte moduleNbr, out byte UDStatus);

        /// <summary>
        /// Same out type as i_PCI1712_GetUDStatus but a different export, so the two values come
        /// from separate driver calls.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_GetInterruptUDLatchedStatus")]
        public static extern short i_PCI1712_GetInterruptUDLatchedStatus(IntPtr deviceHandle, byte moduleNbr, out byte UDStatus);

        /// <summary>
        /// Passes a strobe selection and its level as two raw bytes.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_InitExternalStrobe")]
        public static extern short i_PCI1712_InitExternalStrobe(IntPtr deviceHandle, byte moduleNbr, byte externalStrobe, byte externalStrobeLevel);

        /// <summary>
        /// compareValue is given only here; the enable and disable calls that follow take no value.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_InitCompareLogic")]
        public static extern short i_PCI1712_InitCompareLogic(IntPtr deviceHandle, byte moduleNbr, uint compareValue);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_EnableCompareLogic")]
        public static extern short i_PCI1712_EnableCompareLogic(IntPtr deviceHandle, byte moduleNbr);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_DisableCompareLogic")]
        public static extern short i_PCI1712_DisableCompareLogic(IntPtr deviceHandle, byte moduleNbr);

        /// <summary>
        /// Switches one module's digital channel; on and off are separate exports with the same
        /// parameters.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SetDigitalChlOn")]
        public static extern short i_PCI1712_SetDigitalChlOn(IntPtr deviceHandle, byte moduleNbr);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SetDigitalChlOff")]
        public static extern short i_PCI1712_SetDigitalChlOff(IntPtr deviceHandle, byte moduleNbr);

        /// <summary>
        /// compareHysteresis is a byte, so it is limited to 0..255, while compareValue spans the
        /// full 32-bit range.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_InitModuloCompareLogic")]
        public static extern short i_PCI1712_InitModuloCompareLogic(IntPtr deviceHandle, byte moduleIndex, uint compareValue, byte compareHysteresis);

        /// <summary>
        /// Sets a begin and end value; the WithOffset variant below adds a third 32-bit offset
        /// argument.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SetInterval")]
        public static extern short i_PCI1712_SetInterval(IntPtr deviceHandle, byte moduleIndex, uint beginValue, uint endValue);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SetIntervalWithOffset")]
        public static extern short i_PCI1712_SetIntervalWithOffset(IntPtr deviceHandle, byte moduleIndex, uint beginValue, uint endValue, uint offset);

        /// <summary>
        /// Writes the module's compare latch register into a single 32-bit out value.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_ReadCompareLatchRegister")]
        public static extern short i_PCI1712_ReadCompareLatchRegister(IntPtr deviceHandle, byte moduleIndex, out uint latchValue);

        /// <summary>
        /// Unlike i_PCI1712_SetInputFilter, this filter call takes no PCI input clock argument.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SetInputFilterEFG")]
        public static extern short i_PCI1712_SetInputFilterEFG(IntPtr deviceHandle, byte moduleIndex, byte filter);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_ConfigDigitalChlUse")]
        public static extern short i_PCI1712_ConfigDigitalChlUse(IntPtr deviceHandle, byte moduleIndex, byte sourceSelect);

        /// <summary>
        /// Takes a 32-bit length value for the module.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SetLengthValueOutputH")]
        public static extern short i_PCI1712_SetLengthValueOutputH(IntPtr deviceHandle, byte moduleIndex, uint lengthValue);

        /// <summary>
        /// Sets up cyclic acquisition in one call with seven uint settings. Like the other PI_
        /// imports, it addresses the board by handle alone, with no module number.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_PI_InitCyclicAcquisition")]
        public static extern short i_PCI1712_PI_InitCyclicAcquisition(IntPtr deviceHandle, uint triggerSource, uint strobeInputMaskRisingEdge, uint strobeInputMaskFallingEdge, uint timerValue, uint timerMode, uint nbrAcquisitions, uint nbrOfAcquisitionBeforeInterrupt);

        /// <summary>
        /// Start, stop and release are separate exports that take only the handle.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_PI_StartCyclicAcquisition")]
        public static extern short i_PCI1712_PI_StartCyclicAcquisition(IntPtr deviceHandle);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_PI_StopCyclicAcquisition")]
        public static extern short i_PCI1712_PI_StopCyclicAcquisition(IntPtr deviceHandle);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_PI_ReleaseCyclicAcquisition")]
        public static extern short i_PCI1712_PI_ReleaseCyclicAcquisition(IntPtr deviceHandle);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_PI_ReadDigitalInputs")]
        public static extern short i_PCI1712_PI_ReadDigitalInputs(IntPtr deviceHandle, out uint value);

        /// <summary>
        /// Returns an int rather than a short. data is declared as a single out uint next to the
        /// size argument.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "l_PCI1712_PI_ReadData")]
        public static extern int l_PCI1712_PI_ReadData(IntPtr deviceHandle, uint size, out uint data);

        /// <summary>
        /// Takes one byte that both enables and disables, according to its value.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_PI_EnableDisableExtensionCardsPins")]
        public static extern short i_PCI1712_PI_EnableDisableExtensionCardsPins(IntPtr deviceHandle, byte value);

        /// <summary>
        /// Both duration reads write one 32-bit value; the gated variant below is a separate
        /// export.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_PI_ReadAcquisitionDuration")]
        public static extern short i_PCI1712_PI_ReadAcquisitionDuration(IntPtr deviceHandle, out uint value);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_PI_ReadGatedAcquisitionDuration")]
        public static extern short i_PCI1712_PI_ReadGatedAcquisitionDuration(IntPtr deviceHandle, out uint value);

        /// <summary>
        /// timerNbr selects the timer within the module. The call sets its mode, a 32-bit reload
        /// value, and byte codes for input clock, clock level, output level and hardware gate
        /// level.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_InitTimer")]
        public static extern short i_PCI1712_InitTimer(IntPtr deviceHandle, byte moduleNbr, byte timerNbr, byte timerMode, uint reloadValue, byte inputClockSelection, byte inputClockLevel, byte outputLevel, byte hardwareGateLevel);

        /// <summary>
        /// interruptEnable is chosen at enable time, not in i_PCI1712_InitTimer.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_EnableTimer")]
        public static extern short i_PCI1712_EnableTimer(IntPtr deviceHandle, byte moduleNbr, byte timerNbr, byte interruptEnable);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_DisableTimer")]
        public static extern short i_PCI1712_DisableTimer(IntPtr deviceHandle, byte moduleNbr, byte timerNbr);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_ReadTimerValue")]
        public static extern short i_PCI1712_ReadTimerValue(IntPtr deviceHandle, byte moduleNbr, byte timerNbr, out uint value);

        /// <summary>
        /// values is a blittable array, so it is pinned and passed as a bare pointer with no
        /// length. The caller must allocate it at least as long as the number of values the driver
        /// writes.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_ReadAllTimerValue")]
        public static extern short i_PCI1712_ReadAllTimerValue(IntPtr deviceHandle, byte moduleNbr, uint[] values);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_GetTimerOutputLevel")]
        public static extern short i_PCI1712_GetTimerOutputLevel(IntPtr deviceHandle, byte moduleNbr, byte timerNbr, out byte value);

        /// <summary>
        /// The Ex variant below has the identical parameter list; only the export differs.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_GetTimerProgressStatus")]
        public static extern short i_PCI1712_GetTimerProgressStatus(IntPtr deviceHandle, byte moduleNbr, byte timerNbr, out byte status);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_GetTimerProgressStatusEx")]
        public static extern short i_PCI1712_GetTimerProgressStatusEx(IntPtr deviceHandle, byte moduleNbr, byte timerNbr, out byte status);

        /// <summary>
        /// Writes a 32-bit value into one timer of the module.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_WriteTimerValue")]
        public static extern short i_PCI1712_WriteTimerValue(IntPtr deviceHandle, byte moduleNbr, byte timerNbr, uint value);

        /// <summary>
        /// Profile, position and turn-count lengths are bytes, while outputClock is a 32-bit value;
        /// countingMode is a raw byte code.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_InitSSI")]
        public static extern short i_PCI1712_InitSSI(IntPtr deviceHandle, byte moduleNbr, byte profileLength, byte positionLength, byte turnCptLength, uint outputClock, byte countingMode);

        /// <summary>
        /// Raw-data setup takes only the profile length and output clock.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_InitSSIRawData")]
        public static extern short i_PCI1712_InitSSIRawData(IntPtr deviceHandle, byte moduleNbr, byte profileLength, uint outputClock);

        /// <summary>
        /// SSINbr selects one input; position and turn come back as two separate 32-bit values.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_Read1SSIValue")]
        public static extern short i_PCI1712_Read1SSIValue(IntPtr deviceHandle, byte moduleNbr, byte SSINbr, out uint position, out uint turn);

        /// <summary>
        /// arraySize is a byte, so at most 255 elements can be declared. It should not exceed
        /// valueArray.Length, because the driver only sees the pointer.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_Read1SSIRawDataValue")]
        public static extern short i_PCI1712_Read1SSIRawDataValue(IntPtr deviceHandle, byte moduleNbr, byte SSINbr, uint[] valueArray, byte arraySize);

        /// <summary>
        /// position and turn are pinned and passed without lengths, so each array must cover every
        /// value the driver writes.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_ReadAllSSIValue")]
        public static extern short i_PCI1712_ReadAllSSIValue(IntPtr deviceHandle, byte moduleNbr, uint[] position, uint[] turn);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_ReadAllSSIRawDataValue")]
        public static extern short i_PCI1712_ReadAllSSIRawDataValue(IntPtr deviceHandle, byte moduleNbr, uint[] valueArray, byte arraySize);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_ReadSSI1DigitalInput")]
        public static extern short i_PCI1712_ReadSSI1DigitalInput(IntPtr deviceHandle, byte moduleNbr, byte channel, out byte status);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_ReadSSIAllDigitalInput")]
        public static extern short i_PCI1712_ReadSSIAllDigitalInput(IntPtr deviceHandle, byte moduleNbr, out byte status);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SetSSIDigitalOutputOn")]
        public static extern short i_PCI1712_SetSSIDigitalOutputOn(IntPtr deviceHandle, byte moduleNbr);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SetSSIDigitalOutputOff")]
        public static extern short i_PCI1712_SetSSIDigitalOutputOff(IntPtr deviceHandle, byte moduleNbr);

        /// <summary>
        /// Start, status and the two Get calls form their own set; each Get call has the same
        /// parameters as its Read counterpart above.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_StartSSIAcquisition")]
        public static extern short i_PCI1712_StartSSIAcquisition(IntPtr deviceHandle, byte moduleNbr);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_GetSSIAcquisitionStatus")]
        public static extern short i_PCI1712_GetSSIAcquisitionStatus(IntPtr deviceHandle, byte moduleNbr, out byte status);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_GetSSIValue")]
        public static extern short i_PCI1712_GetSSIValue(IntPtr deviceHandle, byte moduleNbr, byte SSINbr, out uint position, out uint turn);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_GetSSIRawDataValue")]
        public static extern short i_PCI1712_GetSSIRawDataValue(IntPtr deviceHandle, byte moduleNbr, byte SSINbr, uint[] valueArray, byte arraySize);

        /// <summary>
        /// The divisors are ushort, giving a range of 0..65535. Each of the two channels takes an
        /// SSI mode byte and a mode byte. The five byte arrays are passed as pointers with no
        /// lengths, so nbrOfSlave is the only count the driver receives, and each array must cover
        /// the entries it reads.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_BissMasterInitSingleCycle")]
        public static extern short i_PCI1712_BissMasterInitSingleCycle(IntPtr deviceHandle, byte moduleNbr, ushort sensorDataFreqDivisor, ushort registerDataFreqDivisor, byte channel0BISSSSIMode, byte channel0BISSMode, byte channel1BISSSSIMode, byte channel1BISSMode, byte nbrOfSlave, byte[] channel, byte[] dataLength, byte[] option, byte[] CRCPolynom, byte[] CRCInvert);

        /// <summary>
        /// Data is split into two 32-bit words. If they are lower and upper halves, dataHigh = 1
        /// and dataLow = 5 combine as ((ulong)dataHigh &lt;&lt; 32) | dataLow = 4294967301.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_BissMasterSingleCycleDataRead")]
        public static extern short i_PCI1712_BissMasterSingleCycleDataRead(IntPtr deviceHandle, byte moduleNbr, byte slaveIndex, out uint dataLow, out uint dataHigh);

        /// <summary>
        /// size is a byte, so at most 255 bytes per call; data must hold at least size bytes,
        /// because only its pointer is passed.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_BissMasterSingleCycleRegisterRead")]
        public static extern short i_PCI1712_BissMasterSingleCycleRegisterRead(IntPtr deviceHandle, byte moduleNbr, byte slaveIndex, byte address, byte size, byte[] data);

        /// <summary>
        /// Mirrors the register read, with data supplying size bytes to write instead of receiving
        /// them.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_BissMasterSingleCycleRegisterWrite")]
        public static extern short i_PCI1712_BissMasterSingleCycleRegisterWrite(IntPtr deviceHandle, byte moduleNbr, byte slaveIndex, byte address, byte size, byte[] data);

        /// <summary>
        /// Takes only the module number.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_BissMasterReleaseSingleCycle")]
        public static extern short i_PCI1712_BissMasterReleaseSingleCycle(IntPtr deviceHandle, byte moduleNbr);

        /// <summary>
        /// channel selects the sensor line and freqValue is a 32-bit frequency setting.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_EndatInitialiseSensor")]
        public static extern short i_PCI1712_EndatInitialiseSensor(IntPtr deviceHandle, byte moduleNbr, byte channel, uint freqValue);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_EndatSensorReceiveReset")]
        public static extern short i_PCI1712_EndatSensorReceiveReset(IntPtr deviceHandle, byte moduleNbr, byte channel);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_EndatResetErrorBits")]
        public static extern short i_PCI1712_EndatResetErrorBits(IntPtr deviceHandle, byte moduleNbr, byte channel);

        /// <summary>
        /// Writes eleven error-source bytes numbered 1 to 4 and 7 to 13. There are no parameters
        /// numbered 5 or 6, so out arguments must be matched by name, not by counting positions.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_EndatGetErrorSources")]
        public static extern short i_PCI1712_EndatGetErrorSources(IntPtr deviceHandle, byte moduleNbr, byte channel, out byte errorSrc1, out byte errorSrc2, out byte errorSrc3, out byte errorSrc4, out byte errorSrc7, out byte errorSrc8, out byte errorSrc9, out byte errorSrc10, out byte errorSrc11, out byte errorSrc12, out byte errorSrc13);

        /// <summary>
        /// MrsCode is passed as a 32-bit value; the next import takes the same code, paired with a
        /// position send.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_EndatSelectMemoryArea")]
        public static extern short i_PCI1712_EndatSelectMemoryArea(IntPtr deviceHandle, byte moduleNbr, byte channel, uint MrsCode);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_EndatSensorSendPositionAndRecvMemArea")]
        public static extern short i_PCI1712_EndatSensorSendPositionAndRecvMemArea(IntPtr deviceHandle, byte moduleIndex, byte channel, uint MrsCode);

        /// <summary>
        /// Direction matters here: SendParameter returns param to the caller through an out value,
        /// while ReceiveParameter below takes param from the caller.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_EndatSensorSendParameter")]
        public static extern short i_PCI1712_EndatSensorSendParameter(IntPtr deviceHandle, byte moduleNbr, byte channel, uint MrsCode, uint address, out uint param);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_EndatSensorReceiveParameter")]
        public static extern short i_PCI1712_EndatSensorReceiveParameter(IntPtr deviceHandle, byte moduleNbr, byte channel, uint MrsCode, uint address, uint param);

        /// <summary>
        /// The position comes back as low and high 32-bit words plus positionSz, which is reported
        /// separately.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_EndatSensorSendPositionValue")]
        public static extern short i_PCI1712_EndatSensorSendPositionValue(IntPtr deviceHandle, byte moduleNbr, byte channel, out uint positionLow, out uint positionHigh, out uint positionSz);

        /// <summary>
        /// addDataCount is passed alongside exactly two MrsCode values; the read below returns two
        /// matching addInfo words.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_EndatSelectAdditionalData")]
        public static extern short i_PCI1712_EndatSelectAdditionalData(IntPtr deviceHandle, byte moduleNbr, byte channel, byte addDataCount, uint MrsCodeAI1, uint MrsCodeAI2);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_EndatSensorSendPositionValueWithAdditionalData")]
        public static extern short i_PCI1712_EndatSensorSendPositionValueWithAdditionalData(IntPtr deviceHandle, byte moduleNbr, byte channel, out uint positionLow, out uint positionHigh, out uint positionSz, out uint addInfo1, out uint addInfo2);

        /// <summary>
        /// Reads the module's digital inputs as one byte.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_ReadDigitalInputs")]
        public static extern short i_PCI1712_ReadDigitalInputs(IntPtr deviceHandle, byte moduleNbr, out byte digitalInputs);

        /// <summary>
        /// On and off are separate exports, each taking a byte selection for the module.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SetDigitalOutputsOn")]
        public static extern short i_PCI1712_SetDigitalOutputsOn(IntPtr deviceHandle, byte moduleNbr, byte digitalOutputs);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SetDigitalOutputsOff")]
        public static extern short i_PCI1712_SetDigitalOutputsOff(IntPtr deviceHandle, byte moduleNbr, byte digitalOutputs);

        /// <summary>
        /// Port A and port B modes are given together in one call.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SetPortConfiguration")]
        public static extern short i_PCI1712_SetPortConfiguration(IntPtr deviceHandle, byte moduleNbr, byte portAMode, byte PortBMode);

        /// <summary>
        /// Takes no module number, so it addresses the board as a whole.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SetDigitalOutputMemory")]
        public static extern short i_PCI1712_SetDigitalOutputMemory(IntPtr deviceHandle, byte DOMOnOff);

        /// <summary>
        /// Requested low and high timings go in, and realLowTiming and realHighTiming come back as
        /// separate out values, so callers can compare the two.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_InitPWM")]
        public static extern short i_PCI1712_InitPWM(IntPtr deviceHandle, byte moduleNbr, byte PWMNbr, byte timingUnit, uint lowTiming, uint highTiming, out uint realLowTiming, out uint realHighTiming);

        /// <summary>
        /// Same inputs as i_PCI1712_InitPWM but without the real-timing out values.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SetNewPWMTiming")]
        public static extern short i_PCI1712_SetNewPWMTiming(IntPtr deviceHandle, byte moduleNbr, byte PWMNbr, byte timingUnit, uint lowTiming, uint highTiming);

        /// <summary>
        /// All six settings, including interruptFlag, are raw bytes chosen at enable time.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_EnablePWM")]
        public static extern short i_PCI1712_EnablePWM(IntPtr deviceHandle, byte moduleNbr, byte PWMNbr, byte startLevel, byte stopMode, byte stopLevel, byte externGate, byte interruptFlag);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_DisablePWM")]
        public static extern short i_PCI1712_DisablePWM(IntPtr deviceHandle, byte moduleNbr, byte PWMNbr);

        /// <summary>
        /// Returns the settings taken by i_PCI1712_InitPWM and i_PCI1712_EnablePWM, plus PWMEnable,
        /// in the same parameter order.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_GetPWMInitialisation")]
        public static extern short i_PCI1712_GetPWMInitialisation(IntPtr deviceHandle, byte moduleNbr, byte PWMNbr, out byte timingUnit, out uint lowTiming, out uint highTiming, out byte startLevel, out byte stopMode, out byte stopLevel, out byte externGate, out byte interruptFlag, out byte PWMEnable);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_GetPWMStatus")]
        public static extern short i_PCI1712_GetPWMStatus(IntPtr deviceHandle, byte moduleNbr, byte PWMNbr, out byte PWMOutputStatus, out byte externGateStatus);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_ReadPWM1DigitalInput")]
        public static extern short i_PCI1712_ReadPWM1DigitalInput(IntPtr deviceHandle, byte moduleNbr, byte inputChannel, out byte ChannelStatus);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_ReadPWMAllDigitalInputs")]
        public static extern short i_PCI1712_ReadPWMAllDigitalInputs(IntPtr deviceHandle, byte moduleNbr, out byte inputStatus);

        /// <summary>
        /// flag selects manual setting; the on and off calls below take only the module number.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_EnableDisablePWMDigitalOutputManualSetting")]
        public static extern short i_PCI1712_EnableDisablePWMDigitalOutputManualSetting(IntPtr deviceHandle, byte moduleNbr, byte flag);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SetPWMDigitalOutputOn")]
        public static extern short i_PCI1712_SetPWMDigitalOutputOn(IntPtr deviceHandle, byte moduleNbr);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SetPWMDigitalOutputOff")]
        public static extern short i_PCI1712_SetPWMDigitalOutputOff(IntPtr deviceHandle, byte moduleNbr);

        /// <summary>
        /// Sin/cos calls address a module and a channel. Init takes a mode and a 32-bit resolution
        /// and writes MaxInputFrequency back.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SinCosInit")]
        public static extern short i_PCI1712_SinCosInit(IntPtr deviceHandle, byte ModuleIndex, byte ChannelIndex, byte Mode, uint Resolution, out uint MaxInputFrequency);

        /// <summary>
        /// Returns a raw value and an error word together; i_PCI1712_SinCosReadEventValue below
        /// returns the same pair for a chosen Event.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SinCosRead")]
        public static extern short i_PCI1712_SinCosRead(IntPtr deviceHandle, byte ModuleIndex, byte ChannelIndex, out uint RawValue, out uint Error);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SinCosClear")]
        public static extern short i_PCI1712_SinCosClear(IntPtr deviceHandle, byte ModuleIndex, byte ChannelIndex);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SinCosRelease")]
        public static extern short i_PCI1712_SinCosRelease(IntPtr deviceHandle, byte ModuleIndex, byte ChannelIndex);

        /// <summary>
        /// Each InitAndEnable call (hardware trigger, index, compare) has a matching
        /// DisableAndRelease that takes only the module and channel.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SinCosInitAndEnableHardwareTrigger")]
        public static extern short i_PCI1712_SinCosInitAndEnableHardwareTrigger(IntPtr deviceHandle, byte ModuleIndex, byte ChannelIndex, uint EdgeSelection, uint CountValue, uint EnableHardwareTriggerInterrupt);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SinCosDisableAndReleaseHardwareTrigger")]
        public static extern short i_PCI1712_SinCosDisableAndReleaseHardwareTrigger(IntPtr deviceHandle, byte ModuleIndex, byte ChannelIndex);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SinCosInitAndEnableIndex")]
        public static extern short i_PCI1712_SinCosInitAndEnableIndex(IntPtr deviceHandle, byte ModuleIndex, byte ChannelIndex, uint EdgeSelection, uint IndexActionSelection, uint IndexActionMode, uint EnableIndexInterrupt);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SinCosDisableAndReleaseIndex")]
        public static extern short i_PCI1712_SinCosDisableAndReleaseIndex(IntPtr deviceHandle, byte ModuleIndex, byte ChannelIndex);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SinCosInitAndEnableCompare")]
        public static extern short i_PCI1712_SinCosInitAndEnableCompare(IntPtr deviceHandle, byte ModuleIndex, byte ChannelIndex, uint CompareMode, uint CompareValue, uint EnableCompareInterrupt);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SinCosDisableAndReleaseCompare")]
        public static extern short i_PCI1712_SinCosDisableAndReleaseCompare(IntPtr deviceHandle, byte ModuleIndex, byte ChannelIndex);

        /// <summary>
        /// EnableLatch is a byte flag per channel.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SinCosLatchWithOtherChannel")]
        public static extern short i_PCI1712_SinCosLatchWithOtherChannel(IntPtr deviceHandle, byte ModuleIndex, byte ChannelIndex, byte EnableLatch);

        /// <summary>
        /// Status is one 32-bit word; the Event byte passed to the next import picks which event
        /// value to read.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SinCosCheckEventStatus")]
        public static extern short i_PCI1712_SinCosCheckEventStatus(IntPtr deviceHandle, byte ModuleIndex, byte ChannelIndex, out uint Status);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SinCosReadEventValue")]
        public static extern short i_PCI1712_SinCosReadEventValue(IntPtr deviceHandle, byte ModuleIndex, byte ChannelIndex, byte Event, out uint RawValue, out uint Error);

        /// <summary>
        /// Input reads return one byte, and the H output write below takes one byte.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_ReadInputsEFG")]
        public static extern short i_PCI1712_ReadInputsEFG(IntPtr deviceHandle, byte ModuleIndex, out byte DigitalValue);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_WriteOutputH")]
        public static extern short i_PCI1712_WriteOutputH(IntPtr deviceHandle, byte ModuleIndex, byte DigitalValue);

        /// <summary>
        /// Sets the four port modes A to D in one call.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_InitTTLIODirection")]
        public static extern short i_PCI1712_InitTTLIODirection(IntPtr deviceHandle, byte ModuleIndex, byte PortAMode, byte PortBMode, byte PortCMode, byte PortDMode);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_ReadTTLIOChannelValue")]
        public static extern short i_PCI1712_ReadTTLIOChannelValue(IntPtr deviceHandle, byte ModuleIndex, byte PortIndex, byte Channel, out byte Value);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_ReadTTLIOPortValue")]
        public static extern short i_PCI1712_ReadTTLIOPortValue(IntPtr deviceHandle, byte ModuleIndex, byte PortIndex, out byte Value);

        /// <summary>
        /// The all-port read returns one uint, while the single-port and single-channel reads above
        /// return a byte.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_ReadTTLIOAllPortValue")]
        public static extern short i_PCI1712_ReadTTLIOAllPortValue(IntPtr deviceHandle, byte ModuleIndex, out uint Value);

        /// <summary>
        /// There are two ways to switch a TTL channel: the Chl variants take a channel number
        /// alone, and the Channel variants take a port index plus a channel.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SetTTLIOChlOn")]
        public static extern short i_PCI1712_SetTTLIOChlOn(IntPtr deviceHandle, byte ModuleIndex, byte Channel);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SetTTLIOChlOff")]
        public static extern short i_PCI1712_SetTTLIOChlOff(IntPtr deviceHandle, byte ModuleIndex, byte Channel);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SetTTLIOChannelOn")]
        public static extern short i_PCI1712_SetTTLIOChannelOn(IntPtr deviceHandle, byte ModuleIndex, byte PortIndex, byte Channel);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_SetTTLIOChannelOff")]
        public static extern short i_PCI1712_SetTTLIOChannelOff(IntPtr deviceHandle, byte ModuleIndex, byte PortIndex, byte Channel);

        /// <summary>
        /// Start is a byte flag; TimePeriod and NbrData are 32-bit values.
        /// i_PCI1712_StopDigitalAcquisition below takes only the module.
        /// </summary>
        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_InitAndStartDigitalAcquisition")]
        public static extern short i_PCI1712_InitAndStartDigitalAcquisition(IntPtr deviceHandle, byte ModuleIndex, byte Start, uint TimePeriod, uint NbrData);

        [DllImport("PCI1712.dll", EntryPoint = "i_PCI1712_StopDigitalAcquisition")]
        public static extern short i_PCI1712_StopDigitalAcquisition(IntPtr deviceHandle, byte ModuleIndex);
        #endregion
    }
}
