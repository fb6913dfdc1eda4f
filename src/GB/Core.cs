using System;
using UnityEngine;
using GB.Graphics;
using GB.Input;

namespace GB
{
    /// <summary>
    /// The machine around the processor: registers, memory and cartridge, joypad, timers,
    /// interrupts and the LCD, run one frame at a time.
    /// </summary>
    public class Core
    {
        public bool initialized;
        public CPU cpu;
        public Memory memory;
        public Keyboard keyboard;
        public LCD lcd;
        /// <summary>
        /// Machine cycles of the current instruction, not yet given to the timers and the LCD.
        /// </summary>
        public long CPUTicks;
        /// <summary>
        /// The delayed enable of EI and RETI: 2, then 1 after that instruction, then IME on after
        /// the next one.
        /// </summary>
        public long untilEnable;
        public bool halt;
        /// <summary>
        /// 1 at normal speed, 2 at double speed.
        /// </summary>
        public long multiplier = 1;
        public bool cGBC;
        public bool IME;
        /// <summary>
        /// Bit 0 is set when the frame ends, which ends Run.
        /// </summary>
        public long stopEmulator;
        /// <summary>
        /// The next fetch leaves the program counter where it is, so that byte runs twice.
        /// </summary>
        public bool skipPCIncrement;

        /// <summary>
        /// Machine cycles per timer step for TAC bits 0-1.
        /// </summary>
        private static readonly long[] timerPeriods = { 256, 4, 16, 64 };
        private long dividerTicks;
        private long timerTicks;
        private long lcdTicks;

        public Core(TextAsset rom, Drawer drawer)
        {
            memory = new Memory(this, rom.bytes);
            keyboard = new Keyboard(this);
            lcd = new LCD(this, drawer);
        }

        /// <summary>
        /// Reads the cartridge and sets the state the machine has after start-up.
        /// </summary>
        public void Start()
        {
            memory.LoadCartridge();
            cGBC = (memory.Read(0x143) & 0x80) == 0x80;
            cpu = new CPU();
            memory.memory[0xFF40] = 0x91;
            memory.memory[0xFF47] = 0xFC;
            initialized = true;
        }

        /// <summary>
        /// Runs until the frame ends. A halt that the end of the frame cut short is taken up again
        /// by the next Run.
        /// </summary>
        public void Run()
        {
            stopEmulator &= ~0x1L;
            try
            {
                if (halt)
                {
                    MainVM.Execute(this, 0x76);
                    EndInstruction();
                }
                while ((stopEmulator & 0x1) == 0)
                {
                    Step();
                }
            }
            catch (Exception exception) when (exception.Message == "HALT_OVERRUN")
            {
            }
        }

        /// <summary>
        /// Takes a pending interrupt, or runs one instruction.
        /// </summary>
        private void Step()
        {
            long pending = memory.memory[0xFFFF] & memory.memory[0xFF0F] & 0x1F;
            if (IME && pending != 0)
            {
                // The lowest bit wins: VBlank, STAT, Timer, Serial, Joypad.
                int bit = 0;
                while ((pending & (1 << bit)) == 0)
                {
                    bit++;
                }
                IME = false;
                memory.memory[0xFF0F] &= ~(1L << bit);
                cpu.stackPointer = Utils.Unswtuw(cpu.stackPointer - 1);
                memory.Write(cpu.stackPointer, cpu.programCounter >> 8);
                cpu.stackPointer = Utils.Unswtuw(cpu.stackPointer - 1);
                memory.Write(cpu.stackPointer, cpu.programCounter & 0xFF);
                cpu.programCounter = 0x40 + 8 * bit;
                CPUTicks = 5;
                UpdateCore();
                return;
            }
            long op = memory.Read(cpu.programCounter);
            if (skipPCIncrement)
            {
                skipPCIncrement = false;
            }
            else
            {
                cpu.programCounter = (cpu.programCounter + 1) & 0xFFFF;
            }
            CPUTicks = TICKTables.primary[op];
            MainVM.Execute(this, op);
            EndInstruction();
        }

        private void EndInstruction()
        {
            if (untilEnable > 0 && --untilEnable == 0)
            {
                IME = true;
            }
            UpdateCore();
        }

        /// <summary>
        /// Gives the cycles in CPUTicks to the divider, the timer and the LCD, and clears them.
        /// The LCD keeps its own pace at double speed.
        /// </summary>
        public void UpdateCore()
        {
            long[] io = memory.memory;
            dividerTicks += CPUTicks;
            io[0xFF04] = (io[0xFF04] + dividerTicks / 64) & 0xFF;
            dividerTicks %= 64;
            if ((io[0xFF07] & 0x04) != 0)
            {
                timerTicks += CPUTicks;
                long period = timerPeriods[io[0xFF07] & 0x03];
                for (; timerTicks >= period; timerTicks -= period)
                {
                    io[0xFF05]++;
                    if (io[0xFF05] > 0xFF)
                    {
                        io[0xFF05] = io[0xFF06];
                        io[0xFF0F] |= 0x04;
                    }
                }
            }
            lcdTicks += CPUTicks;
            lcd.Update(lcdTicks / multiplier);
            lcdTicks %= multiplier;
            CPUTicks = 0;
        }
    }
}
