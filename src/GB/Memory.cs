/*
 * Maps the address space over the cartridge. Reads of 0x0000-0x3FFF come from the first ROM bank,
 * 0x4000-0x7FFF from the selected bank, and 0xA000-0xBFFF from the selected cartridge RAM bank,
 * while 0xE000-0xFDFF mirror 0xC000-0xDDFF. Writes below 0x8000 reach WriteController, which
 * changes romBank, ramBank and ramEnabled according to the controller kind found in the header.
 * LoadCartridge must run before any Read or Write, because it creates ram and sets romBanks. Some
 * I/O writes have side effects, and writes to VRAM tile data clear the LCD's cached tiles.
 */
using System.IO;
using UnityEngine;

namespace GB
{
    /// <summary>
    /// The address space and the cartridge: ROM banks, cartridge RAM with its battery save, and
    /// the I/O registers whose writes do more than store.
    /// </summary>
    public class Memory
    {
        /// <summary>
        /// The whole address space. Reads of ROM and cartridge RAM go to the cartridge instead.
        /// </summary>
        public long[] memory = new long[0x10000];

        private Core core;
        private byte[] rom;
        private long[] ram;
        private string title;
        private long romBanks;
        private long controller;
        private bool battery;
        private bool ramEnabled;
        /// <summary>
        /// Starting at 1 makes 0x4000-0x7FFF show bank 1 before the game writes to the controller.
        /// </summary>
        private long romBank = 1;
        private long ramBank;
        /// <summary>
        /// Controller 1 keeps two bits here: with bankMode 0 they become ROM bank bits 5-6, and
        /// with bankMode 1 they pick the RAM bank.
        /// </summary>
        private long bankHigh;
        private long bankMode;

        public Memory(Core core, byte[] rom)
        {
            this.core = core;
            this.rom = rom;
        }

        /// <summary>
        /// Reads the cartridge header: title, controller, ROM and RAM sizes. Then brings back the
        /// battery RAM saved for this title, when there is a save.
        /// </summary>
        public void LoadCartridge()
        {
            title = "";
            // The title stops at the first zero byte, so it is at most 16 characters (0x134 to
            // 0x143).
            for (int address = 0x134; address <= 0x143 && rom[address] != 0; address++)
            {
                title += (char)rom[address];
            }
            long type = rom[0x147];
            // Header types map to kinds 1, 3 or 5. Kind 0 makes WriteController ignore every
            // write.
            controller = (type >= 0x01 && type <= 0x03) ? 1 : (type >= 0x0F && type <= 0x13) ? 3 : (type >= 0x19 && type <= 0x1E) ? 5 : 0;
            battery = type == 0x03 || type == 0x0F || type == 0x10 || type == 0x13 || type == 0x1B || type == 0x1E;
            // For example, header byte 0x05 gives 2 << 5 = 64 banks of 16 KiB.
            romBanks = 2L << rom[0x148];
            // The header code indexes sizes in KiB; for example, code 0x03 gives 32 × 1024
            // entries.
            ram = new long[new long[] { 0, 0, 8, 32, 128, 64 }[rom[0x149]] * 1024];
            if (battery && File.Exists(SavePath()))
            {
                byte[] save = File.ReadAllBytes(SavePath());
                // Copies only as many bytes as both the file and ram hold, so a save of another
                // size still loads.
                for (int i = 0; i < save.Length && i < ram.Length; i++)
                {
                    ram[i] = save[i];
                }
            }
        }

        /// <summary>
        /// Writes a battery cartridge's RAM to its save file.
        /// </summary>
        public void SaveSRAM()
        {
            if (battery && ram.Length > 0)
            {
                byte[] save = new byte[ram.Length];
                for (int i = 0; i < ram.Length; i++)
                {
                    save[i] = (byte)ram[i];
                }
                File.WriteAllBytes(SavePath(), save);
            }
        }

        private string SavePath()
        {
            return Path.Combine(Application.persistentDataPath, title + ".sav");
        }

        public long Read(long address)
        {
            if (address < 0x4000)
            {
                return rom[address];
            }
            if (address < 0x8000)
            {
                // The modulo wraps a bank past the cartridge's end. For example, bank 0x21 on a
                // 32-bank ROM reads bank 1.
                return rom[(romBank % romBanks) * 0x4000 + address - 0x4000];
            }
            if (address >= 0xA000 && address < 0xC000)
            {
                // Gives 0xFF when RAM is disabled or absent. The modulo folds banks into smaller
                // RAM: ramBank 1 on 8 KiB RAM reads the same bytes as bank 0.
                return (ramEnabled && ram.Length > 0) ? ram[(ramBank * 0x2000 + address - 0xA000) % ram.Length] : 0xFF;
            }
            if (address >= 0xE000 && address < 0xFE00)
            {
                return memory[address - 0x2000];
            }
            return memory[address];
        }

        public void Write(long address, long value)
        {
            if (address < 0x8000)
            {
                WriteController(address, value);
            }
            else if (address >= 0xA000 && address < 0xC000)
            {
                if (ramEnabled && ram.Length > 0)
                {
                    ram[(ramBank * 0x2000 + address - 0xA000) % ram.Length] = value;
                }
            }
            else if (address >= 0xE000 && address < 0xFE00)
            {
                memory[address - 0x2000] = value;
            }
            else if (address == 0xFF00)
            {
                // Only the two select bits are written; the key nibble follows the keyboard.
                memory[0xFF00] = value & 0x30;
                core.keyboard.UpdateRegister();
            }
            else if (address == 0xFF04)
            {
                memory[0xFF04] = 0;
            }
            else if (address == 0xFF46)
            {
                memory[0xFF46] = value;
                for (long i = 0; i < 0xA0; i++)
                {
                    // Copies 0xA0 bytes through Read, so the source may be ROM or cartridge RAM.
                    // For example, value 0xC1 copies 0xC100-0xC19F to 0xFE00-0xFE9F.
                    memory[0xFE00 + i] = Read((value << 8) + i);
                }
            }
            else if (address == 0xFF4D)
            {
                // Bit 7 is the current speed, which only the speed switch changes.
                memory[0xFF4D] = (memory[0xFF4D] & 0x80) | (value & 0x01);
            }
            else
            {
                // Only 0x8000-0x97FF can get here below 0x9800. Clearing the flag makes LCD.Tile
                // decode that tile again. For example, 0x8015 is tile 1.
                if (address < 0x9800)
                {
                    core.lcd.tiles[(address - 0x8000) >> 4].initialized = false;
                }
                memory[address] = value;
            }
        }

        /// <summary>
        /// Writes to ROM go to the cartridge's controller, which switches banks and RAM.
        /// </summary>
        private void WriteController(long address, long value)
        {
            if (controller == 0)
            {
                return;
            }
            if (address < 0x2000)
            {
                // Any write below 0x2000 enables RAM when its low nibble is 0xA, and disables it
                // otherwise.
                ramEnabled = (value & 0x0F) == 0x0A;
            }
            else if (controller == 1)
            {
                if (address < 0x4000)
                {
                    romBank = ((value & 0x1F) == 0) ? 1 : value & 0x1F;
                }
                else if (address < 0x6000)
                {
                    bankHigh = value & 0x03;
                }
                else
                {
                    bankMode = value & 0x01;
                }
                // In mode 0, bankHigh fills bits 5-6. For example, low bits 0x02 with bankHigh 1
                // give bank 0x22. In mode 1 only the low five bits select ROM.
                romBank = (romBank & 0x1F) + ((bankMode == 0) ? bankHigh << 5 : 0);
                ramBank = (bankMode == 1) ? bankHigh : 0;
            }
            else if (controller == 3)
            {
                if (address < 0x4000)
                {
                    // Seven bank bits; 0 becomes 1.
                    romBank = ((value & 0x7F) == 0) ? 1 : value & 0x7F;
                }
                else if (address < 0x6000)
                {
                    ramBank = value & 0x03;
                }
            }
            else
            {
                if (address < 0x3000)
                {
                    // Writes to 0x2000-0x2FFF set bits 0-7 and writes to 0x3000-0x3FFF set bit 8,
                    // with bank 0 kept as written. For example, 0x05 and then 1 give bank 0x105.
                    romBank = (romBank & 0x100) + (value & 0xFF);
                }
                else if (address < 0x4000)
                {
                    romBank = (romBank & 0xFF) + ((value & 0x01) << 8);
                }
                else if (address < 0x6000)
                {
                    ramBank = value & 0x0F;
                }
            }
        }
    }
}
