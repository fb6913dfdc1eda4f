/*
 * Checks Core's LCD timing and drawing. Tick feeds UpdateCore one cycle at a time so a test can
 * stop on any cycle; a line is 114 cycles and a frame 154 lines, 17556 cycles. Timing tests read
 * LY (0xFF44), STAT (0xFF41), IF (0xFF0F) and stopEmulator bit 0, which is set at a frame's end;
 * drawing tests run one frame and read shades through Machine.Shade.
 */
using GB;
using Xunit;

public class LcdTests
{
    private static void Tick(Core core, int cycles)
    {
        for (int i = 0; i < cycles; i++)
        {
            core.CPUTicks = 1;
            core.UpdateCore();
        }
    }

    [Fact]
    public void AFrameStepsThroughTheModesAndEndsAtVBlankOnce()
    {
        Core core = new Machine("").core;
        Tick(core, 114);
        int[] modes = new int[4];
        for (int i = 0; i < 114; i++)
        {
            Assert.Equal(1, core.memory.Read(0xFF44));
            modes[core.memory.Read(0xFF41) & 0x03]++;
            Assert.Equal(i < 20 ? 2 : i < 63 ? 3 : 0, core.memory.Read(0xFF41) & 0x03);
            Tick(core, 1);
        }
        Assert.Equal(new[] { 51, 0, 20, 43 }, modes);
        Tick(core, 142 * 114 - 1);
        Assert.Equal(0, core.stopEmulator & 0x1);
        Assert.Equal(0, core.memory.Read(0xFF0F) & 0x01);
        Tick(core, 1);
        Assert.Equal(144, core.memory.Read(0xFF44));
        Assert.Equal(1, core.memory.Read(0xFF41) & 0x03);
        Assert.Equal(1, core.stopEmulator & 0x1);
        Assert.Equal(1, core.memory.Read(0xFF0F) & 0x01);
        core.memory.Write(0xFF0F, 0x00);
        Tick(core, 10 * 114 - 1);
        Assert.Equal(153, core.memory.Read(0xFF44));
        Assert.Equal(0, core.memory.Read(0xFF0F) & 0x01);
        Tick(core, 1);
        Assert.Equal(0, core.memory.Read(0xFF44));
        Assert.Equal(2, core.memory.Read(0xFF41) & 0x03);
    }

    [Fact]
    public void StatRequestsOnLycAndOnTheModesItAsksFor()
    {
        Core core = new Machine("").core;
        core.memory.Write(0xFF45, 5);
        core.memory.Write(0xFF41, 0x40);
        core.memory.Write(0xFF0F, 0x00);
        Tick(core, 5 * 114 - 1);
        Assert.Equal(0, core.memory.Read(0xFF0F));
        Assert.Equal(0, core.memory.Read(0xFF41) & 0x04);
        Tick(core, 1);
        Assert.Equal(0x02, core.memory.Read(0xFF0F));
        Assert.Equal(0x04, core.memory.Read(0xFF41) & 0x04);
        // Mode 2 (bit 5) only: nothing on entering modes 3 and 0, a request on the next line.
        core.memory.Write(0xFF41, (core.memory.Read(0xFF41) & 0x07) | 0x20);
        core.memory.Write(0xFF0F, 0x00);
        Tick(core, 113);
        Assert.Equal(0, core.memory.Read(0xFF0F));
        Tick(core, 1);
        Assert.Equal(0x02, core.memory.Read(0xFF0F));
    }

    [Fact]
    public void AnLcdTurnedOffStaysAtLineZeroAndStillEndsFrames()
    {
        Core core = new Machine("").core;
        Tick(core, 3 * 114 + 30);
        // Three lines and 30 cycles in, LCDC 0x11 clears bit 7 and turns the LCD off; LY falls to
        // 0 on the next cycle.
        core.memory.Write(0xFF40, 0x11);
        Tick(core, 1);
        Assert.Equal(0, core.memory.Read(0xFF44));
        Assert.Equal(0, core.memory.Read(0xFF41) & 0x03);
        core.memory.Write(0xFF0F, 0x00);
        // Counting from the write, the frame ends on cycle 17556, not at the usual end, and with
        // no VBlank request.
        Tick(core, 17556 - 2);
        Assert.Equal(0, core.stopEmulator & 0x1);
        Tick(core, 1);
        Assert.Equal(1, core.stopEmulator & 0x1);
        Assert.Equal(0, core.memory.Read(0xFF0F));
        Assert.Equal(0, core.memory.Read(0xFF44));
    }

    /// <summary>
    /// A machine halted with the LCD on, tiles 0 blank, 1 solid (colour 3) and 2 with one
    /// pixel of colour 1 at its top left.
    /// </summary>
    private static Machine Screen()
    {
        // HALT keeps the CPU still so only the LCD acts. Tile 1 has both bit planes all ones; BGP
        // and OBP0 0xE4 map each colour to itself, and OBP1 0x1B reverses them.
        Machine machine = new Machine("76");
        for (int i = 0; i < 16; i++)
        {
            machine.core.memory.Write(0x8010 + i, 0xFF);
        }
        machine.core.memory.Write(0x8020, 0x80);
        machine.core.memory.Write(0xFF47, 0xE4);
        machine.core.memory.Write(0xFF48, 0xE4);
        machine.core.memory.Write(0xFF49, 0x1B);
        return machine;
    }

    [Fact]
    public void BackgroundScrollsAndTakesSignedTilesFrom0x9000()
    {
        Machine machine = Screen();
        Core core = machine.core;
        // Signed area: map entry 0xFF is the tile just below 0x9000.
        for (int i = 0; i < 16; i++)
        {
            core.memory.Write(0x8FF0 + i, 0xFF);
        }
        // Map row 1, column 1 covers background pixels 8–15 on both axes; scrolled by x 4 and y 8,
        // it lands on screen x 4–11, y 0–7.
        core.memory.Write(0x9800 + 32 + 1, 0xFF);
        core.memory.Write(0xFF40, 0x81);
        core.memory.Write(0xFF42, 8);
        core.memory.Write(0xFF43, 4);
        core.Run();
        Assert.Equal(0, machine.Shade(3, 0));
        Assert.Equal(3, machine.Shade(4, 0));
        Assert.Equal(3, machine.Shade(11, 7));
        Assert.Equal(0, machine.Shade(12, 7));
        Assert.Equal(0, machine.Shade(4, 8));
    }

    [Fact]
    public void WindowCoversFromItsPosition()
    {
        Machine machine = Screen();
        Core core = machine.core;
        for (int i = 0; i < 0x400; i++)
        {
            core.memory.Write(0x9C00 + i, 0x01);
        }
        core.memory.Write(0xFF4A, 72);
        core.memory.Write(0xFF4B, 87);
        // The window starts at WX − 7 = 80 and WY = 72, and shows the solid tiles of the 0x9C00
        // map to the bottom right corner.
        core.memory.Write(0xFF40, 0xF1);
        core.Run();
        Assert.Equal(0, machine.Shade(79, 72));
        Assert.Equal(3, machine.Shade(80, 72));
        Assert.Equal(0, machine.Shade(80, 71));
        Assert.Equal(3, machine.Shade(159, 143));
    }

    [Fact]
    public void SpritesFlipPickTheirPaletteAndStackByPriority()
    {
        Machine machine = Screen();
        Core core = machine.core;
        // Sprite 0 at (8, 16) with X and Y flip and OBP1: its pixel lands at (15, 23).
        string oam = "20 10 02 70"
            // Sprite 1 at (40, 16), OBP0.
            + "20 30 02 00"
            // Sprite 2, OBP1 (solid would be white), behind the solid tile at (48, 16).
            + "20 38 01 90"
            // Sprites 3 and 4 overlap at (80, 16): the lower X (4, solid) is on top.
            + "20 58 02 00" + "20 57 01 00";
        // Each OAM entry is Y, X, tile, attributes, with the position offset by (8, 16) from the
        // screen.
        byte[] bytes = System.Convert.FromHexString(oam.Replace(" ", ""));
        for (int i = 0; i < bytes.Length; i++)
        {
            core.memory.Write(0xFE00 + i, bytes[i]);
        }
        core.memory.Write(0x9800 + 2 * 32 + 6, 0x01);
        core.memory.Write(0xFF40, 0x93);
        core.Run();
        Assert.Equal(0, machine.Shade(8, 16));
        Assert.Equal(2, machine.Shade(15, 23));
        Assert.Equal(1, machine.Shade(40, 16));
        Assert.Equal(0, machine.Shade(41, 16));
        Assert.Equal(3, machine.Shade(48, 16));
        Assert.Equal(3, machine.Shade(55, 16));
        Assert.Equal(3, machine.Shade(80, 16));
    }

    [Fact]
    public void AVramWriteAfterAFrameShowsInTheNext()
    {
        Machine machine = Screen();
        Core core = machine.core;
        core.memory.Write(0x9800, 0x02);
        core.memory.Write(0xFF40, 0x91);
        core.Run();
        Assert.Equal(1, machine.Shade(0, 0));
        Assert.Equal(0, machine.Shade(1, 0));
        // 0xC0 gives colour 1 to the tile's second pixel too; the next frame draws it.
        core.memory.Write(0x8020, 0xC0);
        core.Run();
        Assert.Equal(1, machine.Shade(1, 0));
    }
}
