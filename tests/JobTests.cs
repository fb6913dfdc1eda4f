/*
 * Drives whole scenes through Player: Play clears the shared Loader2 instance and the CPU1 save,
 * and commands then run frames, press keys, load a new core or call scene methods. Tests judge the
 * jobs only by CPU1's screen pixels (read by Solid), the save file, and the scene names a load
 * prints (caught by Output).
 */
using System;
using System.IO;
using System.Reflection;
using GB;
using GB.Graphics;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The jobs, each through the scene the player builds: CPU1 started by Loader2, the buttons,
/// scene1 and inters_adv.
/// </summary>
public class JobTests
{
    /// <summary>
    /// The CPU1 battery RAM; after one Z press its first byte is 1.
    /// </summary>
    private static readonly string save = Path.Combine(Application.persistentDataPath, "CPU1.sav");

    private static Player Play(string scene)
    {
        // A new scene: the loader of the last one is gone.
        Loader2.instance2 = null;
        File.Delete(save);
        return new Player(scene);
    }

    /// <summary>
    /// True when the square at a tile of CPU1's screen is solid, false when hollow.
    /// </summary>
    private static bool Solid(Player player, int row, int column)
    {
        Color32[] pixels = ((Texture2D)player.screen.texture).GetPixels32();
        // Texture rows run from the bottom, so screen row y is texture row Height - 1 - y. For
        // tile row 1, column 4 the border pixel is screen (32, 8) and the centre is (36, 12).
        Color32 border = pixels[(Drawer.Height - 1 - row * 8) * Drawer.Width + column * 8];
        Assert.Equal(0, border.r);
        return pixels[(Drawer.Height - 1 - row * 8 - 4) * Drawer.Width + column * 8 + 4].r == 0;
    }

    private static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    [Theory]
    [InlineData("Start2")]
    [InlineData("Start")]
    public void Cpu1StartsAndHeldKeysLightTheirSquaresAndACounts(string scene)
    {
        Player player = Play(scene);
        player.Command("frames 3");
        for (int column = 0; column < 8; column++)
        {
            Assert.False(Solid(player, 1, column));
            Assert.False(Solid(player, 3, column));
        }
        player.Command("down Z");
        player.Command("down LeftArrow");
        player.Command("frames 3");
        Assert.True(Solid(player, 1, 4));
        Assert.True(Solid(player, 1, 1));
        Assert.False(Solid(player, 1, 0));
        // Z lights tile 4 and LeftArrow tile 1 of row 1, while row 3 column 7 shows the first
        // press counted.
        Assert.True(Solid(player, 3, 7));
        player.Command("up Z");
        player.Command("frames 2");
        Assert.False(Solid(player, 1, 4));
        Assert.True(Solid(player, 1, 1));
        player.Command("down Z");
        player.Command("frames 2");
        Assert.True(Solid(player, 3, 6));
        // A second press clears column 7 and lights column 6, as a count of 2 shows in binary with
        // column 7 as its lowest bit.
        Assert.False(Solid(player, 3, 7));
    }

    [Theory]
    [InlineData("Start2")]
    [InlineData("Start")]
    public void LoadingSavesTheBatteryRamAndTheNewCoreRestoresIt(string scene)
    {
        Player player = Play(scene);
        player.Command("frames 2");
        player.Command("down Z");
        player.Command("frames 2");
        Core old = player.loader.core;
        player.Command("load");
        // The old core is shut down, and its battery RAM is already on disk before the new core
        // starts.
        Assert.False(old.initialized);
        Assert.NotSame(old, player.loader.core);
        Assert.Equal(1, File.ReadAllBytes(save)[0]);
        player.Command("up Z");
        player.Command("frames 3");
        // Z is released, so the lit column 7 comes from the RAM the new core restored.
        Assert.True(Solid(player, 3, 7));
    }

    [Fact]
    public void QuitSavesTheBatteryRamForTheNextStart()
    {
        Player player = Play("Start2");
        player.Command("frames 2");
        player.Command("down Z");
        player.Command("frames 2");
        player.Send("OnApplicationQuit");
        Loader2.instance2 = null;
        // Built directly, not through Play, which would delete the save under test.
        player = new Player("Start2");
        player.Command("frames 3");
        Assert.True(Solid(player, 3, 7));
        File.Delete(save);
    }

    [Fact]
    public void SceneButtonsAskForTheirScenes()
    {
        Player player = Play("Start2");
        Assert.Equal("Scene Start2", Output(() => player.Command("call showscene01")).Trim());
        Assert.Equal("Scene Start", Output(() => player.Command("call return1")).Trim());
    }

    [Fact]
    public void TheLoadedAdShowsOnceAndItsCloseReturnsToStart()
    {
        Player player = Play("Start2");
        // The ad's close loads Start; a second call prints nothing, as the ad shows only once.
        Assert.Equal("Scene Start", Output(() => player.Command("call showInterstitialAd")).Trim());
        Assert.Equal("", Output(() => player.Command("call showInterstitialAd")));

        // When the scene goes, its ad is released and its close loads no scene.
        player = Play("Start2");
        InterstitialAd ad = (InterstitialAd)typeof(inters_adv).GetField("interstitial", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(player.ad);
        player.Send("OnDestroy");
        Assert.False(ad.IsLoaded());
        Assert.Equal("", Output(() => ad.Show()));
    }
}
