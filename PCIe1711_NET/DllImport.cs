/*
 * Declares the managed P/Invoke surface of the native PCIe1711.dll, with one static extern method
 * per exported function, plus the delegate type that the library calls back on interrupts. Each
 * import names its export through an explicit EntryPoint and returns a short status code, which
 * the PCIe1711 wrapper treats as success only when it is 0. A handle obtained from
 * OpenBoardViaIndex is passed as the first argument of every later call and is released by
 * CloseBoard. Out parameters are filled by the native side.
 */
using System;
using System.Runtime.InteropServices;

namespace PCIe1711_NET
{
    /// <summary>
    /// Holds no state: only the callback type and the static extern declarations, so nothing here
    /// needs creating or disposing.
    /// </summary>
    public class DllImport
    {
        #region delegate
        /// <summary>
        /// Callback signature the native library invokes on an interrupt. StdCall must match the
        /// native caller. argsSize is counted in 32-bit words, as PCIe1711.InterruptFunction copies
        /// argsSize * 4 bytes from args.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void InterruptFunctionEventHandler(IntPtr handle, byte overflow, UInt32 source, UInt32 mask, IntPtr args, UInt32 argsSize);
        #endregion

        #region Function import from PCIe1711.dll
        /// <summary>
        /// The count comes back in a byte, so at most 255 boards can be reported.
        /// </summary>
        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_GetNumberOfBoards")]
        public static extern short i_PCIe1711_GetNumberOfBoards(out byte pb_NbrOfBoards);

        /// <summary>
        /// Takes the board index as a byte; on success (status 0) ph_DeviceHandle holds the handle
        /// used by every call below.
        /// </summary>
        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_OpenBoardViaIndex")]
        public static extern short i_PCIe1711_OpenBoardViaIndex(byte b_BoardIndex, out IntPtr ph_DeviceHandle);

        /// <summary>
        /// Ends the use of a handle from OpenBoardViaIndex.
        /// </summary>
        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_CloseBoard")]
        public static extern short i_PCIe1711_CloseBoard(IntPtr h_DeviceHandle);

        /// <summary>
        /// MarshalAs FunctionPtr hands the library a raw function pointer, so the managed delegate
        /// must stay reachable for as long as the routine is installed, or the callback could
        /// target a collected delegate.
        /// </summary>
        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_SetBoardIntRoutine")]
        public static extern short i_PCIe1711_SetBoardIntRoutine(IntPtr h_DeviceHandle, [MarshalAs(UnmanagedType.FunctionPtr)] DllImport.InterruptFunctionEventHandler interruptFunction);

        /// <summary>
        /// Undoes SetBoardIntRoutine for this handle, so the library stops calling the delegate.
        /// </summary>
        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_ResetBoardIntRoutine")]
        public static extern short i_PCIe1711_ResetBoardIntRoutine(IntPtr h_DeviceHandle);

        /// <summary>
        /// Takes one modus/option byte pair for each of the module's two counters, besides the
        /// range byte.
        /// </summary>
        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_InitCounter")]
        public static extern short i_PCIe1711_InitCounter(IntPtr deviceHandle, byte moduleNumber, byte counterRange,
            byte firstCounterModus, byte firstCounterOption, byte secondCounterModus, byte secondCounterOption);

        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_ClearCounterValue")]
        public static extern short i_PCIe1711_ClearCounterValue(IntPtr deviceHandle, byte moduleNumber);

        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_EnableLatchInterrupt")]
        public static extern short i_PCIe1711_EnableLatchInterrupt(IntPtr deviceHandle, byte moduleNumber);

        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_DisableLatchInterrupt")]
        public static extern short i_PCIe1711_DisableLatchInterrupt(IntPtr deviceHandle, byte moduleNumber);

        /// <summary>
        /// Unlike the 32-bit read, takes a selectedCounter byte to choose which counter is read;
        /// the value still arrives in a uint.
        /// </summary>
        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_Read16BitCounterValue")]
        public static extern short i_PCIe1711_Read16BitCounterValue(IntPtr deviceHandle, byte moduleNumber, byte selectedCounter, out uint counterValue);

        /// <summary>
        /// Reads the module's counter as one 32-bit value, with no counter selector.
        /// </summary>
        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_Read32BitCounterValue")]
        public static extern short i_PCIe1711_Read32BitCounterValue(IntPtr deviceHandle, byte moduleNumber, out uint counterValue);

        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_InitExternalStrobe")]
        public static extern short i_PCIe1711_InitExternalStrobe(IntPtr deviceHandle, byte moduleNumber, byte externalStrobe, byte externalStrobeLevel);

        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_EnableCompareLogic")]
        public static extern short i_PCIe1711_EnableCompareLogic(IntPtr deviceHandle, byte moduleNumber);

        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_DisableCompareLogic")]
        public static extern short i_PCIe1711_DisableCompareLogic(IntPtr deviceHandle, byte moduleNumber);

        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_InitModuloCompareLogic")]
        public static extern short i_PCIe1711_InitModuloCompareLogic(IntPtr deviceHandle, byte moduleNumber, uint compareValue, byte compareHysteresis);

        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_SetIntervalWithOffset")]
        public static extern short i_PCIe1711_SetIntervalWithOffset(IntPtr deviceHandle, byte moduleNumber, uint beginValue, uint endValue, uint offset);

        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_ConfigDigitalChlUse")]
        public static extern short i_PCIe1711_ConfigDigitalChlUse(IntPtr deviceHandle, byte moduleNumber, byte sourceSelect);

        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_SetLengthValueOutputH")]
        public static extern short i_PCIe1711_SetLengthValueOutputH(IntPtr deviceHandle, byte moduleNumber, uint lengthValue);

        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_SetDigitalOutputsOn")]
        public static extern short i_PCIe1711_SetDigitalOutputsOn(IntPtr deviceHandle, byte moduleNumber, byte digitalOutputs);

        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_SetDigitalOutputsOff")]
        public static extern short i_PCIe1711_SetDigitalOutputsOff(IntPtr deviceHandle, byte moduleNumber, byte digitalOutputs);

        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_SetPortConfiguration")]
        public static extern short i_PCIe1711_SetPortConfiguration(IntPtr deviceHandle, byte moduleNumber, byte portAMode, byte portBMode);

        /// <summary>
        /// Besides GetNumberOfBoards, this is the only import with no module number, so the setting
        /// is passed for the board as a whole.
        /// </summary>
        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_SetDigitalOutputMemory")]
        public static extern short i_PCIe1711_SetDigitalOutputMemory(IntPtr deviceHandle, byte DOMOnOff);

        /// <summary>
        /// Sin-cos calls address a channel by module and channel index; this one also returns the
        /// maximum input frequency for the given mode and resolution through an out parameter.
        /// </summary>
        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_SinCosInit")]
        public static extern short i_PCIe1711_SinCosInit(IntPtr deviceHandle, byte moduleIndex, byte channelIndex, byte mode, uint resolution, out uint maxInputFrequency);

        /// <summary>
        /// Fills both the raw position value and an error word; the short return is a separate
        /// status.
        /// </summary>
        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_SinCosRead")]
        public static extern short i_PCIe1711_SinCosRead(IntPtr deviceHandle, byte moduleIndex, byte channelIndex, out uint rawValue, out uint error);

        /// <summary>
        /// Counterpart of SinCosInit for the same module and channel.
        /// </summary>
        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_SinCosRelease")]
        public static extern short i_PCIe1711_SinCosRelease(IntPtr deviceHandle, byte moduleIndex, byte channelIndex);

        /// <summary>
        /// Each InitAndEnable function below has a matching DisableAndRelease function taking the
        /// same module and channel index.
        /// </summary>
        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_SinCosInitAndEnableHardwareTrigger")]
        public static extern short i_PCIe1711_SinCosInitAndEnableHardwareTrigger(IntPtr deviceHandle, byte moduleIndex, byte channelIndex, uint edgeSelection, uint countValue, uint enableHardwareTriggerInterrupt);

        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_SinCosDisableAndReleaseHardwareTrigger")]
        public static extern short i_PCIe1711_SinCosDisableAndReleaseHardwareTrigger(IntPtr deviceHandle, byte moduleIndex, byte channelIndex);

        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_SinCosInitAndEnableIndex")]
        public static extern short i_PCIe1711_SinCosInitAndEnableIndex(IntPtr deviceHandle, byte moduleIndex, byte channelIndex, uint edgeSelection, uint indexActionSelection, uint indexActionMode, uint enableIndexInterrupt);

        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_SinCosDisableAndReleaseIndex")]
        public static extern short i_PCIe1711_SinCosDisableAndReleaseIndex(IntPtr deviceHandle, byte moduleIndex, byte channelIndex);

        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_SinCosInitAndEnableCompare")]
        public static extern short i_PCIe1711_SinCosInitAndEnableCompare(IntPtr deviceHandle, byte moduleIndex, byte channelIndex, uint compareMode, uint compareValue, uint enableCompareInterrupt);

        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_SinCosDisableAndReleaseCompare")]
        public static extern short i_PCIe1711_SinCosDisableAndReleaseCompare(IntPtr deviceHandle, byte moduleIndex, byte channelIndex);

        /// <summary>
        /// Starts acquisition on one module; StopDigitalAcquisition below takes the same module
        /// index.
        /// </summary>
        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_InitAndStartDigitalAcquisition")]
        public static extern short i_PCIe1711_InitAndStartDigitalAcquisition(IntPtr deviceHandle, byte moduleIndex, byte start, uint timePeriod, uint nbrData);

        [DllImport("PCIe1711.dll", EntryPoint = "i_PCIe1711_StopDigitalAcquisition")]
        public static extern short i_PCIe1711_StopDigitalAcquisition(IntPtr deviceHandle, byte moduleIndex);
        #endregion
    }
}
