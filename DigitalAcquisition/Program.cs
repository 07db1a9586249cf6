/*
 * Opens a PCIe1711 board, starts a timed digital acquisition on one module and prints each
 * interrupt the board raises, together with its data words. The static board field is shared by
 * both methods: InitAndStartDigitalAcquisition sets it, and StopDigitalAcquisition needs it,
 * returning -1 while it is still null. The test routine starts the acquisition, waits for a key
 * while interrupts arrive through board_EventReceived, then stops the same module.
 */
using System;
using PCIe1711_NET;
using System.Runtime.CompilerServices;

namespace DigitalAcquisition
{
    public class pcie1711
    {
        /// <summary>
        /// Static, so every pcie1711 instance uses one board; it stays null until OpenBoard
        /// succeeds.
        /// </summary>
        public static PCIe1711 board;

        private const byte DefaultModuleIndex = 15;
        private const byte defaultStart       = 1;
        private byte ModuleIndex;
        private byte Start = 1;
        private UInt32 NbrData = 128;
        private UInt32 TimePeriod = 500;
        /// <summary>
        /// irqCount counts every interrupt since the last start, while printCount cycles from 1 up
        /// to printFrequency and is then reset.
        /// </summary>
        private int irqCount;
        private int printCount;
        private int printFrequency = 1;
        /// <summary>
        /// Cleared both by Ctrl+C and by a nonzero interrupt mask.
        /// </summary>
        public static bool running = true;

        /// <summary>
        /// NbrData and TimePeriod are zeroed here, overriding their 128 and 500 initializers. Each
        /// new instance adds another Ctrl+C handler.
        /// </summary>
        public pcie1711()
        {
            this.ModuleIndex    = pcie1711.DefaultModuleIndex;
            this.Start          = pcie1711.defaultStart;
            this.NbrData        = 0;
            this.TimePeriod     = 0;
            irqCount            = 0;

            Console.CancelKeyPress += new ConsoleCancelEventHandler(CtrlHandler);
        }

        /// <summary>
        /// args.Cancel is left false, so after this handler runs the .NET runtime still ends the
        /// process.
        /// </summary>
        private static void CtrlHandler(object sender, ConsoleCancelEventArgs args)
        {
            Console.WriteLine("\nCtrl+C pressed\n");
            running = false;
        }

        /// <summary>
        /// With printFrequency 3, interrupts 1 and 2 print no header, interrupt 3 prints one and
        /// resets printCount to 0. The data words are printed on every interrupt, whatever
        /// printFrequency is.
        /// </summary>
        private void board_EventReceived(Object source, InterruptEventArgs args)
        {
            printCount++;
            irqCount++;

            if(printCount == printFrequency)
            {
                Console.WriteLine("\nInterrupt #{0}:",irqCount);
                Console.WriteLine("  InterruptSource: 0x{0:X}",args.interruptSource);
                Console.WriteLine("  InterruptMask  : 0x{0:X}",args.interruptMask);
                Console.WriteLine("  ArgsSize       : 0x{0:X}",args.size);
            }

            if(args.interruptMask != 0)
            {
                Console.WriteLine("Issue with interruptMask: 0x{0:X}",args.interruptMask);
                running = false;
                // The reset is repeated before this early return so that the print cycle stays
                // aligned.
                if(printCount == printFrequency) printCount = 0;
                return;
            }

            if(args.size > 0)
            {
                // Reads args.size entries, so args.args must hold at least that many.
                for(uint i=0; i < args.size; i++)
                {
                    Console.WriteLine("0x{0:X}",args.args[i]);
                }
            }
            if(printCount == printFrequency) printCount = 0;
        }

        /// <summary>
        /// Returns 0 on success, -1 when the board cannot be opened or the interrupt routine fails,
        /// and -2 when the acquisition fails to start. The counters are reset on each call.
        /// </summary>
        public int InitAndStartDigitalAcquisition(
                                    byte    ModuleIndex,
                                    byte    Start,
                                    UInt32  TimePeriod,
                                    UInt32  NbrData)
        {
            int    Ret                 = 0;

            board = PCIe1711.OpenBoard(0);
            if(board == null)
            {
                Console.WriteLine("Issue while opening the board");
                Ret = -1;
                return Ret;
            }
            // The handler is subscribed before SetBoardIntRoutine and before the start, so the
            // first interrupts are not missed.
            board.InterruptEventReceived += new PCIe1711.InterruptEventHandler(board_EventReceived); 

            this.ModuleIndex = ModuleIndex;
            this.Start = Start;
            this.NbrData = NbrData;
            this.TimePeriod = TimePeriod;

            printCount  = 0;
            irqCount    = 0;

            Console.WriteLine("Acquisition parameters :\n");
            // The format pads to nine digits, so a TimePeriod of 500 prints as 000000500.
            Console.WriteLine("    ModuleIndex = {0:000000000}",ModuleIndex);
            Console.WriteLine("    Start       = {0:000000000}",Start);
            Console.WriteLine("    TimePeriod  = {0:000000000} us",TimePeriod);
            Console.WriteLine("    NbrData     = {0:000000000}",NbrData);

            // The interrupt routine has to be installed before the acquisition starts, so a
            // failure here skips the start.
            Ret = board.SetBoardIntRoutine();
            if (Ret != 0)
            {
                Console.WriteLine("Error i_PCIe1711_SetBoardIntRoutine {0}\n", Ret);
                Ret = -1;
                return Ret;
            }
            else
            {
                Console.WriteLine("i_PCIe1711_SetBoardIntRoutine OK\n");
                ///////////////////////////////
                // Init and start acquisition
                Ret = board.InitAndStartDigitalAcquisition(
                                                            ModuleIndex,
                                                            Start,
                                                            TimePeriod,
                                                            NbrData);

                if (Ret != 0)
                {
                    Console.WriteLine("i_PCIe1711_InitAndStartDigitalAcquisition Error : {0} for module {1}\n",
                            Ret, ModuleIndex);
                    Ret = -2;
                    return Ret;
                }
                else
                {
                    Console.WriteLine("i_PCIe1711_InitAndStartDigitalAcquisition OK\n");
                }       
            }
            return Ret;
        }

        /////////////////////////////
        // Stop acquisition
        public int StopDigitalAcquisition(byte ModuleIndex)
        {
            // Returns -1 both when no board was opened and when the driver reports a nonzero
            // result.
            int Ret = 0;
            if (board == null)
            {
                return -1;
            }
            Ret = board.StopDigitalAcquisition(ModuleIndex);
            if (Ret != 0)
            {
                Console.WriteLine("i_PCIe1711_StopDigitalAcquisition Error : {0} for module {1}\n",
                        Ret, ModuleIndex);
                Ret = -1;
            }
            return Ret;
        }
    }

    public class Program
    {
        static void Main(string[] args)
        {
            test();
        }
        /// <summary>
        /// Uses module 0, a 500 µs period and 128 data values. If initialization fails, the stop is
        /// attempted at once, and it is attempted again after the first keypress.
        /// </summary>
        private static int test() 
        {
            int Ret = 0;
            byte ModuleIndex  = 0;
            byte Start = 1;             // Start Acquisition 
            UInt32 TimePeriod = 500;    // in microseconds
            UInt32 NbrData    = 128;    // Number of acquisition

            Console.WriteLine("\n* * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * \n");
            Console.WriteLine(  "*                 DigitalAcquisition sample program                 * \n");
            Console.WriteLine(  "* * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * * \n");


            pcie1711 pcie1711 = new pcie1711();
            Ret = pcie1711.InitAndStartDigitalAcquisition(
                                        ModuleIndex,
                                        Start,
                                        TimePeriod,
                                        NbrData
                                    );

            if (Ret != 0)
            {
                Console.WriteLine("Error PCIe1711.InitAndStartDigitalAcquisition {0}\n", Ret);
                pcie1711.StopDigitalAcquisition(ModuleIndex);
            }
  
            Console.WriteLine("\nPress any key to end...");
            // Blocks while interrupts are printed from the handler.
            Console.ReadKey();

            // Runs even after a failed start; with a null board it simply returns -1.
            pcie1711.StopDigitalAcquisition(ModuleIndex);

            Console.WriteLine("\nPress any key to end...");
            Console.ReadKey();

            return Ret;
        }
    }
}
