/*
 * Wraps one opened PCIe1711 board in an object. The static OpenBoard checks an index against
 * GetBoardCount and opens the board through the native imports. It returns an instance holding the
 * handle, or null with a console message on any failure. Every instance method then forwards its
 * arguments unchanged, with that handle prepended, and returns the native short status widened to
 * int. Interrupts flow the other way: once SetBoardIntRoutine registers this instance's callback,
 * the library calls InterruptFunction, which unpacks the raw argument block and raises
 * InterruptEventReceived.
 */
namespace PCIe1711_NET
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Payload of InterruptEventReceived, filled field by field by InterruptFunction; size always
    /// equals args.Length.
    /// </summary>
    public class InterruptEventArgs
    {
        /// <summary>
        /// True whenever the native overflow byte is nonzero.
        /// </summary>
        public bool fifoOverflow;
        public uint interruptSource;
        public uint interruptMask;
        public uint size;
        /// <summary>
        /// Each element is one 32-bit word decoded from the native argument buffer.
        /// </summary>
        public uint[] args;
    }

    public class PCIe1711
    {
        /// <summary>
        /// Board index given to OpenBoard; -1 before opening and after finalization.
        /// </summary>
        private int index;
        /// <summary>
        /// Native handle from OpenBoardViaIndex, passed first to every native call; IntPtr.Zero
        /// when the object is not open.
        /// </summary>
        private IntPtr handle;
        /// <summary>
        /// Kept in a field so the delegate lives as long as this instance, because after
        /// SetBoardIntRoutine the library holds only a raw pointer to it.
        /// </summary>
        private DllImport.InterruptFunctionEventHandler interruptFunctionHandler;
        /// <summary>
        /// One instance reused for every interrupt: subscribers receive the same object each time,
        /// and its fields are overwritten by the next interrupt, so copy out any values that must
        /// be kept.
        /// </summary>
        private InterruptEventArgs interruptEventArgs;

        public event InterruptEventHandler InterruptEventReceived;

        public delegate void InterruptEventHandler(object source, InterruptEventArgs eventArgs);

        /// <summary>
        /// Private, so OpenBoard is the only way to get an instance; its object initializer
        /// overwrites index and handle after these defaults are set. The callback delegate is bound
        /// here to this instance's InterruptFunction.
        /// </summary>
        private PCIe1711()
        {
            index = -1;
            handle = IntPtr.Zero;
            interruptEventArgs = new InterruptEventArgs();
            interruptFunctionHandler = new DllImport.InterruptFunctionEventHandler(InterruptFunction);
            GC.KeepAlive(interruptFunctionHandler);
        }

        /// <summary>
        /// Closes the handle when the garbage collector finalizes the object, the only place the
        /// handle is closed; the native status is ignored.
        /// </summary>
        ~PCIe1711()
        {
            DllImport.i_PCIe1711_CloseBoard(handle);
            index = -1;
            handle = IntPtr.Zero;
        }

        /// <summary>
        /// Returns null, not an exception, on each failure path, so callers must check the result
        /// before use.
        /// </summary>
        public static PCIe1711 OpenBoard(int index)
        {
            int numberOfBoards;
            IntPtr hdl = IntPtr.Zero;

            numberOfBoards = GetBoardCount();

            // -1 is GetBoardCount's failure value, distinct from a real count of 0.
            if (numberOfBoards == -1)
            {
                System.Console.WriteLine("GetBoardCount failed!");
                return null;
            }

            // With 2 boards, only 0 and 1 pass. Because the count fits in a byte, any index that
            // passes also survives the byte cast below unchanged.
            if (index < 0 || index >= numberOfBoards)
            {
                System.Console.WriteLine("Invalid index!");
                return null;
            }

            if (DllImport.i_PCIe1711_OpenBoardViaIndex((byte)index, out hdl) != 0)
            {
                System.Console.WriteLine("i_PCIe1711_OpenBoardViaIndex failed!");
                return null;
            }

            return new PCIe1711
            {
                index = index,
                handle = hdl
            };
        }

        /// <summary>
        /// Returns -1 when the native call reports a nonzero status, otherwise the count in the
        /// range 0 to 255.
        /// </summary>
        public static int GetBoardCount()
        {
            byte boardCount = 0;

            if (DllImport.i_PCIe1711_GetNumberOfBoards(out boardCount) != 0)
            {
                return -1;
            }

            return (int)boardCount;
        }

        #region "Interfacing with dll"

        protected virtual void OnInterruptEventReceived(InterruptEventArgs eventArgs)
        {
            // Call only if someone is subscribed to the event
            if (InterruptEventReceived != null)
            {
                InterruptEventReceived(this, eventArgs);
            }
        }

        /// <summary>
        /// Copies argsSize * 4 bytes from the native args pointer into a byte buffer, then decodes
        /// one uint per 4 bytes. With argsSize 3, 12 bytes are copied and words are read at offsets
        /// 0, 4 and 8. With argsSize 0 nothing is copied and the event is still raised with an
        /// empty args array.
        /// </summary>
        private void InterruptFunction(IntPtr handle, byte overflow, UInt32 source, UInt32 mask, IntPtr args, UInt32 argsSize)
        {
            byte[] tampon = new byte[argsSize * 4];

            interruptEventArgs.fifoOverflow = (overflow != 0);
            interruptEventArgs.interruptSource = source;
            interruptEventArgs.interruptMask = mask;
            interruptEventArgs.size = argsSize;
            interruptEventArgs.args = new uint[argsSize];

            // The pointer is only read here, during the callback; the decoded words live in
            // managed memory afterwards.
            Marshal.Copy(args, tampon, 0, (int)(argsSize * 4));

            for (int i = 0; i < argsSize; i++)
            {
                // BitConverter reads in the machine's byte order, so the words keep the layout the
                // native side wrote.
                interruptEventArgs.args[i] = BitConverter.ToUInt32(tampon, i * 4);
            }

            OnInterruptEventReceived(interruptEventArgs);
        }
        #endregion

        #region "Hardware initialisation, counters & indexes"

        /// <summary>
        /// Passes the stored delegate field rather than a new delegate, so what the library calls
        /// stays reachable; InterruptEventReceived fires only after this returns 0.
        /// </summary>
        public int SetBoardIntRoutine()
        {
            return DllImport.i_PCIe1711_SetBoardIntRoutine(handle, interruptFunctionHandler);
        }

        /// <summary>
        /// After this, InterruptFunction is no longer called for this board.
        /// </summary>
        public int ResetBoardIntRoutine()
        {
            return DllImport.i_PCIe1711_ResetBoardIntRoutine(handle);
        }

        public int InitCounter(byte moduleNbr, byte counterRange, byte firstCounterModus, byte firstCounterOption, byte secondCounterModus, byte secondCounterOption)
        {
            return DllImport.i_PCIe1711_InitCounter(handle, moduleNbr, counterRange, firstCounterModus, firstCounterOption, secondCounterModus, secondCounterOption);
        }

        public int ClearCounterValue(byte moduleNbr)
        {
            return DllImport.i_PCIe1711_ClearCounterValue(handle, moduleNbr);
        }

        public int EnableLatchInterrupt(byte moduleNbr)
        {
            return DllImport.i_PCIe1711_EnableLatchInterrupt(handle, moduleNbr);
        }

        public int DisableLatchInterrupt(byte moduleNbr)
        {
            return DllImport.i_PCIe1711_DisableLatchInterrupt(handle, moduleNbr);
        }

        /// <summary>
        /// Even a 16-bit reading is returned in a UInt32 out value.
        /// </summary>
        public int Read16BitCounterValue(byte moduleNbr, byte selectedCounter, out UInt32 counterValue)
        {
            return DllImport.i_PCIe1711_Read16BitCounterValue(handle, moduleNbr, selectedCounter, out counterValue);
        }

        public int Read32BitCounterValue(byte moduleNbr, out UInt32 counterValue)
        {
            return DllImport.i_PCIe1711_Read32BitCounterValue(handle, moduleNbr, out counterValue);
        }

        public int InitExternalStrobe(byte moduleNbr, byte externalStrobe, byte externalStrobeLevel)
        {
            return DllImport.i_PCIe1711_InitExternalStrobe(handle, moduleNbr, externalStrobe, externalStrobeLevel);
        }

        public int EnableCompareLogic(byte moduleNbr)
        {
            return DllImport.i_PCIe1711_EnableCompareLogic(handle, moduleNbr);
        }

        public int DisableCompareLogic(byte moduleNbr)
        {
            return DllImport.i_PCIe1711_DisableCompareLogic(handle, moduleNbr);
        }

        public int InitModuloCompareLogic(byte moduleIndex, UInt32 compareValue, byte compareHysteresis)
        {
            return DllImport.i_PCIe1711_InitModuloCompareLogic(handle, moduleIndex, compareValue, compareHysteresis);
        }

        public int SetIntervalWithOffset(byte moduleIndex, UInt32 beginValue, UInt32 endValue, UInt32 offset)
        {
            return DllImport.i_PCIe1711_SetIntervalWithOffset(handle, moduleIndex, beginValue, endValue, offset);
        }

        public int ConfigDigitalChlUse(byte moduleIndex, byte sourceSelect)
        {
            return DllImport.i_PCIe1711_ConfigDigitalChlUse(handle, moduleIndex, sourceSelect);
        }

        public int SetLengthValueOutputH(byte moduleIndex, UInt32 lengthValue)
        {
            return DllImport.i_PCIe1711_SetLengthValueOutputH(handle, moduleIndex, lengthValue);
        }
        #endregion

        #region "PWM"

        public int SetDigitalOutputsOn(byte moduleNbr, byte digitalOutputs)
        {
            return DllImport.i_PCIe1711_SetDigitalOutputsOn(handle, moduleNbr, digitalOutputs);
        }

        public int SetDigitalOutputsOff(byte moduleNbr, byte digitalOutputs)
        {
            return DllImport.i_PCIe1711_SetDigitalOutputsOff(handle, moduleNbr, digitalOutputs);
        }

        public int SetPortConfiguration(byte moduleNbr, byte portAMode, byte PortBMode)
        {
            return DllImport.i_PCIe1711_SetPortConfiguration(handle, moduleNbr, portAMode, PortBMode);
        }

        /// <summary>
        /// The only wrapper with no module number; the setting is passed for the whole board.
        /// </summary>
        public int SetDigitalOutputMemory(byte DOMOnOff)
        {
            return DllImport.i_PCIe1711_SetDigitalOutputMemory(handle, DOMOnOff);
        }
        #endregion

        #region "Sin-CosEncoder"

        /// <summary>
        /// On return, MaxInputFrequency holds the limit the native library reports for this mode
        /// and resolution.
        /// </summary>
        public int SinCosInit(byte ModuleIndex, byte ChannelIndex, byte Mode, UInt32 Resolution, out UInt32 MaxInputFrequency)
        {
            return DllImport.i_PCIe1711_SinCosInit(handle, ModuleIndex, ChannelIndex, Mode, Resolution, out MaxInputFrequency);
        }

        /// <summary>
        /// Two separate outputs: RawValue is the reading and Error the native error word, apart
        /// from the int status.
        /// </summary>
        public int SinCosRead(byte ModuleIndex, byte ChannelIndex, out UInt32 RawValue, out UInt32 Error)
        {
            return DllImport.i_PCIe1711_SinCosRead(handle, ModuleIndex, ChannelIndex, out RawValue, out Error);
        }

        public int SinCosRelease(byte ModuleIndex, byte ChannelIndex)
        {
            return DllImport.i_PCIe1711_SinCosRelease(handle, ModuleIndex, ChannelIndex);
        }

        /// <summary>
        /// Pair with SinCosDisableAndReleaseHardwareTrigger on the same module and channel.
        /// </summary>
        public int SinCosInitAndEnableHardwareTrigger(byte ModuleIndex, byte ChannelIndex, UInt32 EdgeSelection, UInt32 CountValue, UInt32 EnableHardwareTriggerInterrupt)
        {
            return DllImport.i_PCIe1711_SinCosInitAndEnableHardwareTrigger(handle, ModuleIndex, ChannelIndex, EdgeSelection, CountValue, EnableHardwareTriggerInterrupt);
        }

        public int SinCosDisableAndReleaseHardwareTrigger(byte ModuleIndex, byte ChannelIndex)
        {
            return DllImport.i_PCIe1711_SinCosDisableAndReleaseHardwareTrigger(handle, ModuleIndex, ChannelIndex);
        }

        public int SinCosInitAndEnableIndex(byte ModuleIndex, byte ChannelIndex, UInt32 EdgeSelection, UInt32 IndexActionSelection, UInt32 IndexActionMode, UInt32 EnableIndexInterrupt)
        {
            return DllImport.i_PCIe1711_SinCosInitAndEnableIndex(handle, ModuleIndex, ChannelIndex, EdgeSelection, IndexActionSelection, IndexActionMode, EnableIndexInterrupt);
        }

        public int SinCosDisableAndReleaseIndex(byte ModuleIndex, byte ChannelIndex)
        {
            return DllImport.i_PCIe1711_SinCosDisableAndReleaseIndex(handle, ModuleIndex, ChannelIndex);
        }

        public int SinCosInitAndEnableCompare(byte ModuleIndex, byte ChannelIndex, UInt32 CompareMode, UInt32 CompareValue, UInt32 EnableCompareInterrupt)
        {
            return DllImport.i_PCIe1711_SinCosInitAndEnableCompare(handle, ModuleIndex, ChannelIndex, CompareMode, CompareValue, EnableCompareInterrupt);
        }

        public int SinCosDisableAndReleaseCompare(byte ModuleIndex, byte ChannelIndex)
        {
            return DllImport.i_PCIe1711_SinCosDisableAndReleaseCompare(handle, ModuleIndex, ChannelIndex);
        }
        #endregion

        #region "Acquisition Card"

        /// <summary>
        /// Start and NbrData go to the native side unchanged; stop with StopDigitalAcquisition
        /// using the same module index.
        /// </summary>
        public int InitAndStartDigitalAcquisition(byte ModuleIndex, byte Start, UInt32 TimePeriod, UInt32 NbrData)
        {
            return DllImport.i_PCIe1711_InitAndStartDigitalAcquisition(handle, ModuleIndex, Start, TimePeriod, NbrData);
        }

        public int StopDigitalAcquisition(byte ModuleIndex)
        {
            return DllImport.i_PCIe1711_StopDigitalAcquisition(handle, ModuleIndex);
        }

        #endregion
    }
}
