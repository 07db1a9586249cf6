/*
 * Wraps a native PCI1710 board library for managed callers. The static OpenBoard checks an index
 * against GetBoardCount, opens the board through DllImport, and returns an instance that holds the
 * native handle, or null after printing a console message. Most instance methods pass that handle
 * and their own arguments to the matching DllImport function and return the native int status
 * unchanged, with out parameters filled by the native side. Interrupts reach managed code through
 * one delegate per instance: SetBoardIntRoutine registers it, and InterruptFunction turns each
 * callback into an InterruptEventArgs raised as InterruptEventReceived. The finalizer is the only
 * place the handle is closed.
 */
using System;
using System.Runtime.InteropServices;
using PCI1710_NET;

namespace PCI1710_NET
{
    /// <summary>
    /// Carries the data of one interrupt callback. A PCI1710 instance reuses a single object of
    /// this class for every callback, so a handler that keeps the object will see later interrupts
    /// overwrite its fields.
    /// </summary>
    public class InterruptEventArgs
    {
        /// <summary>
        /// Set to true when the native callback reports a nonzero status. In that case the other
        /// fields are not updated and still hold the previous interrupt's values, or their defaults
        /// if no interrupt came before.
        /// </summary>
        public bool fifoOverflow;
        public uint interruptSource;
        public uint interruptMask;
        /// <summary>
        /// Count of 32-bit words in args, copied from the callback's argsSize.
        /// </summary>
        public uint size;
        /// <summary>
        /// Replaced with a new array on each non-overflow interrupt. A reference to an older array
        /// therefore keeps its contents, even though the object that contains it is reused.
        /// </summary>
        public uint[] args;
    }

    /// <summary>
    /// Instances can only be created through OpenBoard because the constructor is private. Each
    /// instance corresponds to one opened board handle.
    /// </summary>
    public class PCI1710
    {
        /// <summary>
        /// Board index given to OpenBoard. It is -1 before the object initializer sets it and after
        /// finalization. Nothing else in the class reads it.
        /// </summary>
        private int index;
        /// <summary>
        /// Native board handle from i_PCI1710_OpenBoardViaIndex. It is the first argument of every
        /// native call in the class except the two that enumerate and open boards.
        /// </summary>
        private IntPtr handle;
        /// <summary>
        /// Held in a field so the delegate stays reachable as long as this object does. Native code
        /// receives it in SetBoardIntRoutine and may call it at any time afterwards, and a
        /// collected delegate could not be called.
        /// </summary>
        DllImport.InterruptFunctionEventHandler interruptFunctionHandler;
        /// <summary>
        /// Single reusable argument object, refilled by InterruptFunction before each event.
        /// </summary>
        private InterruptEventArgs interruptEventArgs;

        /// <summary>
        /// Builds the interrupt plumbing. index and handle get their real values afterwards from
        /// the object initializer in OpenBoard, which runs after this body.
        /// </summary>
        private PCI1710()
        {
            index = -1;
            handle = IntPtr.Zero;
            interruptEventArgs = new InterruptEventArgs();
            interruptFunctionHandler = new DllImport.InterruptFunctionEventHandler(InterruptFunction);
            GC.KeepAlive(interruptFunctionHandler);
        }

        /// <summary>
        /// Handlers receive this instance as source and the shared InterruptEventArgs object.
        /// </summary>
        public delegate void InterruptEventHandler(object source, InterruptEventArgs eventArgs);
        /// <summary>
        /// Raised from InterruptFunction on the thread the native library uses to invoke the
        /// callback. It fires once for each overflow or nonzero-source interrupt.
        /// </summary>
        public event InterruptEventHandler InterruptEventReceived;

        /// <summary>
        /// Runs when the garbage collector finalizes the instance, and releases the board there.
        /// The class has no other close method, so the board stays open until this object is
        /// unreachable and finalized.
        /// </summary>
        ~PCI1710()
        {
            DllImport.i_PCI1710_CloseBoard(handle);
            index = -1;
            handle = IntPtr.Zero;
        }

        /// <summary>
        /// Returns an opened board or null; each failure path writes a message to the console
        /// instead of throwing. For example, with two boards installed, index 0 and 1 pass the
        /// range check, while index 2 or -1 is rejected before any native open call.
        /// </summary>
        public static PCI1710 OpenBoard(int index)
        {
            int boardCnt;
            IntPtr boardHandle = IntPtr.Zero;

            boardCnt = GetBoardCount();
            // GetBoardCount maps any nonzero native status to -1, so this is the enumeration
            // failure case.
            if (boardCnt == -1)
            {
                Console.WriteLine("GetBoardCount failed!");
                return null;
            }
            // With zero boards, boardCnt is 0 and every index fails this test.
            if (index < 0 || index >= boardCnt)
            {
                Console.WriteLine("Invalid index!");
                return null;
            }

            // The byte cast cannot truncate here, because index is below boardCnt, which came from
            // a byte and is at most 255. A nonzero native status counts as failure.
            if (DllImport.i_PCI1710_OpenBoardViaIndex((byte)index, out boardHandle) != 0)
            {
                Console.WriteLine("i_PCI1710_OpenBoardViaIndex failed!");
                return null;
            }

            // The object initializer assigns index and handle after the private constructor has
            // created the delegate and the argument object.
            return new PCI1710 { index = index, handle = boardHandle };
        }

        /// <summary>
        /// Returns the board count reported by the native library, which is 0 to 255 since it
        /// arrives as a byte. Returns -1 when the native call gives a nonzero status.
        /// </summary>
        public static int GetBoardCount()
        {
            byte boardCnt = 0;

            if (DllImport.i_PCI1710_GetNumberOfBoards(out boardCnt) != 0)
            {
                return -1;
            }

            return boardCnt;
        }

        /// <summary>
        /// Reads the native error text for this handle. The returned pointer is read as a
        /// null-terminated ANSI string and copied into a managed string; a zero pointer makes
        /// PtrToStringAnsi return null.
        /// </summary>
        public string GetLastError()
        {
            return Marshal.PtrToStringAnsi(DllImport.pc_PCI1710_GetLastError(handle));
        }

        /// <summary>
        /// Raises InterruptEventReceived with this instance as the source. With no subscribers, the
        /// interrupt data is dropped.
        /// </summary>
        protected virtual void OnInterruptEventReceived(InterruptEventArgs eventArgs)
        {
            if (InterruptEventReceived != null)
            {
                InterruptEventReceived(this, eventArgs);
            }
        }

        /// <summary>
        /// Callback invoked by the native library through interruptFunctionHandler. A nonzero
        /// status is reported as a FIFO overflow without touching the other fields. Otherwise an
        /// event is raised only when source has at least one bit set, so a call with zero status
        /// and zero source raises nothing.
        /// </summary>
        private void InterruptFunction(IntPtr handle, uint status, uint source, uint mask, uint argsSize, IntPtr args)
        {
            if (status != 0)
            {
                interruptEventArgs.fifoOverflow = true;
                OnInterruptEventReceived(interruptEventArgs);
            }
            else if ((source & 0xffffffff) != 0)
            {
                // Masking a uint with 0xffffffff keeps all 32 bits, so the preceding test is the
                // same as source != 0. The buffer holds argsSize words of four bytes each:
                // argsSize 3 gives 12 bytes.
                byte[] bufferBytes = new byte[argsSize * 4];
                interruptEventArgs.fifoOverflow = false;
                interruptEventArgs.interruptSource = source;
                interruptEventArgs.interruptMask = mask;
                interruptEventArgs.size = argsSize;
                // A fresh array each time, sized to this interrupt's word count.
                interruptEventArgs.args = new uint[argsSize];

                // Copies argsSize * 4 bytes from the native pointer, so args must point to at
                // least that many readable bytes. With argsSize 0 nothing is copied and args stays
                // an empty array.
                Marshal.Copy(args, bufferBytes, 0, (int)argsSize * 4);
                for (int i = 0; i < argsSize; i++)
                {
                    // Word i is built from bytes i*4 to i*4+3 in the machine's byte order. For
                    // argsSize 3, the words come from offsets 0, 4 and 8.
                    interruptEventArgs.args[i] = BitConverter.ToUInt32(bufferBytes, i * 4);
                }
                // Raised only after every word has been converted, so handlers see a complete args
                // array.
                OnInterruptEventReceived(interruptEventArgs);
            }
        }

        /******** General ********/
        public int SetBoardIntRoutine()
        {
            // Hands the stored delegate to the native library. This is the only place the delegate
            // is passed out, so InterruptEventReceived cannot fire before this call.
            return DllImport.i_PCI1710_SetBoardIntRoutine(handle, interruptFunctionHandler);
        }

        public int ResetBoardIntRoutine()
        {
            // Passes only the handle to the native reset call. The managed delegate stays
            // referenced by its field whatever the native side does.
            return DllImport.i_PCI1710_ResetBoardIntRoutine(handle);
        }

        public int ConfigureAllModule(byte[] fileName0, byte[] fileName1, byte[] fileName2, byte[] fileName3, out uint writeAddressError)
        {
            // The four file-name arrays go to native code exactly as given. No string encoding or
            // terminator is added here, so callers must build the bytes in the form the native
            // function expects. writeAddressError is written by the native call.
            return DllImport.i_PCI1710_ConfigureAllModule(handle, fileName0, fileName1, fileName2, fileName3, out writeAddressError);
        }

        public int GetBoardHardwareType(out byte hardwareType)
        {
            return DllImport.i_PCI1710_GetBoardHardwareType(handle, out hardwareType);
        }

        public int GetModuleConfiguration(byte uc_ModuleNbr, out uint pdw_ModuleConfiguration)
        {
            // The module number is forwarded as a byte, and the 32-bit configuration word comes
            // back through the out parameter.
            return DllImport.i_PCI1710_GetModuleConfiguration(handle, uc_ModuleNbr, out pdw_ModuleConfiguration);
        }

        public int GetMasterVersion(out uint masterVersion)
        {
            return DllImport.i_PCI1710_GetMasterVersion(handle, out masterVersion);
        }

        public int EepromWrite(uint dw_Offset, uint dw_EepromValue)
        {
            // Offset and value are forwarded unchanged; this wrapper enforces no range on
            // dw_Offset.
            return DllImport.i_PCI1710_EepromAMCCWrite(handle, dw_Offset, dw_EepromValue);
        }

        public int EepromRead(uint dw_Offset, out uint dw_Value)
        {
            return DllImport.i_PCI1710_EepromAMCCRead(handle, dw_Offset, out dw_Value);
        }

        /******** Counter Operation ********/
        public int InitCounter(byte moduleNumber, byte counterRange, byte firstCounterModus, byte firstCounterOption, byte secondCounterModus, byte secondCounterOption)
        {
            // Counter calls from here on take a module number and forward it unchanged. No method
            // in this class validates it, so range errors surface only through the returned native
            // status.
            return DllImport.i_PCI1710_InitCounter(handle, moduleNumber, counterRange, firstCounterModus, firstCounterOption, secondCounterModus, secondCounterOption);
        }

        public int CounterAutoTest(out byte testStatus)
        {
            return DllImport.i_PCI1710_CounterAutoTest(handle, out testStatus);
        }

        public int ClearCounterValue(byte moduleNumber)
        {
            return DllImport.i_PCI1710_ClearCounterValue(handle, moduleNumber);
        }

        public int ClearAllCounterValue()
        {
            // Takes no module number; the native call receives only the handle.
            return DllImport.i_PCI1710_ClearAllCounterValue(handle);
        }

        public int SetInputFilter(byte moduleNumber, byte PCIInputClock, byte filter)
        {
            return DllImport.i_PCI1710_SetInputFilter(handle, moduleNumber, PCIInputClock, filter);
        }

        public int SetInputFilterEFG(byte moduleNumber, byte filter)
        {
            return DllImport.i_PCI1710_SetInputFilterEFG(handle, moduleNumber, filter);
        }

        public int ConfigDigitalChlUse(byte moduleNumber, byte sourceSelect)
        {
            return DllImport.i_PCI1710_ConfigDigitalChlUse(handle, moduleNumber, sourceSelect);
        }

        public int InitModuloCompareLogic(byte moduleNumber, uint compareValue, byte compareHysteresis)
        {
            return DllImport.i_PCI1710_InitModuloCompareLogic(handle, moduleNumber, compareValue, compareHysteresis);
        }

        public int ReadCompareLatchRegister(byte moduleNumber, out uint latchValue)
        {
            return DllImport.i_PCI1710_ReadCompareLatchRegister(handle, moduleNumber, out latchValue);
        }

        public int LatchCounter(byte moduleNumber, byte latchReg)
        {
            // LatchCounter, ReadLatchRegisterStatus and ReadLatchRegisterValue share the latchReg
            // selector. The wrapper keeps no state between them, so any order they need is left to
            // the caller.
            return DllImport.i_PCI1710_LatchCounter(handle, moduleNumber, latchReg);
        }

        public int ReadLatchRegisterStatus(byte moduleNumber, byte latchReg, out byte latchStatus)
        {
            return DllImport.i_PCI1710_ReadLatchRegisterStatus(handle, moduleNumber, latchReg, out latchStatus);
        }

        public int ReadLatchRegisterValue(byte moduleNumber, byte latchReg, out uint latchValue)
        {
            return DllImport.i_PCI1710_ReadLatchRegisterValue(handle, moduleNumber, latchReg, out latchValue);
        }

        public int EnableLatchInterrupt(byte moduleNumber)
        {
            return DllImport.i_PCI1710_EnableLatchInterrupt(handle, moduleNumber);
        }

        public int DisableLatchInterrupt(byte moduleNumber)
        {
            return DllImport.i_PCI1710_DisableLatchInterrupt(handle, moduleNumber);
        }

        public int Read16BitCounterValue(byte moduleNumber, byte selectedCounter, out uint counterValue)
        {
            // selectedCounter picks one 16-bit counter, but the value still comes back in a uint.
            return DllImport.i_PCI1710_Read16BitCounterValue(handle, moduleNumber, selectedCounter, out counterValue);
        }

        public int Read32BitCounterValue(byte moduleNumber, out uint counterValue)
        {
            return DllImport.i_PCI1710_Read32BitCounterValue(handle, moduleNumber, out counterValue);
        }

        public int Write16BitCounterValue(byte moduleNumber, byte selectedCounter, uint writeValue)
        {
            return DllImport.i_PCI1710_Write16BitCounterValue(handle, moduleNumber, selectedCounter, writeValue);
        }

        public int Write32BitCounterValue(byte moduleNumber, uint writeValue)
        {
            return DllImport.i_PCI1710_Write32BitCounterValue(handle, moduleNumber, writeValue);
        }

        public int InitIndex(byte moduleNumber, byte referenceAction, byte indexOperation, byte autoMode, byte interruptEnable)
        {
            return DllImport.i_PCI1710_InitIndex(handle, moduleNumber, referenceAction, indexOperation, autoMode, interruptEnable);
        }

        public int EnableIndex(byte moduleNumber)
        {
            return DllImport.i_PCI1710_EnableIndex(handle, moduleNumber);
        }

        public int DisableIndex(byte moduleNumber)
        {
            return DllImport.i_PCI1710_DisableIndex(handle, moduleNumber);
        }

        public int GetIndexStatus(byte moduleNumber, out byte indexStatus)
        {
            return DllImport.i_PCI1710_GetIndexStatus(handle, moduleNumber, out indexStatus);
        }

        public int SetIndexAndReferenceSource(byte moduleNumber, byte sourceSelection)
        {
            return DllImport.i_PCI1710_SetIndexAndReferenceSource(handle, moduleNumber, sourceSelection);
        }

        public int InitReference(byte moduleNumber, byte referenceLevel)
        {
            return DllImport.i_PCI1710_InitReference(handle, moduleNumber, referenceLevel);
        }

        public int GetReferenceStatus(byte moduleNumber, out byte referenceStatus)
        {
            return DllImport.i_PCI1710_GetReferenceStatus(handle, moduleNumber, out referenceStatus);
        }

        public int GetUASStatus(byte moduleNumber, out byte UASStatus)
        {
            return DllImport.i_PCI1710_GetUASStatus(handle, moduleNumber, out UASStatus);
        }

        public int GetCBStatus(byte moduleNumber, out byte CBStatus)
        {
            return DllImport.i_PCI1710_GetCBStatus(handle, moduleNumber, out CBStatus);
        }

        public int Get16BitCBStatus(byte moduleNumber, out byte CBStatusCounter0, out byte CBStatusCounter1)
        {
            // Returns two status bytes in one native call, one for each 16-bit counter.
            return DllImport.i_PCI1710_Get16BitCBStatus(handle, moduleNumber, out CBStatusCounter0, out CBStatusCounter1);
        }

        public int GetUDStatus(byte moduleNumber, out byte UDStatus)
        {
            return DllImport.i_PCI1710_GetUDStatus(handle, moduleNumber, out UDStatus);
        }

        public int GetInterruptUDLatchedStatus(byte moduleNumber, out byte UDStatus)
        {
            return DllImport.i_PCI1710_GetInterruptUDLatchedStatus(handle, moduleNumber, out UDStatus);
        }

        public int InitExternalStrobe(byte moduleNumber, byte externalStrobe, byte externalStrobeLevel)
        {
            return DllImport.i_PCI1710_InitExternalStrobe(handle, moduleNumber, externalStrobe, externalStrobeLevel);
        }

        public int InitCompareLogic(byte moduleNumber, uint compareValue)
        {
            // compareValue is a full 32-bit value. Unlike InitModuloCompareLogic, there is no
            // hysteresis byte here.
            return DllImport.i_PCI1710_InitCompareLogic(handle, moduleNumber, compareValue);
        }

        public int EnableCompareLogic(byte moduleNumber)
        {
            return DllImport.i_PCI1710_EnableCompareLogic(handle, moduleNumber);
        }

        public int DisableCompareLogic(byte moduleNumber)
        {
            return DllImport.i_PCI1710_DisableCompareLogic(handle, moduleNumber);
        }

        public int SetDigitalChlOn(byte moduleNumber)
        {
            return DllImport.i_PCI1710_SetDigitalChlOn(handle, moduleNumber);
        }

        public int SetDigitalChlOff(byte moduleNumber)
        {
            return DllImport.i_PCI1710_SetDigitalChlOff(handle, moduleNumber);
        }

        /******** Pulse Encoder Operation ********/
        public int InitPulseEncoder(byte moduleNumber, byte pulseEncoderNumber, byte inputLevelSelection, byte triggerOutputAction, uint dw_StartValue)
        {
            // Pulse encoder calls identify an encoder by module number plus pulseEncoderNumber.
            // dw_StartValue is passed through as a 32-bit value.
            return DllImport.i_PCI1710_InitPulseEncoder(handle, moduleNumber, pulseEncoderNumber, inputLevelSelection, triggerOutputAction, dw_StartValue);
        }

        public int EnablePulseEncoder(byte moduleNumber, byte pulseEncoderNumber, byte cycleSelection, byte interruptHandling)
        {
            return DllImport.i_PCI1710_EnablePulseEncoder(handle, moduleNumber, pulseEncoderNumber, cycleSelection, interruptHandling);
        }

        public int DisablePulseEncoder(byte moduleNumber, byte pulseEncoderNumber)
        {
            return DllImport.i_PCI1710_DisablePulseEncoder(handle, moduleNumber, pulseEncoderNumber);
        }

        public int ReadPulseEncoderStatus(byte moduleNumber, byte pulseEncoderNumber, out byte status)
        {
            return DllImport.i_PCI1710_ReadPulseEncoderStatus(handle, moduleNumber, pulseEncoderNumber, out status);
        }

        public int ReadPulseEncoderValue(byte moduleNumber, byte pulseEncoderNumber, out uint readValue)
        {
            return DllImport.i_PCI1710_ReadPulseEncoderValue(handle, moduleNumber, pulseEncoderNumber, out readValue);
        }

        public int WritePulseEncoderValue(byte moduleNumber, byte pulseEncoderNumber, uint writeValue)
        {
            return DllImport.i_PCI1710_WritePulseEncoderValue(handle, moduleNumber, pulseEncoderNumber, writeValue);
        }

        /******** Timer Operation ********/
        public int InitTimer(byte moduleNumber, byte timerNumber, byte timerMode, uint reloadValue, byte inputClockSelection, byte inputClockLevel, byte outputLevel, byte hardwareGateLevel)
        {
            // All eight timer settings go to one native call in the order shown. Most share the
            // byte type, so swapping two of them still compiles.
            return DllImport.i_PCI1710_InitTimer(handle, moduleNumber, timerNumber, timerMode, reloadValue, inputClockSelection, inputClockLevel, outputLevel, hardwareGateLevel);
        }

        public int EnableTimer(byte moduleNumber, byte timerNumber, byte interruptEnable)
        {
            return DllImport.i_PCI1710_EnableTimer(handle, moduleNumber, timerNumber, interruptEnable);
        }

        public int DisableTimer(byte moduleNumber, byte timerNumber)
        {
            return DllImport.i_PCI1710_DisableTimer(handle, moduleNumber, timerNumber);
        }

        public int ReadTimerValue(byte moduleNumber, byte timerNumber, out uint timerValue)
        {
            return DllImport.i_PCI1710_ReadTimerValue(handle, moduleNumber, timerNumber, out timerValue);
        }

        public int ReadAllTimerValue(byte moduleNumber, uint[] timerValue)
        {
            // timerValue is a caller-allocated array handed to native code. This wrapper neither
            // allocates it nor checks its length.
            return DllImport.i_PCI1710_ReadAllTimerValue(handle, moduleNumber, timerValue);
        }

        public int GetTimerOutputLevel(byte moduleNumber, byte timerNumber, out byte outputLevel)
        {
            return DllImport.i_PCI1710_GetTimerOutputLevel(handle, moduleNumber, timerNumber, out outputLevel);
        }

        public int GetTimerProgressStatus(byte moduleNumber, byte timerNumber, out byte timerStatus)
        {
            return DllImport.i_PCI1710_GetTimerProgressStatus(handle, moduleNumber, timerNumber, out timerStatus);
        }

        public int GetTimerProgressStatusEx(byte moduleNumber, byte timerNumber, out byte timerStatus)
        {
            return DllImport.i_PCI1710_GetTimerProgressStatusEx(handle, moduleNumber, timerNumber, out timerStatus);
        }
        public int WriteTimerValue(byte moduleNumber, byte timerNumber, uint value)
        {
            return DllImport.i_PCI1710_WriteTimerValue(handle, moduleNumber, timerNumber, value);
        }

        public int ReadDigitalInputs(byte moduleNumber, out byte digitalInputs)
        {
            return DllImport.i_PCI1710_ReadDigitalInputs(handle, moduleNumber, out digitalInputs);
        }

        /******** Digital output Operation ********/
        public int SetDigitalOutputsOn(byte moduleNumber, byte digitalOutputs)
        {
            return DllImport.i_PCI1710_SetDigitalOutputsOn(handle, moduleNumber, digitalOutputs);
        }

        public int SetDigitalOutputsOff(byte moduleNumber, byte digitalOutputs)
        {
            return DllImport.i_PCI1710_SetDigitalOutputsOff(handle, moduleNumber, digitalOutputs);
        }

        /******** TTL I/O Operation ********/
        public int SetPortConfiguration(byte moduleNumber, byte portAMode, byte portBMode)
        {
            return DllImport.i_PCI1710_SetPortConfiguration(handle, moduleNumber, portAMode, portBMode);
        }

        public int SetDigitalOutputMemory(byte memoryFlag)
        {
            // Unlike the other TTL calls, this takes no module number; only the handle and the
            // flag are passed.
            return DllImport.i_PCI1710_SetDigitalOutputMemory(handle, memoryFlag);
        }

        public int InitTTLIODirection(byte moduleNumber, byte portAMode, byte portBMode, byte portCMode, byte portDMode)
        {
            // The modes for ports A to D go to the native library together in one call.
            return DllImport.i_PCI1710_InitTTLIODirection(handle, moduleNumber, portAMode, portBMode, portCMode, portDMode);
        }

        public int ReadTTLIOChannelValue(byte moduleNumber, byte portNbr, byte channelNbr, out byte value)
        {
            return DllImport.i_PCI1710_ReadTTLIOChannelValue(handle, moduleNumber, portNbr, channelNbr, out value);
        }

        public int ReadTTLIOPortValue(byte moduleNumber, byte portNbr, out byte value)
        {
            return DllImport.i_PCI1710_ReadTTLIOPortValue(handle, moduleNumber, portNbr, out value);
        }

        public int ReadTTLIOAllPortValue(byte moduleNumber, out uint value)
        {
            // All port values come back together as a single uint.
            return DllImport.i_PCI1710_ReadTTLIOAllPortValue(handle, moduleNumber, out value);
        }

        public int SetTTLIOChlOn(byte moduleNumber, byte channelNbr)
        {
            return DllImport.i_PCI1710_SetTTLIOChlOn(handle, moduleNumber, channelNbr);
        }

        public int SetTTLIOChlOff(byte moduleNumber, byte channelNbr)
        {
            return DllImport.i_PCI1710_SetTTLIOChlOff(handle, moduleNumber, channelNbr);
        }

        public int SetTTLIOChannelOn(byte moduleNumber, byte portNbr, byte channelNbr)
        {
            // Unlike SetTTLIOChlOn, this takes a port number as well as a channel number.
            return DllImport.i_PCI1710_SetTTLIOChannelOn(handle, moduleNumber, portNbr, channelNbr);
        }

        public int SetTTLIOChannelOff(byte moduleNumber, byte portNbr, byte channelNbr)
        {
            return DllImport.i_PCI1710_SetTTLIOChannelOff(handle, moduleNumber, portNbr, channelNbr);
        }

        /******** SSI Operation ********/
        public int InitSSI(byte moduleNumber, byte profileLength, byte positionLength, byte turnCptLength, byte PCIInputClock, uint outputClock, byte countingMode)
        {
            // outputClock is the only 32-bit setting; the other SSI settings are bytes, passed in
            // declaration order.
            return DllImport.i_PCI1710_InitSSI(handle, moduleNumber, profileLength, positionLength, turnCptLength, PCIInputClock, outputClock, countingMode);
        }

        public int InitSSIRawData(byte moduleNumber, byte profileLength, byte PCIInputClock, uint outputClock)
        {
            return DllImport.i_PCI1710_InitSSIRawData(handle, moduleNumber, profileLength, PCIInputClock, outputClock);
        }

        public int Read1SSIValue(byte moduleNumber, byte SSINbr, out uint position, out uint turn)
        {
            // Returns position and turn for one SSI channel as separate out values.
            return DllImport.i_PCI1710_Read1SSIValue(handle, moduleNumber, SSINbr, out position, out turn);
        }

        public int Read1SSIRawDataValue(byte moduleNumber, byte SSINbr, out uint valueArray, byte arraySize)
        {
            return DllImport.i_PCI1710_Read1SSIRawDataValue(handle, moduleNumber, SSINbr, out valueArray, arraySize);
        }

        public int ReadAllSSIValue(byte moduleNumber, uint[] position, uint[] turn)
        {
            // position and turn are caller-allocated arrays handed to native code as is; their
            // lengths are not checked here.
            return DllImport.i_PCI1710_ReadAllSSIValue(handle, moduleNumber, position, turn);
        }

        public int ReadAllSSIRawDataValue(byte moduleNumber, out uint valueArray, byte arraySize)
        {
            return DllImport.i_PCI1710_ReadAllSSIRawDataValue(handle, moduleNumber, out valueArray, arraySize);
        }

        public int ReadSSI1DigitalInput(byte moduleNumber, byte channel, out byte value)
        {
            return DllImport.i_PCI1710_ReadSSI1DigitalInput(handle, moduleNumber, channel, out value);
        }

        public int ReadSSIAllDigitalInput(byte moduleNumber, out byte value)
        {
            return DllImport.i_PCI1710_ReadSSIAllDigitalInput(handle, moduleNumber, out value);
        }

        public int SetSSIDigitalOutputOn(byte moduleNumber)
        {
            return DllImport.i_PCI1710_SetSSIDigitalOutputOn(handle, moduleNumber);
        }

        public int SetSSIDigitalOutputOff(byte moduleNumber)
        {
            return DllImport.i_PCI1710_SetSSIDigitalOutputOff(handle, moduleNumber);
        }

        public int StartSSIAcquisition(byte moduleNumber)
        {
            // StartSSIAcquisition, GetSSIAcquisitionStatus and GetSSIValue are separate native
            // calls. The wrapper keeps no state between them, so any order they need is left to
            // the caller.
            return DllImport.i_PCI1710_StartSSIAcquisition(handle, moduleNumber);
        }

        public int GetSSIAcquisitionStatus(byte moduleNumber, out byte status)
        {
            return DllImport.i_PCI1710_GetSSIAcquisitionStatus(handle, moduleNumber, out status);
        }

        public int GetSSIValue(byte moduleNumber, byte SSINumber, out uint position, out uint turn)
        {
            return DllImport.i_PCI1710_GetSSIValue(handle, moduleNumber, SSINumber, out position, out turn);
        }

        public int GetSSIRawDataValue(byte moduleNumber, byte SSINumber, out uint valueArray, byte arraySize)
        {
            return DllImport.i_PCI1710_GetSSIRawDataValue(handle, moduleNumber, SSINumber, out valueArray, arraySize);
        }

        /******** ETM Operation ********/
        public int InitETM(byte moduleNumber, byte clockSelection, byte timingUnit, uint timing, out uint realTiming)
        {
            // realTiming comes back from the native call next to the requested timing and is
            // returned without checks.
            return DllImport.i_PCI1710_InitETM(handle, moduleNumber, clockSelection, timingUnit, timing, out realTiming);
        }

        public int EnableETM(byte moduleNumber, byte ETM, byte edgeLevel, byte triggerLevel, byte cycleMode, byte firstTriggerMode, byte interruptEnable)
        {
            return DllImport.i_PCI1710_EnableETM(handle, moduleNumber, ETM, edgeLevel, triggerLevel, cycleMode, firstTriggerMode, interruptEnable);
        }

        public int DisableETM(byte moduleNumber, byte ETM)
        {
            return DllImport.i_PCI1710_DisableETM(handle, moduleNumber, ETM);
        }

        public int GetETMInitialisation(byte moduleNumber, byte ETM, out byte timingUnit, out uint timing, out byte edgeLevel, out byte triggerLevel, out byte cycleMode, out byte firstTriggerMode, out byte interruptEnable, out byte enable)
        {
            // Reads back the ETM's settings and enable flag through out parameters in one native
            // call.
            return DllImport.i_PCI1710_GetETMInitialisation(handle, moduleNumber, ETM, out timingUnit, out timing, out edgeLevel, out triggerLevel, out cycleMode, out firstTriggerMode, out interruptEnable, out enable);
        }

        public int GetETMProgressStatus(byte moduleNumber, byte ETM, out byte ETMStatus)
        {
            return DllImport.i_PCI1710_GetETMProgressStatus(handle, moduleNumber, ETM, out ETMStatus);
        }

        public int ReadETMValue(byte moduleNumber, byte ETM, uint timeOut, out byte ETMStatus, out uint ETMValue)
        {
            // timeOut is forwarded unchanged, and this method itself does no waiting. ETMStatus
            // and ETMValue are both outputs.
            return DllImport.i_PCI1710_ReadETMValue(handle, moduleNumber, ETM, timeOut, out ETMStatus, out ETMValue);
        }

        public int ReadETMTotalTime(byte moduleNumber, byte ETM, uint timeOut, out byte ETMStatus, out uint ETMValue)
        {
            return DllImport.i_PCI1710_ReadETMTotalTime(handle, moduleNumber, ETM, timeOut, out ETMStatus, out ETMValue);
        }

        public int ReadETMDutyCycleValue(byte moduleNumber, byte ETM, uint timeOut, out byte ETMStatus, out double dutyCycle)
        {
            // dutyCycle comes back as a double, unlike the integer outputs of the other ETM reads.
            return DllImport.i_PCI1710_ReadETMDutyCycleValue(handle, moduleNumber, ETM, timeOut, out ETMStatus, out dutyCycle);
        }

        public int ConvertETMValue(byte moduleNumber, uint ETMValue, out uint hour, out byte minute, out byte second, out uint millisecond, out uint microsecond, out uint nanosecond)
        {
            // The conversion into time parts is done entirely in native code. minute and second
            // come back as bytes, the other parts as uints.
            return DllImport.i_PCI1710_ConvertETMValue(handle, moduleNumber, ETMValue, out hour, out minute, out second, out millisecond, out microsecond, out nanosecond);
        }

        /******** PWM Operation ********/
        public int InitPWM(byte moduleNumber, byte PWM, byte timingUnit, uint lowTiming, uint highTiming, out uint realLowTiming, out uint realHighTiming)
        {
            // realLowTiming and realHighTiming are outputs returned beside the requested lowTiming
            // and highTiming.
            return DllImport.i_PCI1710_InitPWM(handle, moduleNumber, PWM, timingUnit, lowTiming, highTiming, out realLowTiming, out realHighTiming);
        }

        public int SetNewPWMTiming(byte moduleNumber, byte PWM, byte timingUnit, uint lowTiming, uint highTiming)
        {
            // Unlike InitPWM, this call returns no real timings.
            return DllImport.i_PCI1710_SetNewPWMTiming(handle, moduleNumber, PWM, timingUnit, lowTiming, highTiming);
        }

        public int EnablePWM(byte moduleNumber, byte PWM, byte startLevel, byte stopMode, byte stopLevel, byte externGate, byte interruptEnable)
        {
            return DllImport.i_PCI1710_EnablePWM(handle, moduleNumber, PWM, startLevel, stopMode, stopLevel, externGate, interruptEnable);
        }

        public int DisablePWM(byte moduleNumber, byte PWM)
        {
            return DllImport.i_PCI1710_DisablePWM(handle, moduleNumber, PWM);
        }

        public int GetPWMInitialisation(byte moduleNumber, byte PWM, out byte timingUnit, out uint lowTiming, out uint highTiming, out byte startLevel, out byte stopMode, out byte stopLevel,
                    out byte externGate, out byte interruptEnable, out byte enable)
        {
            return DllImport.i_PCI1710_GetPWMInitialisation(handle, moduleNumber, PWM, out timingUnit, out lowTiming, out highTiming, out startLevel, out stopMode, out stopLevel, out externGate, out interruptEnable, out enable);
        }

        public int GetPWMStatus(byte modulNbr, byte PWM, out byte PWMOutputStatus, out byte externGateStatus)
        {
            // These PWM calls name the module parameter modulNbr but forward it in the same
            // position as moduleNumber elsewhere.
            return DllImport.i_PCI1710_GetPWMStatus(handle, modulNbr, PWM, out PWMOutputStatus, out externGateStatus);
        }

        public int ReadPWM1DigitalInput(byte modulNbr, byte inputChannel, out byte channelStatus)
        {
            return DllImport.i_PCI1710_ReadPWM1DigitalInput(handle, modulNbr, inputChannel, out channelStatus);
        }

        public int ReadPWMAllDigitalInputs(byte modulNbr, out byte inputStatus)
        {
            return DllImport.i_PCI1710_ReadPWMAllDigitalInputs(handle, modulNbr, out inputStatus);
        }

        public int EnableDisablePWMDigitalOutputManualSetting(byte modulNbr, byte flag)
        {
            // flag is passed through unchanged; what each value selects is decided by the native
            // library.
            return DllImport.i_PCI1710_EnableDisablePWMDigitalOutputManualSetting(handle, modulNbr, flag);
        }

        public int SetPWMDigitalOutputOn(byte modulNbr)
        {
            return DllImport.i_PCI1710_SetPWMDigitalOutputOn(handle, modulNbr);
        }

        public int SetPWMDigitalOutputOff(byte modulNbr)
        {
            return DllImport.i_PCI1710_SetPWMDigitalOutputOff(handle, modulNbr);
        }

    }
}
