/*
 * Checks the cartridge controllers through Core's memory bus. Each test builds an image with
 * Machine.Rom, marks every 16 KiB bank past bank 0 with its number, and starts a Core on it. It
 * then writes controller registers and reads 0x4000 to see which ROM bank is mapped, and
 * 0xA000–0xBFFF to see RAM enable, RAM banking and the battery save that a second core of the same
 * title restores.
 */
using System.IO;
using GB;
using UnityEngine;
using Xunit;

public class CartridgeTests
{
    /// <summary>
    /// A cartridge whose 16 KiB banks start with their own number, low byte first.
    /// </summary>
    private static Core Cartridge(byte type, byte romSize, byte ramSize, string title = "")
    {
        byte[] rom = Machine.Rom(type, romSize, ramSize, title);
        // The image is 0x8000 << romSize bytes, so romSize 5 gives 64 banks. Bank 0 is left out
        // and keeps zeros where the marker would be, so Bank reads 0 when bank 0 is mapped.
        for (int bank = 1; bank < rom.Length / 0x4000; bank++)
        {
            rom[bank * 0x4000] = (byte)bank;
            rom[bank * 0x4000 + 1] = (byte)(bank >> 8);
        }
        return new Machine(rom).core;
    }

    private static long Bank(Core core)
    {
        return core.memory.Read(0x4000) + (core.memory.Read(0x4001) << 8);
    }

    [Fact]
    public void Mbc1SwitchesRomBanksAndRamBanksByMode()
    {
        Core core = Cartridge(0x03, 5, 3);
        Assert.Equal(1, Bank(core));
        core.memory.Write(0x2000, 0x00);
        Assert.Equal(1, Bank(core));
        core.memory.Write(0x2000, 0x03);
        core.memory.Write(0x4000, 0x01);
        // The low register's 3 and the second register's 1 combine as 1 << 5 | 3 = 0x23.
        Assert.Equal(0x23, Bank(core));
        // RAM is off until enabled, and reads 0xFF.
        core.memory.Write(0xA000, 0x12);
        Assert.Equal(0xFF, core.memory.Read(0xA000));
        core.memory.Write(0x0000, 0x0A);
        core.memory.Write(0xA000, 0x12);
        Assert.Equal(0x12, core.memory.Read(0xA000));
        // Mode 1: the two bits pick the RAM bank and leave the ROM bank's low bits.
        core.memory.Write(0x6000, 0x01);
        // Mode 1 sends the second register to the RAM bank instead, so the ROM bank keeps only its
        // low 3, and unwritten RAM bank 1 reads 0.
        Assert.Equal(0x03, Bank(core));
        Assert.Equal(0x00, core.memory.Read(0xA000));
        core.memory.Write(0xA000, 0x34);
        core.memory.Write(0x4000, 0x00);
        Assert.Equal(0x12, core.memory.Read(0xA000));
        core.memory.Write(0x0000, 0x00);
        Assert.Equal(0xFF, core.memory.Read(0xA000));
    }

    [Fact]
    public void Mbc3TakesSevenBitsAndFourRamBanks()
    {
        Core core = Cartridge(0x13, 6, 3);
        core.memory.Write(0x2000, 0x45);
        Assert.Equal(0x45, Bank(core));
        core.memory.Write(0x2000, 0x00);
        Assert.Equal(1, Bank(core));
        core.memory.Write(0x0000, 0x0A);
        core.memory.Write(0x4000, 0x02);
        core.memory.Write(0xBFFF, 0x56);
        core.memory.Write(0x4000, 0x03);
        Assert.Equal(0x00, core.memory.Read(0xBFFF));
        core.memory.Write(0x4000, 0x02);
        Assert.Equal(0x56, core.memory.Read(0xBFFF));
    }

    [Fact]
    public void Mbc5MapsBankZeroAndANinthBit()
    {
        Core core = Cartridge(0x1B, 8, 4);
        core.memory.Write(0x2000, 0x00);
        // Writing 0 maps bank 0 here instead of bank 1; the 0x3000 write then adds bit 8, giving
        // 0x100 + 2.
        Assert.Equal(0, Bank(core));
        core.memory.Write(0x2000, 0x02);
        core.memory.Write(0x3000, 0x01);
        Assert.Equal(0x102, Bank(core));
        core.memory.Write(0x0000, 0x0A);
        core.memory.Write(0x4000, 0x0F);
        core.memory.Write(0xA000, 0x78);
        core.memory.Write(0x4000, 0x00);
        Assert.Equal(0x00, core.memory.Read(0xA000));
    }

    [Fact]
    public void OnlyABatteryCartridgeSavesAndAStartOfTheSameTitleRestores()
    {
        string save = Path.Combine(Application.persistentDataPath, "SAVETEST.sav");
        string plain = Path.Combine(Application.persistentDataPath, "NOBATTERY.sav");
        // Files from an earlier run are removed so they cannot satisfy the checks.
        File.Delete(save);
        File.Delete(plain);
        Core core = Cartridge(0x02, 0, 2, "NOBATTERY");
        core.memory.Write(0x0000, 0x0A);
        core.memory.Write(0xA000, 0x99);
        core.memory.SaveSRAM();
        Assert.False(File.Exists(plain));
        core = Cartridge(0x03, 0, 2, "SAVETEST");
        core.memory.Write(0x0000, 0x0A);
        core.memory.Write(0xA001, 0x99);
        core.memory.SaveSRAM();
        core = Cartridge(0x03, 0, 2, "SAVETEST");
        core.memory.Write(0x0000, 0x0A);
        Assert.Equal(0x99, core.memory.Read(0xA001));
        File.Delete(save);
    }
}
