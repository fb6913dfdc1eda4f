using System;
using System.IO;
using GB;
using GB.Graphics;
using UnityEngine;
using UnityEngine.UI;

// Loader2 keeps one shared instance and the console is captured: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A Core on a test cartridge, loaded as Loader2 loads one, with a Drawer as the player gives it.
/// </summary>
class Machine
{
    private static int loaded;

    public readonly Core core;
    public readonly RawImage screen = new RawImage();

    public Machine(byte[] rom)
    {
        string name = "test" + loaded++;
        string file = Path.Combine(AppContext.BaseDirectory, "Resources", name + ".bytes");
        File.WriteAllBytes(file, rom);
        Drawer drawer = Player.Create<Drawer>("screen", screen);
        Player.Send(drawer, "Awake");
        core = new Core(Resources.Load(name) as TextAsset, drawer);
        File.Delete(file);
        core.Start();
    }

    /// <summary>
    /// A ROM-only cartridge with the code (hex, spaces allowed) at 0x100.
    /// </summary>
    public Machine(string code) : this(Rom(0x00, 0, 0, "", (0x100, code)))
    {
    }

    /// <summary>
    /// Runs the code for one frame; code that ends in HALT with no interrupt enabled waits
    /// there until the frame ends.
    /// </summary>
    public static Core Run(string code)
    {
        Machine machine = new Machine(code);
        machine.core.Run();
        return machine.core;
    }

    /// <summary>
    /// A cartridge image of the size the header gives, with hex code placed at addresses.
    /// </summary>
    public static byte[] Rom(byte type, byte romSize, byte ramSize, string title, params (int address, string hex)[] parts)
    {
        byte[] rom = new byte[0x8000 << romSize];
        for (int i = 0; i < title.Length; i++)
        {
            rom[0x134 + i] = (byte)title[i];
        }
        rom[0x147] = type;
        rom[0x148] = romSize;
        rom[0x149] = ramSize;
        foreach ((int address, string hex) in parts)
        {
            Convert.FromHexString(hex.Replace(" ", "")).CopyTo(rom, address);
        }
        return rom;
    }

    /// <summary>
    /// The shade (0 white to 3 black) at a point of the screen, top row first.
    /// </summary>
    public int Shade(int x, int y)
    {
        return 3 - ((Texture2D)screen.texture).GetPixels32()[(Drawer.Height - 1 - y) * Drawer.Width + x].r / 85;
    }
}
