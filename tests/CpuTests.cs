using GB;
using UnityEngine;
using Xunit;

public class CpuTests
{
    [Fact]
    public void AluSetsFlagsFromNibblesAndBytes()
    {
        // ADD: half carry out of the low nibble; carry and zero from the byte.
        Core core = Machine.Run("3E0F C601 76");
        Assert.Equal(0x10, core.cpu.registerA);
        Assert.True(core.cpu.flagHalfCarry);
        Assert.False(core.cpu.flagCarry || core.cpu.flagZero || core.cpu.flagSubtract);
        core = Machine.Run("3EF0 C610 76");
        Assert.Equal(0x00, core.cpu.registerA);
        Assert.True(core.cpu.flagZero && core.cpu.flagCarry);
        // SUB borrows from bit 4; CP leaves A alone.
        core = Machine.Run("3E10 D601 76");
        Assert.Equal(0x0F, core.cpu.registerA);
        Assert.True(core.cpu.flagHalfCarry && core.cpu.flagSubtract);
        Assert.False(core.cpu.flagCarry);
        core = Machine.Run("3E10 FE20 76");
        Assert.Equal(0x10, core.cpu.registerA);
        Assert.True(core.cpu.flagCarry && core.cpu.flagSubtract);
        Assert.False(core.cpu.flagZero);
        // ADC and SBC take the carry in (SCF first).
        core = Machine.Run("37 3E0F CE00 76");
        Assert.Equal(0x10, core.cpu.registerA);
        Assert.True(core.cpu.flagHalfCarry);
        core = Machine.Run("37 3E00 DE00 76");
        Assert.Equal(0xFF, core.cpu.registerA);
        Assert.True(core.cpu.flagCarry && core.cpu.flagHalfCarry);
    }

    [Fact]
    public void DaaAdjustsAfterAdditionAndSubtraction()
    {
        // Low digit past 9 after ADD.
        Core core = Machine.Run("3E15 C627 27 76");
        Assert.Equal(0x42, core.cpu.registerA);
        Assert.False(core.cpu.flagCarry || core.cpu.flagHalfCarry);
        // Carry out of ADD: the high digit is adjusted and carry stays.
        core = Machine.Run("3E90 C690 27 76");
        Assert.Equal(0x80, core.cpu.registerA);
        Assert.True(core.cpu.flagCarry);
        // Past 0x99 gives 0 with zero and carry.
        core = Machine.Run("3E99 C601 27 76");
        Assert.Equal(0x00, core.cpu.registerA);
        Assert.True(core.cpu.flagZero && core.cpu.flagCarry);
        // After SUB the half carry and the carry correct downwards, and subtract stays.
        core = Machine.Run("3E42 D615 27 76");
        Assert.Equal(0x27, core.cpu.registerA);
        Assert.True(core.cpu.flagSubtract);
        core = Machine.Run("3E10 D620 27 76");
        Assert.Equal(0x90, core.cpu.registerA);
        Assert.True(core.cpu.flagCarry);
    }

    [Fact]
    public void SixteenBitAndStackOperations()
    {
        // PUSH BC, POP AF: the low nibble of the flag byte is dropped.
        Core core = Machine.Run("013412 C5 F1 F5 C1 76");
        Assert.Equal(0x12, core.cpu.registerA);
        Assert.True(core.cpu.flagHalfCarry && core.cpu.flagCarry);
        Assert.False(core.cpu.flagZero || core.cpu.flagSubtract);
        Assert.Equal(0x30, core.cpu.registerC);
        Assert.Equal(0xFFFE, core.cpu.stackPointer);
        // ADD HL: half carry out of bit 11, carry out of bit 15; INC BC wraps.
        core = Machine.Run("21FF0F 010100 09 76");
        Assert.Equal(0x1000, core.cpu.registersHL);
        Assert.True(core.cpu.flagHalfCarry);
        Assert.False(core.cpu.flagCarry);
        core = Machine.Run("210080 29 01FFFF 03 76");
        Assert.Equal(0x0000, core.cpu.registersHL);
        Assert.True(core.cpu.flagCarry);
        Assert.Equal(0x00, core.cpu.registerB + core.cpu.registerC);
        // ADD SP takes a signed byte; LD HL,SP+e leaves SP; LD (nn),SP stores low byte first.
        core = Machine.Run("31F8FF E808 F8FE 0800C0 76");
        Assert.Equal(0x0000, core.cpu.stackPointer);
        Assert.Equal(0xFFFE, core.cpu.registersHL);
        Assert.Equal(0x00, core.memory.Read(0xC000));
        core = Machine.Run("313412 0800C0 76");
        Assert.Equal(0x34, core.memory.Read(0xC000));
        Assert.Equal(0x12, core.memory.Read(0xC001));
    }

    [Fact]
    public void PrefixedOperationsAndTheirCycles()
    {
        // RLC H rotates the high byte of HL only.
        Core core = Machine.Run("213485 CB04 76");
        Assert.Equal(0x0B34, core.cpu.registersHL);
        Assert.True(core.cpu.flagCarry);
        core = Machine.Run("3E3C CB37 76");
        Assert.Equal(0xC3, core.cpu.registerA);
        // SRA keeps the sign bit; RR brings the carry in.
        core = Machine.Run("3E81 CB2F 37 06 02 CB18 76");
        Assert.Equal(0xC0, core.cpu.registerA);
        Assert.Equal(0x81, core.cpu.registerB);
        Assert.False(core.cpu.flagCarry);
        // BIT on (HL) only reads; SET writes back.
        core = Machine.Run("2100C0 3680 CB7E CBC6 76");
        Assert.False(core.cpu.flagZero);
        Assert.True(core.cpu.flagHalfCarry);
        Assert.Equal(0x81, core.memory.Read(0xC000));
        Assert.Equal(2, Ticks(core, "CB37", false));
        Assert.Equal(3, Ticks(core, "CB7E", false));
        Assert.Equal(4, Ticks(core, "CBC6", false));
    }

    [Fact]
    public void JumpsCallsAndReturnsCountTheTakenPath()
    {
        Core core = new Machine("").core;
        Assert.Equal(3, Ticks(core, "2005", false));
        Assert.Equal(0xC007, core.cpu.programCounter);
        Assert.Equal(2, Ticks(core, "2005", true));
        Assert.Equal(0xC002, core.cpu.programCounter);
        Assert.Equal(4, Ticks(core, "C20002", false));
        Assert.Equal(3, Ticks(core, "C20002", true));
        Assert.Equal(6, Ticks(core, "C40002", false));
        Assert.Equal(0x0200, core.cpu.programCounter);
        Assert.Equal(0xC003, core.memory.Read(core.cpu.stackPointer) + (core.memory.Read(core.cpu.stackPointer + 1) << 8));
        Assert.Equal(3, Ticks(core, "C40002", true));
        Assert.Equal(5, Ticks(core, "C0", false));
        Assert.Equal(2, Ticks(core, "C0", true));
        Assert.Equal(6, Ticks(core, "CD0002", true));
        Assert.Equal(4, Ticks(core, "C9", true));
        Assert.Equal(3, Ticks(core, "1805", true));
    }

    /// <summary>
    /// Runs one instruction placed at 0xC000 with the zero flag given; returns its cycles.
    /// </summary>
    private static long Ticks(Core core, string hex, bool zero)
    {
        byte[] bytes = System.Convert.FromHexString(hex);
        for (int i = 0; i < bytes.Length; i++)
        {
            core.memory.Write(0xC000 + i, bytes[i]);
        }
        core.cpu.programCounter = 0xC001;
        core.cpu.stackPointer = 0xDFF0;
        core.cpu.flagZero = zero;
        core.CPUTicks = TICKTables.primary[bytes[0]];
        MainVM.Execute(core, bytes[0]);
        return core.CPUTicks;
    }

    [Fact]
    public void InterruptsGoLowestFirstOneInstructionAfterEi()
    {
        // IF = Timer + Serial, IE = all; EI, INC B, INC B. The Timer handler copies B to C.
        byte[] rom = Machine.Rom(0x00, 0, 0, "", (0x50, "48 18FE"), (0x100, "3E0C E00F 3E1F E0FF FB 04 04 18FE"));
        Core core = new Machine(rom).core;
        core.Run();
        Assert.Equal(1, core.cpu.registerC);
        Assert.Equal(0x08, core.memory.Read(0xFF0F) & 0x0C);
        Assert.False(core.IME);
        Assert.Equal(0xFFFC, core.cpu.stackPointer);
        Assert.Equal(0x010A, core.memory.Read(0xFFFC) + (core.memory.Read(0xFFFD) << 8));
    }

    [Fact]
    public void HaltWakesRepeatsTheNextByteAndResumesAcrossFrames()
    {
        // IME off: the timer's request ends the halt without a call.
        Core core = Machine.Run("3E05 E007 3EF0 E005 3E04 E0FF 76 0642 AF E0FF 76");
        Assert.Equal(0x42, core.cpu.registerB);
        Assert.Equal(0x04, core.memory.Read(0xFF0F) & 0x04);
        // IME off with a request already pending: the byte after HALT runs twice, but not on
        // the colour model.
        string repeat = "3E04 E00F 3E04 E0FF 76 04 AF E0FF 76";
        Assert.Equal(2, Machine.Run(repeat).cpu.registerB);
        core = new Machine(Machine.Rom(0x00, 0, 0, "", (0x143, "80"), (0x100, repeat))).core;
        core.Run();
        Assert.Equal(1, core.cpu.registerB);
        // Waiting on a timer that overflows in the fourth frame: each frame ends inside the
        // halt, and the next Run waits on in it.
        core = new Machine(Machine.Rom(0x00, 0, 0, "", (0x50, "D9"), (0x100, "3E04 E007 3E04 E0FF FB 76 0642 F3 AF E0FF 76"))).core;
        core.Run();
        core.Run();
        core.Run();
        Assert.True(core.halt);
        Assert.Equal(0x00, core.cpu.registerB);
        core.Run();
        Assert.Equal(0x42, core.cpu.registerB);
    }

    [Fact]
    public void StopSwitchesSpeedOnlyOnAColourCartridgeWhenArmed()
    {
        string code = "3E01 E04D 10 00 76";
        Core core = new Machine(Machine.Rom(0x00, 0, 0, "", (0x143, "80"), (0x100, code))).core;
        core.Run();
        Assert.Equal(2, core.multiplier);
        Assert.Equal(0x80, core.memory.Read(0xFF4D));
        core = Machine.Run(code);
        Assert.Equal(1, core.multiplier);
        Assert.Equal(0x01, core.memory.Read(0xFF4D));
    }

    [Fact]
    public void DividerAndTimerCountCycles()
    {
        Core core = new Machine("").core;
        core.memory.Write(0xFF04, 0x55);
        Assert.Equal(0, core.memory.Read(0xFF04));
        core.CPUTicks = 63;
        core.UpdateCore();
        Assert.Equal(0, core.memory.Read(0xFF04));
        core.CPUTicks = 1;
        core.UpdateCore();
        Assert.Equal(1, core.memory.Read(0xFF04));
        // TAC 0x05: on, a step every 4 cycles; overflow reloads TMA and requests Timer.
        core.memory.Write(0xFF07, 0x05);
        core.memory.Write(0xFF05, 0xFF);
        core.memory.Write(0xFF06, 0x33);
        core.memory.Write(0xFF0F, 0x00);
        core.CPUTicks = 3;
        core.UpdateCore();
        Assert.Equal(0xFF, core.memory.Read(0xFF05));
        core.CPUTicks = 1;
        core.UpdateCore();
        Assert.Equal(0x33, core.memory.Read(0xFF05));
        Assert.Equal(0x04, core.memory.Read(0xFF0F));
        // TAC bit 2 clear stops the timer.
        core.memory.Write(0xFF07, 0x01);
        core.CPUTicks = 64;
        core.UpdateCore();
        Assert.Equal(0x33, core.memory.Read(0xFF05));
    }

    [Fact]
    public void JoypadRegisterShowsTheSelectedGroup()
    {
        Core core = new Machine("").core;
        core.keyboard.JoyPadEvent(KeyCode.Z, true);
        core.memory.Write(0xFF00, 0x10);
        Assert.Equal(0x1E, core.memory.Read(0xFF00));
        core.memory.Write(0xFF00, 0x20);
        Assert.Equal(0x2F, core.memory.Read(0xFF00));
        core.keyboard.JoyPadEvent(KeyCode.LeftArrow, true);
        Assert.Equal(0x2D, core.memory.Read(0xFF00));
        core.keyboard.JoyPadEvent(KeyCode.Z, false);
        core.memory.Write(0xFF00, 0x10);
        Assert.Equal(0x1F, core.memory.Read(0xFF00));
    }
}
