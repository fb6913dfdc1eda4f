using System.Collections.Generic;

namespace GB.Graphics
{
    /// <summary>
    /// The screen controller. It steps each line through modes 2, 3 and 0 (lines 144 to 153 are
    /// mode 1), keeps LY and STAT, raises the VBlank and STAT interrupts, renders each line into
    /// the frame and hands the finished frame to the Drawer at LY 144, which ends the frame.
    /// </summary>
    public class LCD
    {
        private const long LineCycles = 114;
        private const long FrameCycles = 17556;

        /// <summary>
        /// The tile cache: one entry for each of the 384 tiles at 0x8000 to 0x97FF.
        /// </summary>
        public TileData[] tiles = new TileData[384];

        private Core core;
        private Drawer drawer;
        private long[] memory;
        private int[] frame = new int[Drawer.Width * Drawer.Height];
        private int[] backgroundColours = new int[Drawer.Width];
        private long clock;
        private bool on;

        public LCD(Core core, Drawer drawer)
        {
            this.core = core;
            this.drawer = drawer;
            memory = core.memory.memory;
            for (int i = 0; i < tiles.Length; i++)
            {
                tiles[i] = new TileData();
            }
        }

        /// <summary>
        /// Advances by a number of machine cycles at normal speed.
        /// </summary>
        public void Update(long ticks)
        {
            if ((memory[0xFF40] & 0x80) == 0)
            {
                // Off: LY 0 and mode 0, and a frame still ends every 17556 cycles.
                if (on)
                {
                    on = false;
                    clock = 0;
                    memory[0xFF44] = 0;
                    memory[0xFF41] &= 0xFC;
                }
                clock += ticks;
                if (clock >= FrameCycles)
                {
                    clock -= FrameCycles;
                    core.stopEmulator |= 0x1;
                }
                return;
            }
            if (!on)
            {
                on = true;
                clock = 0;
            }
            clock += ticks;
            while (true)
            {
                long mode = (memory[0xFF44] >= Drawer.Height) ? 1 : (clock < 20) ? 2 : (clock < 63) ? 3 : 0;
                if (mode != (memory[0xFF41] & 0x03))
                {
                    memory[0xFF41] = (memory[0xFF41] & 0xFC) + mode;
                    if (mode == 0)
                    {
                        RenderLine(memory[0xFF44]);
                    }
                    // STAT bits 3, 4 and 5 ask for an interrupt on entering modes 0, 1 and 2.
                    if (mode != 3 && (memory[0xFF41] & (0x08 << (int)mode)) != 0)
                    {
                        memory[0xFF0F] |= 0x02;
                    }
                }
                if (clock < LineCycles)
                {
                    return;
                }
                clock -= LineCycles;
                memory[0xFF44] = (memory[0xFF44] + 1) % 154;
                if (memory[0xFF44] == memory[0xFF45])
                {
                    memory[0xFF41] |= 0x04;
                    if ((memory[0xFF41] & 0x40) != 0)
                    {
                        memory[0xFF0F] |= 0x02;
                    }
                }
                else
                {
                    memory[0xFF41] &= 0xFB;
                }
                if (memory[0xFF44] == Drawer.Height)
                {
                    memory[0xFF0F] |= 0x01;
                    drawer.DrawFrame(frame);
                    core.stopEmulator |= 0x1;
                }
            }
        }

        private void RenderLine(long line)
        {
            long control = memory[0xFF40];
            long windowX = memory[0xFF4B] - 7;
            bool window = (control & 0x20) != 0 && line >= memory[0xFF4A];
            for (int x = 0; x < Drawer.Width; x++)
            {
                int colour = 0;
                if (window && x >= windowX)
                {
                    colour = MapColour(((control & 0x40) != 0) ? 0x9C00 : 0x9800, x - windowX, line - memory[0xFF4A]);
                }
                else if ((control & 0x01) != 0)
                {
                    colour = MapColour(((control & 0x08) != 0) ? 0x9C00 : 0x9800, (x + memory[0xFF43]) & 0xFF, (line + memory[0xFF42]) & 0xFF);
                }
                backgroundColours[x] = colour;
                frame[line * Drawer.Width + x] = Shade(memory[0xFF47], colour);
            }
            if ((control & 0x02) != 0)
            {
                RenderSprites(line, ((control & 0x04) != 0) ? 16 : 8);
            }
        }

        /// <summary>
        /// The colour number at a point of a 256x256 tile map.
        /// </summary>
        private int MapColour(long map, long x, long y)
        {
            long index = memory[map + (y >> 3) * 32 + (x >> 3)];
            // Tiles are numbered from 0x8000, or taken signed from 0x9000 (tile 256).
            long number = ((memory[0xFF40] & 0x10) != 0) ? index : 256 + Utils.Usbtsb(index);
            return Tile(number).tiles[(y & 7) * 8 + (x & 7)];
        }

        /// <summary>
        /// Up to ten sprites on the line, drawn from the lowest priority up so that the lower X,
        /// then the lower OAM index, ends on top.
        /// </summary>
        private void RenderSprites(long line, long height)
        {
            List<long> sprites = new List<long>();
            for (long entry = 0xFE00; entry < 0xFEA0 && sprites.Count < 10; entry += 4)
            {
                long top = memory[entry] - 16;
                if (line >= top && line < top + height)
                {
                    sprites.Add(entry);
                }
            }
            sprites.Sort((a, b) => (memory[a + 1] != memory[b + 1]) ? memory[b + 1].CompareTo(memory[a + 1]) : b.CompareTo(a));
            foreach (long entry in sprites)
            {
                long flags = memory[entry + 3];
                long row = line - (memory[entry] - 16);
                if ((flags & 0x40) != 0)
                {
                    row = height - 1 - row;
                }
                TileData tile = Tile(((height == 16) ? memory[entry + 2] & 0xFE : memory[entry + 2]) + (row >> 3));
                if (tile.transparent)
                {
                    continue;
                }
                long palette = memory[((flags & 0x10) != 0) ? 0xFF49 : 0xFF48];
                for (int x = 0; x < 8; x++)
                {
                    long screenX = memory[entry + 1] - 8 + x;
                    int colour = tile.tiles[(row & 7) * 8 + (((flags & 0x20) != 0) ? 7 - x : x)];
                    // Colour 0 is clear, and a sprite behind the background shows only over its
                    // colour 0.
                    if (screenX >= 0 && screenX < Drawer.Width && colour != 0 && ((flags & 0x80) == 0 || backgroundColours[screenX] == 0))
                    {
                        frame[line * Drawer.Width + screenX] = Shade(palette, colour);
                    }
                }
            }
        }

        /// <summary>
        /// A tile from the cache, decoded again when VRAM was written since it was last decoded.
        /// </summary>
        private TileData Tile(long number)
        {
            TileData tile = tiles[number];
            if (!tile.initialized)
            {
                tile.tiles = new int[64];
                tile.transparent = true;
                long address = 0x8000 + number * 16;
                for (int row = 0; row < 8; row++)
                {
                    long low = memory[address + row * 2];
                    long high = memory[address + row * 2 + 1];
                    for (int x = 0; x < 8; x++)
                    {
                        int colour = (int)((((high >> (7 - x)) & 1) << 1) + ((low >> (7 - x)) & 1));
                        tile.tiles[row * 8 + x] = colour;
                        tile.transparent &= colour == 0;
                    }
                }
                tile.initialized = true;
            }
            return tile;
        }

        private static int Shade(long palette, int colour)
        {
            return (int)((palette >> (colour * 2)) & 0x03);
        }
    }
}
