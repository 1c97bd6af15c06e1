/*
 * Drives the game only through Player.Run commands and checks what reaches the console and which
 * scene ends up loaded. Capture redirects Console.Out to a StringWriter for one action. Start and
 * Run build on it, so each assertion sees only the output of the command under test. Because
 * Time.time is never reset, timing checks use waits measured from the tap, not absolute times.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Every test goes through the player's own scene loading and commands, at 1024x768. The engine's
// state is global, so the tests stay in this one class and run one after another.
public class GameTests
{
    /// <summary>
    /// The menu title label as GUI.Label prints it once "mainMenuTitle" is found in the skin; the
    /// tests find it only in passes where a menu button was pressed.
    /// </summary>
    private const string Banner = "Label (402, 324, 400, 70) \"\" style \"mainMenuTitle\"\n";
    /// <summary>
    /// The line that each script with a null gSkin logs on its OnGUI pass; counted once per such
    /// script.
    /// </summary>
    private const string MissingSkin = "StartMenuGUI : GUI Skin object missing!";

    private static string Capture(Action action)
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        // The finally restores the real console even when the action throws, so later tests still
        // write to it.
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

    private static Player Start(string scene)
    {
        // Assigned inside the lambda, so the caller gets the player even though Capture returns
        // only text.
        Player player = null;
        Capture(() =>
        {
            // The constructor already loads and prints Menu; Load then switches scenes, and both
            // outputs are discarded.
            player = new Player(1024, 768);
            player.Load(scene);
        });
        return player;
    }

    private static string Run(Player player, string command)
    {
        return Capture(() => player.Run(command));
    }

    [Fact]
    public void MainMenuButtonsLoadTheirScenesWithTheBannerInTheSamePass()
    {
        foreach (var (y, scene) in new[] { (660, "Level1"), (700, "LevelSelect"), (740, "Instructions") })
        {
            var player = Start("Menu");
            var output = Run(player, $"click 200 {y}");
            Assert.Equal(scene, player.scene);
            Assert.Contains(Banner + scene + "\n", output);
        }
    }

    [Fact]
    public void InstructionsDrawTheBackdropAndBackLoadsMenu()
    {
        var player = Start("Instructions");
        var output = Run(player, "click 480 750");
        Assert.Contains("Label (-384, 0, 1536, 768) \"\" backdrop texture\nButton (472, 734, 100, 40) \"Back\"\n", output);
        Assert.Equal("Menu", player.scene);
    }

    [Fact]
    public void LevelSelectButtonsLoadTheirLevelsAndBackLoadsMenu()
    {
        for (var n = 1; n <= 16; n++)
        {
            var player = Start("LevelSelect");
            // Left column holds levels 1 to 8, right column 9 to 16, rows 38 apart: n = 10 gives
            // "click 800 510".
            Run(player, $"click {(n <= 8 ? 200 : 800)} {472 + 38 * ((n - 1) % 8)}");
            Assert.Equal("Level" + n, player.scene);
        }
        var back = Start("LevelSelect");
        Run(back, "click 480 750");
        Assert.Equal("Menu", back.scene);
    }

    [Fact]
    public void EachLevelMenuRestartsItsOwnLevelAndReturnsToMenu()
    {
        for (var n = 1; n <= 16; n++)
        {
            var player = Start("Level" + n);
            Run(player, "tap 1");
            Run(player, "click 200 748");
            Assert.Equal("Level" + n, player.scene);
            // Load clears the block list and makes new blocks, so a white first block shows the
            // tapped yellow one was replaced.
            Assert.Equal(Color.white, player.blocks[0].renderer.material.color);
            Run(player, "click 200 700");
            Assert.Equal("Menu", player.scene);
        }
    }

    [Fact]
    public void EachRestartTriggerReloadsItsOwnLevel()
    {
        for (var n = 1; n <= 16; n++)
        {
            var player = Start("Level" + n);
            Run(player, "tap 1");
            Run(player, "enter");
            Assert.Equal("Level" + n, player.scene);
            Assert.Equal(Color.white, player.blocks[0].renderer.material.color);
        }
    }

    [Fact]
    public void TappedBlockTurnsYellowAndIsGoneHalfASecondLater()
    {
        var player = Start("Level1");
        Run(player, "tap 2");
        Assert.Equal(Color.yellow, player.blocks[1].renderer.material.color);
        Assert.Contains("block 2: RGBA(1, 1, 0, 1)\n", Run(player, "wait 0.49"));
        // Together the two waits span 0.51 seconds after the tap, so the block is still there
        // before the half-second mark and gone just after it.
        Assert.Contains("block 1: RGBA(1, 1, 1, 1)\nblock 2: gone\n", Run(player, "wait 0.02"));
        // A gone block fails the tap guard in Run, so the command falls to the refusal message.
        Assert.Contains("can't take \"tap 2\"", Run(player, "tap 2"));
    }

    [Fact]
    public void ClickOnNoButtonLoadsNothing()
    {
        var player = Start("Menu");
        var output = Run(player, "click 5 5");
        Assert.Equal("Menu", player.scene);
        Assert.DoesNotContain("mainMenuTitle", output);
        // No scene name line means Load never ran.
        Assert.DoesNotContain("Menu\n", output);
    }

    [Fact]
    public void EveryGuiScriptWithoutSkinLogsAndStillDrawsAndWorks()
    {
        foreach (var scene in Player.scenes.Keys)
        {
            var player = Start(scene);
            var gui = player.scripts.Where(s => s.GetType().GetField("gSkin") != null).ToList();
            gui.ForEach(s => s.GetType().GetField("gSkin").SetValue(s, null));
            // "wait 0" moves no time but still runs one full OnGUI pass.
            var output = Run(player, "wait 0");
            Assert.Equal(gui.Count, output.Split('\n').Count(line => line == MissingSkin));
            Assert.Equal(gui.Count, output.Split('\n').Count(line => line.EndsWith("backdrop texture")));
        }
        var menu = Start("Menu");
        ((menu)menu.scripts[0]).gSkin = null;
        // With gSkin null, GUI.skin stays the plain skin, so the title style lookup fails and
        // logs, yet the button still loads Level1.
        var clicked = Run(menu, "click 200 660");
        Assert.Contains("Unable to find style 'mainMenuTitle' in skin\nLabel (402, 324, 400, 70) \"\" style \"\"\nLevel1\n", clicked);
        Assert.Equal("Level1", menu.scene);
    }
}
