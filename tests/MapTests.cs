/*
 * Builds the map scene with Host.Build on a fresh save and a seeded random generator, drives it
 * with Host.Run commands, and checks Engine.gui lines, sprite names, scales and saved values.
 * OpenMap resets the static state that the scripts share, so no test depends on what an earlier
 * one left. It does this before Build, because AddComponent already calls each script's Main and
 * the first frame calls Start.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The map scene as the host builds it, driven by the host's commands.
public class MapTests
{
    // A new game with the given targets saved as taken, the map opened and its first frame run.
    private static HackingMinigame OpenMap(int seed, params int[] taken)
    {
        // Clears the values and rewrites the PlayerPrefs file, so progress saved by an earlier
        // test or run does not leak in.
        PlayerPrefs.DeleteAll();
        // Index i matches Build's object i: 0 to 11 are pc_0 to pc_11, and 12 to 14 are boss_1 to
        // boss_3. For example, taken 12 marks boss_1.
        int[] flags = new int[15];
        foreach (int target in taken)
        {
            flags[target] = 1;
        }
        PlayerPrefsX.SetIntArray("NA_inf", flags);
        // The seed fixes the rolls: with seed 1 the attacks below are won, and with seed 2 the
        // attack is lost.
        UnityEngine.Random.InitState(seed);
        HackingMinigame.SA_flag0 = true;
        HackingMinigame.clicked_NA = 0;
        Core.money_flag = false;
        Core.money_timer = 0;
        GameVars.kontinent = "北美";
        GameVars.Efficiency = 5;
        // Character 2 makes Functions put rewards and penalties on money1, which is what the tests
        // read.
        GameVars.numberofchar = 2;
        GameVars.money1 = 0;
        HackingMinigame map = Host.Build();
        // This frame runs every script's Start, then Update and OnGUI, so Engine.gui already holds
        // the opening panel.
        Engine.Frame(Host.FrameTime);
        return map;
    }

    private static string Sprite(string name)
    {
        return Engine.objects.Find(gameObject => gameObject.name == name).GetComponent<SpriteRenderer>().sprite.name;
    }

    private static float Scale(GameObject gameObject)
    {
        return gameObject.transform.localScale.x;
    }

    [Fact]
    public void MapOpensWithSavedTargetsOff()
    {
        OpenMap(1, 3, 12, 13);
        // Taken 3, 12 and 13 give off sprites to pc_3, boss_1 and boss_2. boss_3 (i = 14) keeps
        // the "boss_mirror" sprite that Build gave it.
        Assert.Equal(new[] { "pc", "off_spr", "boss_mirror_off", "boss_off", "boss_mirror" }, new[] { "pc_0", "pc_3", "boss_1", "boss_2", "boss_3" }.Select(Sprite));
        Assert.Contains("[Label] Aion BrE", Engine.gui);
    }

    [Fact]
    public void ClickPicksTargetExceptDuringAttack()
    {
        HackingMinigame map = OpenMap(1);
        Host.Run("click pc_5");
        Assert.Equal((0.23f, 0.15f), (Scale(map.pc_5), Scale(map.pc_0)));
        // The selection marker takes the clicked target's position and a target-dependent scale:
        // 2.2044432 on a pc, 5 on boss_3.
        Assert.Equal((2.2044432f, map.pc_5.transform.position), (Scale(map.selected), map.selected.transform.position));
        Host.Run("click boss_3");
        Assert.Equal((0.23f, 0.15f, 5f), (Scale(map.boss_3), Scale(map.pc_5), Scale(map.selected)));
        Host.Run("press 开始进攻");
        Host.Run("click pc_2");
        // Once the attack has started, clicking pc_2 leaves clicked_NA at 14 (boss_3) and leaves
        // the marker where it was.
        Assert.Equal((14, 0.23f, map.boss_3.transform.position), (HackingMinigame.clicked_NA, Scale(map.boss_3), map.selected.transform.position));
    }

    [Fact]
    public void PanelShowsNameOddsAndTakenTarget()
    {
        OpenMap(1, 2);
        foreach ((string target, string name, string level) in new[] { ("pc_0", "Aion BrE", "中"), ("pc_4", "asdf", "低"), ("boss_1", "大学", "高") })
        {
            Host.Run("click " + target);
            // This runs Math.Ceiling(0.05 / FrameTime) frames, about three, so the panel is
            // redrawn.
            Host.Run("wait 0.05");
            // The fifth and sixth GUI lines are the target's name and its odds label.
            Assert.Equal(new[] { "[Label] " + name, "[Label] 成功可能" + level }, Engine.gui.Skip(4).Take(2));
            Assert.Contains("[Button] 开始进攻", Engine.gui);
        }
        Host.Run("click pc_2");
        Assert.Equal(new[] { "[Texture] text_pc_off", "[Label] 当地中学", "[Label] 该目标已被侵入" }, Engine.gui.Skip(3).Take(3));
        Assert.DoesNotContain("[Button] 开始进攻", Engine.gui);
    }

    [Fact]
    public void WonAttackTakesTargetAndRewards()
    {
        OpenMap(1);
        GameVars.boss_n_def = 0;
        Host.Run("press 开始进攻");
        // After 2.9 s of game time the attack is still running: nothing is taken and the button
        // reads 开始.... The result text appears by 6.1 s.
        Host.Run("wait 2.9");
        Assert.Equal(0, HackingMinigame.pcs_inf[0]);
        Assert.Contains("[Button] 开始...", Engine.gui);
        Host.Run("wait 3.2");
        Assert.StartsWith("[TextField] 你成功侵入了目标", Engine.gui.Single(line => line.StartsWith("[TextField]")));
        Assert.Equal(1, PlayerPrefsX.GetIntArray("NA_inf", 0, 15)[0]);
        // A win adds 100 to money1 and raises Efficiency from 5 to 6. Taking pc_0 leaves
        // bosses_defeated at 0.
        Assert.Equal((100, 6, 0), (GameVars.money1, GameVars.Efficiency, PlayerPrefs.GetInt("bosses_defeated")));
        Host.Run("press Ok");
        Host.Run("wait 0.05");
        Assert.Contains("[Label] 该目标已被侵入", Engine.gui);
        Assert.True(HackingMinigame.SA_flag0);
    }

    [Fact]
    public void LostAttackGivesPenaltyAndLeavesTargetOpen()
    {
        OpenMap(2);
        Host.Run("press 开始进攻");
        Host.Run("wait 6.1");
        Assert.StartsWith("[TextField] 侵入失败", Engine.gui.Single(line => line.StartsWith("[TextField]")));
        Assert.Equal((0, -50, 5), (PlayerPrefsX.GetIntArray("NA_inf", 0, 15)[0], GameVars.money1, GameVars.Efficiency));
        Host.Run("press Ok");
        Host.Run("wait 0.05");
        Assert.Contains("[Button] 开始进攻", Engine.gui);
    }

    [Fact]
    public void WonStrongholdsSetBossLevelAndNextContinent()
    {
        OpenMap(1, 12, 13);
        GameVars.bosslevel = 0;
        Host.Run("click boss_3");
        Host.Run("press 开始进攻");
        Host.Run("wait 6.1");
        // 非洲 is set when the result shows, but bosslevel changes to 4 only after Ok.
        Assert.Equal((0, "非洲"), (GameVars.bosslevel, GameVars.kontinent));
        Host.Run("press Ok");
        Assert.Equal(4, GameVars.bosslevel);
    }

    [Fact]
    public void BottomBarShowsCharacterAndBackButtonLoadsLevelOne()
    {
        OpenMap(1);
        GameVars.stringToEdit = "甲";
        GameVars.stringToEdit1 = "乙";
        GameVars.money = 7;
        GameVars.money1 = 9;
        Host.Run("wait 0.05");
        Assert.Equal(new[] { "[Label] 角色名乙", "[Label] 9 $" }, Engine.gui.Where(line => line.Contains("角色名") || line.EndsWith(" $")));
        GameVars.numberofchar = 1;
        Host.Run("wait 0.05");
        Assert.Equal(new[] { "[Label] 角色名甲", "[Label] 7 $" }, Engine.gui.Where(line => line.Contains("角色名") || line.EndsWith(" $")));
        Host.Run("press b_back");
        Host.Run("wait 0.9");
        // At 0.9 s loadingbar1 is 1 and level 0 is still loaded. After 0.2 s more, level 1 loads
        // and only the objects marked DontDestroyOnLoad remain.
        Assert.Equal((1, 0), (GameVars.loadingbar1, Application.loadedLevel));
        Host.Run("wait 0.2");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(new[] { "money", "music" }, Engine.objects.Select(gameObject => gameObject.name));
    }
}
