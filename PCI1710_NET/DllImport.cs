/*
 * Exposes the entry points of the native PCI1710.dll to managed code as static extern methods,
 * plus one delegate type the library can call back through. A caller counts or inspects boards by
 * index, opens one to get an IntPtr device handle, and passes that handle as the first argument to
 * later calls; CloseBoard receives the same handle. Apart from the board-count, board-information,
 * the two open calls and the DLL-version call, each import takes that handle, and most then take a
 * byte that selects a module on the board. Every import returns a short result code except
 * pc_PCI1710_GetLastError, which returns a raw IntPtr, and other results travel back through out
 * parameters or arrays the caller allocates. The class keeps no state of its own: the runtime does
 * all marshaling from these signatures alone.
 */
using System;
using System.Runtime.InteropServices;

namespace PCI1710_NET
{
    /// <summary>
    /// Container for the imports and the callback type. Because this class does not derive from
    /// System.Attribute, C# attribute lookup resolves each [DllImport(...)] below to
    /// DllImportAttribute rather than to this class; if the class were made to derive from
    /// Attribute, both names would qualify and those attribute uses would no longer compile.
    /// </summary>
    public class DllImport
    {
        #region delegate
        /// <summary>
        /// Callback signature handed to i_PCI1710_SetBoardIntRoutine. StdCall here has to match how
        /// the native library invokes it, or the stack is left unbalanced in 32-bit processes. The
        /// runtime builds an unmanaged thunk for the delegate instance, and the garbage collector
        /// does not see the native copy of that pointer, so the caller has to keep the instance
        /// referenced for as long as the library may call it. The handler runs on whatever thread
        /// the library calls from, and args is a raw pointer, paired with argsSize, that can only
        /// be read with Marshal methods.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void InterruptFunctionEventHandler(IntPtr handle, UInt32 status, UInt32 source, UInt32 mask, UInt32 argsSize, IntPtr args);
        #endregion

        #region Function import from PCI1710.dll
        /// <summary>
        /// Together with i_PCI1710_GetDLLVersion, this is one of two imports that take neither a
        /// board index nor a handle. The count fits in a single byte, which matches the byte
        /// b_BoardIndex taken by the index-based calls below.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_GetNumberOfBoards")]
        public static extern short i_PCI1710_GetNumberOfBoards(out byte pb_NbrOfBoards);

        /// <summary>
        /// pc_Identifier is a buffer the caller allocates and the native code fills. As a blittable
        /// byte[], it is pinned and passed as a pointer to its first element, so the native side
        /// learns its capacity only from dw_IdentifierStringSize, and that size must not exceed the
        /// array's length. A byte[] gets no character conversion, so turning the bytes into text is
        /// left to the caller. The four base addresses, the bus, device and UI numbers, and the
        /// interrupt byte each come back through their own out value.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_GetBoardInformation")]
        public static extern short i_PCI1710_GetBoardInformation(byte b_BoardIndex, uint dw_IdentifierStringSize,
            byte[] pc_Identifier, out uint pdw_UINumber, out uint pdw_DeviceNumber, out uint pdw_BusNumber,
            out uint pdw_BaseAddress0, out uint pdw_BaseAddress1, out uint pdw_BaseAddress2, out uint pdw_BaseAddress3,
            out byte pb_Interrupt);

        /// <summary>
        /// Writes the handle into ph_DeviceHandle. Since IntPtr follows the process's pointer
        /// width, the same signature serves 32- and 64-bit processes.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_OpenBoardViaIndex")]
        public static extern short i_PCI1710_OpenBoardViaIndex(byte b_BoardIndex, out IntPtr ph_DeviceHandle);

        /// <summary>
        /// Selects the board by raw identifier bytes instead of by position. The marshaler adds no
        /// encoding or terminator to a byte[], so the array must already hold exactly the bytes the
        /// native function reads.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_OpenBoardViaIdentifier")]
        public static extern short i_PCI1710_OpenBoardViaIdentifier(byte[] pc_Identifier, out IntPtr ph_DeviceHandle);

        /// <summary>
        /// The handle is passed by value, so the caller's IntPtr variable keeps its old value after
        /// this call; nothing here resets it.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_CloseBoard")]
        public static extern short i_PCI1710_CloseBoard(IntPtr h_DeviceHandle);

        /// <summary>
        /// The version arrives as a signed Int32, while i_PCI1710_GetDeviceDriverVersion below also
        /// uses Int32 and i_PCI1710_GetMasterVersion uses UInt32. Compare or format them with that
        /// difference in mind.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_GetDLLVersion")]
        public static extern short i_PCI1710_GetDLLVersion(out Int32 pdw_Version);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_GetDeviceDriverVersion")]
        public static extern short i_PCI1710_GetDeviceDriverVersion(IntPtr h_DeviceHandle, out Int32 pdw_Version);

        /// <summary>
        /// Unlike the other imports, this one returns a pointer rather than a short code. The
        /// marshaler applies no conversion to an IntPtr return value and frees nothing, so reading
        /// the data it points to, and any question of that data's lifetime, are the caller's
        /// concern.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "pc_PCI1710_GetLastError")]
        public static extern IntPtr pc_PCI1710_GetLastError(IntPtr h_DeviceHandle);

        /// <summary>
        /// The delegate becomes a native function pointer for this call. Storing the delegate in a
        /// field that outlives the registration is what keeps its thunk from being collected while
        /// the library may still invoke it.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_SetBoardIntRoutine")]
        public static extern short i_PCI1710_SetBoardIntRoutine(IntPtr h_DeviceHandle, [MarshalAs(UnmanagedType.FunctionPtr)] DllImport.InterruptFunctionEventHandler interruptFunction);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ResetBoardIntRoutine")]
        public static extern short i_PCI1710_ResetBoardIntRoutine(IntPtr h_DeviceHandle);

        /// <summary>
        /// The value is written through an out pointer. C# treats the out variable as assigned
        /// after the call whatever the native side did, so the returned short is the only
        /// indication of whether the value was actually filled.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_GetMasterVersion")]
        public static extern short i_PCI1710_GetMasterVersion(IntPtr h_DeviceHandle, out UInt32 MasterVersion);

        /// <summary>
        /// The four file names go in as separate byte arrays. As with the identifier, no string
        /// marshaling applies, so each array must carry its own encoding and whatever terminator
        /// the native side expects. writeAddressError is an extra out value reported alongside the
        /// short result.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ConfigureAllModule")]
        public static extern short i_PCI1710_ConfigureAllModule(IntPtr deviceHandle, byte[] fileName0, byte[] fileName1,
            byte[] fileName2, byte[] fileName3, out uint writeAddressError);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_GetBoardHardwareType")]
        public static extern short i_PCI1710_GetBoardHardwareType(IntPtr deviceHandle, out byte hardwareType);

        /// <summary>
        /// uc_ModuleNbr selects the module, and its configuration comes back as one 32-bit word.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_GetModuleConfiguration")]
        public static extern short i_PCI1710_GetModuleConfiguration(IntPtr h_DeviceHandle, byte uc_ModuleNbr,
            out uint pdw_ModuleConfiguration);

        /// <summary>
        /// Offset and value are both 32-bit unsigned. The read import that follows takes the same
        /// offset type and returns through an out uint.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_EepromAMCCWrite")]
        public static extern short i_PCI1710_EepromAMCCWrite(IntPtr h_DeviceHandle, uint dw_Offset, uint dw_EepromValue);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_EepromAMCCRead")]
        public static extern short i_PCI1710_EepromAMCCRead(IntPtr h_DeviceHandle, uint dw_Offset, out uint dw_Value);

        /// <summary>
        /// Configures a module's counters in one call: a single range byte, then a modus and option
        /// pair for the first counter and another pair for the second, in that argument order.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_InitCounter")]
        public static extern short i_PCI1710_InitCounter(IntPtr deviceHandle, byte moduleNumber, byte counterRange,
            byte firstCounterModus, byte firstCounterOption, byte secondCounterModus, byte secondCounterOption);

        /// <summary>
        /// This is board-level rather than per-module: it takes only the handle and returns one out
        /// status byte.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_CounterAutoTest")]
        public static extern short i_PCI1710_CounterAutoTest(IntPtr deviceHandle, out byte testStatus);

        /// <summary>
        /// Clears one module's counter value; the All variant below takes no module number.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ClearCounterValue")]
        public static extern short i_PCI1710_ClearCounterValue(IntPtr deviceHandle, byte moduleNumber);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ClearAllCounterValue")]
        public static extern short i_PCI1710_ClearAllCounterValue(IntPtr deviceHandle);

        /// <summary>
        /// Two filter setters exist. This one also takes PCIInputClock, while the EFG variant below
        /// takes only the filter byte.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_SetInputFilter")]
        public static extern short i_PCI1710_SetInputFilter(IntPtr deviceHandle, byte moduleNumber, byte PCIInputClock, byte filter);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_SetInputFilterEFG")]
        public static extern short i_PCI1710_SetInputFilterEFG(IntPtr deviceHandle, byte moduleNumber, byte filter);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ConfigDigitalChlUse")]
        public static extern short i_PCI1710_ConfigDigitalChlUse(IntPtr deviceHandle, byte moduleNumber, byte sourceSelect);

        /// <summary>
        /// Takes a compare value plus a hysteresis byte, whereas i_PCI1710_InitCompareLogic further
        /// down takes only the compare value.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_InitModuloCompareLogic")]
        public static extern short i_PCI1710_InitModuloCompareLogic(IntPtr deviceHandle, byte moduleNumber, uint compareValue, byte compareHysteresis);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ReadCompareLatchRegister")]
        public static extern short i_PCI1710_ReadCompareLatchRegister(IntPtr deviceHandle, byte moduleNumber, out uint latchValue);

        /// <summary>
        /// The same latchReg byte also appears in ReadLatchRegisterStatus and
        /// ReadLatchRegisterValue, so all three calls address a latch register the same way, by
        /// moduleNumber and latchReg.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_LatchCounter")]
        public static extern short i_PCI1710_LatchCounter(IntPtr deviceHandle, byte moduleNumber, byte latchReg);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ReadLatchRegisterStatus")]
        public static extern short i_PCI1710_ReadLatchRegisterStatus(IntPtr deviceHandle, byte moduleNumber, byte latchReg, out byte latchStatus);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ReadLatchRegisterValue")]
        public static extern short i_PCI1710_ReadLatchRegisterValue(IntPtr deviceHandle, byte moduleNumber, byte latchReg, out uint latchValue);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_EnableLatchInterrupt")]
        public static extern short i_PCI1710_EnableLatchInterrupt(IntPtr deviceHandle, byte moduleNumber);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_DisableLatchInterrupt")]
        public static extern short i_PCI1710_DisableLatchInterrupt(IntPtr deviceHandle, byte moduleNumber);

        /// <summary>
        /// Even the 16-bit read returns its value through a 32-bit uint, and selectedCounter
        /// chooses the counter. The 32-bit read below takes no counter selector.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_Read16BitCounterValue")]
        public static extern short i_PCI1710_Read16BitCounterValue(IntPtr deviceHandle, byte moduleNumber, byte selectedCounter, out uint counterValue);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_Read32BitCounterValue")]
        public static extern short i_PCI1710_Read32BitCounterValue(IntPtr deviceHandle, byte moduleNumber, out uint counterValue);

        /// <summary>
        /// Writes mirror the reads: the 16-bit form needs selectedCounter and takes a uint. The
        /// marshaler passes values above 0xFFFF through unchanged, so any range limit lies with the
        /// native side.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_Write16BitCounterValue")]
        public static extern short i_PCI1710_Write16BitCounterValue(IntPtr deviceHandle, byte moduleNumber, byte selectedCounter, uint writeValue);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_Write32BitCounterValue")]
        public static extern short i_PCI1710_Write32BitCounterValue(IntPtr deviceHandle, byte moduleNumber, uint writeValue);

        /// <summary>
        /// Index setup is spread over five single-byte settings. i_PCI1710_EnableIndex and
        /// i_PCI1710_DisableIndex below take only the handle and the module.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_InitIndex")]
        public static extern short i_PCI1710_InitIndex(IntPtr deviceHandle, byte moduleNumber, byte referenceAction, byte indexOperation, byte autoMode, byte interruptEnable);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_EnableIndex")]
        public static extern short i_PCI1710_EnableIndex(IntPtr deviceHandle, byte moduleNumber);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_DisableIndex")]
        public static extern short i_PCI1710_DisableIndex(IntPtr deviceHandle, byte moduleNumber);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_GetIndexStatus")]
        public static extern short i_PCI1710_GetIndexStatus(IntPtr deviceHandle, byte moduleNumber, out byte indexStatus);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_SetIndexAndReferenceSource")]
        public static extern short i_PCI1710_SetIndexAndReferenceSource(IntPtr deviceHandle, byte moduleNumber, byte sourceSelection);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_InitReference")]
        public static extern short i_PCI1710_InitReference(IntPtr deviceHandle, byte moduleNumber, byte referenceLevel);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_GetReferenceStatus")]
        public static extern short i_PCI1710_GetReferenceStatus(IntPtr deviceHandle, byte moduleNumber, out byte referenceStatus);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_GetUASStatus")]
        public static extern short i_PCI1710_GetUASStatus(IntPtr deviceHandle, byte moduleNumber, out byte UASStatus);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_GetCBStatus")]
        public static extern short i_PCI1710_GetCBStatus(IntPtr deviceHandle, byte moduleNumber, out byte CBStatus);

        /// <summary>
        /// Returns two status bytes, one named for counter 0 and one for counter 1, where
        /// i_PCI1710_GetCBStatus above returns a single byte.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_Get16BitCBStatus")]
        public static extern short i_PCI1710_Get16BitCBStatus(IntPtr deviceHandle, byte moduleNumber, out byte CBStatusCounter0, out byte CBStatusCounter1);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_GetUDStatus")]
        public static extern short i_PCI1710_GetUDStatus(IntPtr deviceHandle, byte moduleNumber, out byte UDStatus);

        /// <summary>
        /// Has the same managed shape and out name as i_PCI1710_GetUDStatus; only the native entry
        /// point differs.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_GetInterruptUDLatchedStatus")]
        public static extern short i_PCI1710_GetInterruptUDLatchedStatus(IntPtr deviceHandle, byte moduleNumber, out byte UDStatus);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_InitExternalStrobe")]
        public static extern short i_PCI1710_InitExternalStrobe(IntPtr deviceHandle, byte moduleNumber, byte externalStrobe, byte externalStrobeLevel);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_InitCompareLogic")]
        public static extern short i_PCI1710_InitCompareLogic(IntPtr deviceHandle, byte moduleNumber, uint compareValue);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_EnableCompareLogic")]
        public static extern short i_PCI1710_EnableCompareLogic(IntPtr deviceHandle, byte moduleNumber);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_DisableCompareLogic")]
        public static extern short i_PCI1710_DisableCompareLogic(IntPtr deviceHandle, byte moduleNumber);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_SetDigitalChlOn")]
        public static extern short i_PCI1710_SetDigitalChlOn(IntPtr deviceHandle, byte moduleNumber);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_SetDigitalChlOff")]
        public static extern short i_PCI1710_SetDigitalChlOff(IntPtr deviceHandle, byte moduleNumber);

        /// <summary>
        /// startValue is the only 32-bit argument. pulseEncoderNumber selects the encoder within
        /// the module and recurs in the enable, disable, status, read and write calls that follow.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_InitPulseEncoder")]
        public static extern short i_PCI1710_InitPulseEncoder(IntPtr deviceHandle, byte moduleNumber, byte pulseEncoderNumber, byte inputLevelSelection, byte triggerOutputAction, uint startValue);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_EnablePulseEncoder")]
        public static extern short i_PCI1710_EnablePulseEncoder(IntPtr deviceHandle, byte moduleNumber, byte pulseEncoderNumber, byte cycleSelection, byte interruptHandling);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_DisablePulseEncoder")]
        public static extern short i_PCI1710_DisablePulseEncoder(IntPtr deviceHandle, byte moduleNumber, byte pulseEncoderNumber);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ReadPulseEncoderStatus")]
        public static extern short i_PCI1710_ReadPulseEncoderStatus(IntPtr deviceHandle, byte moduleNumber, byte pulseEncoderNumber, out byte status);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ReadPulseEncoderValue")]
        public static extern short i_PCI1710_ReadPulseEncoderValue(IntPtr deviceHandle, byte moduleNumber, byte pulseEncoderNumber, out uint readValue);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_WritePulseEncoderValue")]
        public static extern short i_PCI1710_WritePulseEncoderValue(IntPtr deviceHandle, byte moduleNumber, byte pulseEncoderNumber, uint writeValue);

        /// <summary>
        /// Nine arguments, mostly plain bytes, must follow the native prototype's order exactly.
        /// Two byte arguments swapped by mistake still compile and marshal without complaint, so
        /// the call succeeds at the managed level with wrong settings.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_InitTimer")]
        public static extern short i_PCI1710_InitTimer(IntPtr deviceHandle, byte moduleNumber, byte timerNumber, byte timerMode, uint reloadValue, byte inputClockSelection, byte inputClockLevel, byte outputLevel, byte hardwareGateLevel);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_EnableTimer")]
        public static extern short i_PCI1710_EnableTimer(IntPtr deviceHandle, byte moduleNumber, byte timerNumber, byte interruptEnable);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_DisableTimer")]
        public static extern short i_PCI1710_DisableTimer(IntPtr deviceHandle, byte moduleNumber, byte timerNumber);

        /// <summary>
        /// Reads one timer, chosen by timerNumber. The All variant below fills a caller-supplied
        /// array instead.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ReadTimerValue")]
        public static extern short i_PCI1710_ReadTimerValue(IntPtr deviceHandle, byte moduleNumber, byte timerNumber, out uint timerValue);

        /// <summary>
        /// The uint[] is pinned and passed as a pointer to its first element, with no length. The
        /// caller must therefore allocate at least as many elements as the native function writes.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ReadAllTimerValue")]
        public static extern short i_PCI1710_ReadAllTimerValue(IntPtr deviceHandle, byte moduleNumber, uint[] timerValue);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_GetTimerOutputLevel")]
        public static extern short i_PCI1710_GetTimerOutputLevel(IntPtr deviceHandle, byte moduleNumber, byte timerNumber, out byte outputLevel);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_GetTimerProgressStatus")]
        public static extern short i_PCI1710_GetTimerProgressStatus(IntPtr deviceHandle, byte moduleNumber, byte timerNumber, out byte timerStatus);

        /// <summary>
        /// Has the same managed signature as i_PCI1710_GetTimerProgressStatus; only the entry point
        /// name differs.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_GetTimerProgressStatusEx")]
        public static extern short i_PCI1710_GetTimerProgressStatusEx(IntPtr deviceHandle, byte moduleNumber, byte timerNumber, out byte timerStatus);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_WriteTimerValue")]
        public static extern short i_PCI1710_WriteTimerValue(IntPtr deviceHandle, byte moduleNumber, byte timerNumber, uint value);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ReadDigitalInputs")]
        public static extern short i_PCI1710_ReadDigitalInputs(IntPtr deviceHandle, byte moduleNumber, out byte digitalInputs);

        /// <summary>
        /// The On and Off setters take the same argument shape, so choosing the entry point is the
        /// only difference between them.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_SetDigitalOutputsOn")]
        public static extern short i_PCI1710_SetDigitalOutputsOn(IntPtr deviceHandle, byte moduleNumber, byte digitalOutputs);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_SetDigitalOutputsOff")]
        public static extern short i_PCI1710_SetDigitalOutputsOff(IntPtr deviceHandle, byte moduleNumber, byte digitalOutputs);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_SetPortConfiguration")]
        public static extern short i_PCI1710_SetPortConfiguration(IntPtr deviceHandle, byte moduleNumber, byte portAMode, byte portBMode);

        /// <summary>
        /// The only output setting here without a module number; memoryFlag goes to the board
        /// through the handle alone.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_SetDigitalOutputMemory")]
        public static extern short i_PCI1710_SetDigitalOutputMemory(IntPtr deviceHandle, byte memoryFlag);

        /// <summary>
        /// Takes four port mode bytes, A to D, where i_PCI1710_SetPortConfiguration above takes
        /// two.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_InitTTLIODirection")]
        public static extern short i_PCI1710_InitTTLIODirection(IntPtr deviceHandle, byte moduleNumber, byte portAMode, byte portBMode, byte portCMode, byte portDMode);

        /// <summary>
        /// Three read granularities follow: one channel of a port, one whole port as a byte, and
        /// all ports as a single uint.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ReadTTLIOChannelValue")]
        public static extern short i_PCI1710_ReadTTLIOChannelValue(IntPtr deviceHandle, byte moduleNumber, byte portNbr, byte channelNbr, out byte value);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ReadTTLIOPortValue")]
        public static extern short i_PCI1710_ReadTTLIOPortValue(IntPtr deviceHandle, byte moduleNumber, byte portNbr, out byte value);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ReadTTLIOAllPortValue")]
        public static extern short i_PCI1710_ReadTTLIOAllPortValue(IntPtr deviceHandle, byte moduleNumber, out uint value);

        /// <summary>
        /// Two channel-setting forms exist. SetTTLIOChlOn and SetTTLIOChlOff address a channel by
        /// channelNbr alone, while SetTTLIOChannelOn and SetTTLIOChannelOff below add portNbr.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_SetTTLIOChlOn")]
        public static extern short i_PCI1710_SetTTLIOChlOn(IntPtr deviceHandle, byte moduleNumber, byte channelNbr);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_SetTTLIOChlOff")]
        public static extern short i_PCI1710_SetTTLIOChlOff(IntPtr deviceHandle, byte moduleNumber, byte channelNbr);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_SetTTLIOChannelOn")]
        public static extern short i_PCI1710_SetTTLIOChannelOn(IntPtr deviceHandle, byte moduleNumber, byte portNbr, byte channelNbr);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_SetTTLIOChannelOff")]
        public static extern short i_PCI1710_SetTTLIOChannelOff(IntPtr deviceHandle, byte moduleNumber, byte portNbr, byte channelNbr);

        /// <summary>
        /// Three length bytes and a counting mode configure decoding. The raw-data variant below
        /// keeps only profileLength and the two clock arguments.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_InitSSI")]
        public static extern short i_PCI1710_InitSSI(IntPtr deviceHandle, byte moduleNumber, byte profileLength, byte positionLength, byte turnCptLength, byte PCIInputClock, uint outputClock, byte countingMode);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_InitSSIRawData")]
        public static extern short i_PCI1710_InitSSIRawData(IntPtr deviceHandle, byte moduleNumber, byte profileLength, byte PCIInputClock, uint outputClock);

        /// <summary>
        /// Returns position and turn as two separate uints for the one SSI chosen by SSINbr.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_Read1SSIValue")]
        public static extern short i_PCI1710_Read1SSIValue(IntPtr deviceHandle, byte moduleNumber, byte SSINbr, out uint position, out uint turn);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_Read1SSIRawDataValue")]
        public static extern short i_PCI1710_Read1SSIRawDataValue(IntPtr deviceHandle, byte moduleNumber, byte SSINbr, out uint valueArray, byte arraySize);

        /// <summary>
        /// position and turn are caller-allocated arrays passed without a length. Each is pinned
        /// for the call, and both must be large enough for every value the native side writes.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ReadAllSSIValue")]
        public static extern short i_PCI1710_ReadAllSSIValue(IntPtr deviceHandle, byte moduleNumber, uint[] position, uint[] turn);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ReadAllSSIRawDataValue")]
        public static extern short i_PCI1710_ReadAllSSIRawDataValue(IntPtr deviceHandle, byte moduleNumber, out uint valueArray, byte arraySize);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ReadSSI1DigitalInput")]
        public static extern short i_PCI1710_ReadSSI1DigitalInput(IntPtr deviceHandle, byte moduleNumber, byte channel, out byte value);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ReadSSIAllDigitalInput")]
        public static extern short i_PCI1710_ReadSSIAllDigitalInput(IntPtr deviceHandle, byte moduleNumber, out byte value);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_SetSSIDigitalOutputOn")]
        public static extern short i_PCI1710_SetSSIDigitalOutputOn(IntPtr deviceHandle, byte moduleNumber);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_SetSSIDigitalOutputOff")]
        public static extern short i_PCI1710_SetSSIDigitalOutputOff(IntPtr deviceHandle, byte moduleNumber);

        /// <summary>
        /// Acquisition is exposed as separate start, status and value calls rather than a single
        /// read, so the caller sequences them itself, using the same moduleNumber in each.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_StartSSIAcquisition")]
        public static extern short i_PCI1710_StartSSIAcquisition(IntPtr deviceHandle, byte moduleNumber);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_GetSSIAcquisitionStatus")]
        public static extern short i_PCI1710_GetSSIAcquisitionStatus(IntPtr deviceHandle, byte moduleNumber, out byte status);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_GetSSIValue")]
        public static extern short i_PCI1710_GetSSIValue(IntPtr deviceHandle, byte moduleNumber, byte SSINumber, out uint position, out uint turn);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_GetSSIRawDataValue")]
        public static extern short i_PCI1710_GetSSIRawDataValue(IntPtr deviceHandle, byte moduleNumber, byte SSINumber, out uint valueArray, byte arraySize);

        /// <summary>
        /// The requested timing goes in by value and a second value comes back through realTiming.
        /// Only reading realTiming shows what this signature reports back.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_InitETM")]
        public static extern short i_PCI1710_InitETM(IntPtr deviceHandle, byte moduleNumber, byte clockSelection, byte timingUnit, uint timing, out uint realTiming);

        /// <summary>
        /// The ETM byte selects the unit within the module and is passed again to each ETM call
        /// below.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_EnableETM")]
        public static extern short i_PCI1710_EnableETM(IntPtr deviceHandle, byte moduleNumber, byte ETM, byte edgeLevel, byte triggerLevel, byte cycleMode, byte firstTriggerMode, byte interruptEnable);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_DisableETM")]
        public static extern short i_PCI1710_DisableETM(IntPtr deviceHandle, byte moduleNumber, byte ETM);

        /// <summary>
        /// Returns eight settings plus an enable flag through out parameters. Each out type must
        /// match the native width exactly, byte for one-byte values and uint for four-byte ones,
        /// because a mismatch still compiles but makes the native code write the wrong number of
        /// bytes.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_GetETMInitialisation")]
        public static extern short i_PCI1710_GetETMInitialisation(IntPtr deviceHandle, byte moduleNumber, byte ETM, out byte timingUnit, out uint timing, out byte edgeLevel, out byte triggerLevel, out byte cycleMode, out byte firstTriggerMode, out byte interruptEnable, out byte enable);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_GetETMProgressStatus")]
        public static extern short i_PCI1710_GetETMProgressStatus(IntPtr deviceHandle, byte moduleNumber, byte ETM, out byte ETMStatus);

        /// <summary>
        /// timeOut goes in by value, and ETMStatus arrives alongside ETMValue.
        /// i_PCI1710_ReadETMTotalTime below has the same shape.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ReadETMValue")]
        public static extern short i_PCI1710_ReadETMValue(IntPtr deviceHandle, byte moduleNumber, byte ETM, uint timeOut, out byte ETMStatus, out uint ETMValue);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ReadETMTotalTime")]
        public static extern short i_PCI1710_ReadETMTotalTime(IntPtr deviceHandle, byte moduleNumber, byte ETM, uint timeOut, out byte ETMStatus, out uint ETMValue);

        /// <summary>
        /// Same shape as i_PCI1710_ReadETMValue, but the result is an 8-byte double, marshaled
        /// directly as a blittable value.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ReadETMDutyCycleValue")]
        public static extern short i_PCI1710_ReadETMDutyCycleValue(IntPtr deviceHandle, byte moduleNumber, byte ETM, uint timeOut, out byte ETMStatus, out double dutyCycle);

        /// <summary>
        /// Splits one ETMValue into hour, minute, second, millisecond, microsecond and nanosecond
        /// parts. minute and second come back as bytes and the rest as uints, so these out types
        /// fix those widths.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ConvertETMValue")]
        public static extern short i_PCI1710_ConvertETMValue(IntPtr deviceHandle, byte moduleNumber, uint ETMValue, out uint hour, out byte minute, out byte second, out uint millisecond, out uint microsecond, out uint nanosecond);

        /// <summary>
        /// As with InitETM, the requested low and high timings go in by value, and realLowTiming
        /// and realHighTiming come back separately.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_InitPWM")]
        public static extern short i_PCI1710_InitPWM(IntPtr deviceHandle, byte moduleNumber, byte PWM, byte timingUnit, uint lowTiming, uint highTiming, out uint realLowTiming, out uint realHighTiming);

        /// <summary>
        /// Takes new timings but has no out values, so unlike i_PCI1710_InitPWM it reports nothing
        /// back about the timing applied.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_SetNewPWMTiming")]
        public static extern short i_PCI1710_SetNewPWMTiming(IntPtr deviceHandle, byte moduleNumber, byte PWM, byte timingUnit, uint lowTiming, uint highTiming);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_EnablePWM")]
        public static extern short i_PCI1710_EnablePWM(IntPtr deviceHandle, byte moduleNumber, byte PWM, byte startLevel, byte stopMode, byte stopLevel, byte externGate, byte interruptEnable);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_DisablePWM")]
        public static extern short i_PCI1710_DisablePWM(IntPtr deviceHandle, byte moduleNumber, byte PWM);

        /// <summary>
        /// Returns nine settings plus an enable flag, with the same width rules as
        /// i_PCI1710_GetETMInitialisation: bytes for the level and mode values, uints for the two
        /// timings.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_GetPWMInitialisation")]
        public static extern short i_PCI1710_GetPWMInitialisation(IntPtr deviceHandle, byte moduleNumber, byte PWM, out byte timingUnit, out uint lowTiming, out uint highTiming, out byte startLevel, out byte stopMode, out byte stopLevel, out byte externGate, out byte interruptEnable, out byte enable);

        /// <summary>
        /// From here on the module argument is named modulNbr. It sits in the same position and has
        /// the same byte type as moduleNumber elsewhere.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_GetPWMStatus")]
        public static extern short i_PCI1710_GetPWMStatus(IntPtr deviceHandle, byte modulNbr, byte PWM, out byte PWMOutputStatus, out byte externGateStatus);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ReadPWM1DigitalInput")]
        public static extern short i_PCI1710_ReadPWM1DigitalInput(IntPtr deviceHandle, byte modulNbr, byte inputChannel, out byte channelStatus);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_ReadPWMAllDigitalInputs")]
        public static extern short i_PCI1710_ReadPWMAllDigitalInputs(IntPtr deviceHandle, byte modulNbr, out byte inputStatus);

        /// <summary>
        /// One entry point takes a flag byte for both directions. The On and Off calls below take
        /// only the handle and modulNbr.
        /// </summary>
        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_EnableDisablePWMDigitalOutputManualSetting")]
        public static extern short i_PCI1710_EnableDisablePWMDigitalOutputManualSetting(IntPtr deviceHandle, byte modulNbr, byte flag);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_SetPWMDigitalOutputOn")]
        public static extern short i_PCI1710_SetPWMDigitalOutputOn(IntPtr deviceHandle, byte modulNbr);

        [DllImport("PCI1710.dll", EntryPoint = "i_PCI1710_SetPWMDigitalOutputOff")]
        public static extern short i_PCI1710_SetPWMDigitalOutputOff(IntPtr deviceHandle, byte modulNbr);
        #endregion
    }
}
