/*
 * Runs game scripts through a test engine. Most tests call Engine.Reset, attach components to new
 * GameObjects, set static GameVars or Screen fields, and step time with Engine.Frame. They then
 * check sprites, GUI lines, counters, sounds or transforms. The tests share static state, so
 * parallel runs are turned off for the assembly. The texture and reward tests skip the reset and
 * set only the fields they read.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The scripts beside the map, each on its own object as a host makes it.
public class SceneTests
{
    [Fact]
    public void ContinentPictureFollowsKontinent()
    {
        Engine.Reset();
        GameObject picture = new GameObject("continent");
        SpriteRenderer renderer = picture.AddComponent<SpriteRenderer>();
        continents script = picture.AddComponent<continents>();
        script.cont1 = new Sprite { name = "cont1" };
        script.cont5 = new Sprite { name = "cont5" };
        script.cont6 = new Sprite { name = "cont6" };
        // The last pair uses a name outside the other three and still expects cont5.
        foreach ((string kontinent, string sprite) in new[] { ("南美", "cont1"), ("欧盟", "cont6"), ("亚洲", "cont5"), ("火星", "cont5") })
        {
            GameVars.kontinent = kontinent;
            // Each frame lets the script run once before the sprite is read.
            Engine.Frame(0.1f);
            Assert.Equal(sprite, renderer.sprite.name);
        }
    }

    [Fact]
    public void CoinLabelShowsCoinsInFontOfScreenHeight()
    {
        Engine.Reset();
        Screen.width = 1920;
        Screen.height = 1080;
        coinsshow label = new GameObject("coins").AddComponent<coinsshow>();
        label.text = new GUIStyle();
        GameVars.coin = 12;
        Engine.Frame(0.1f);
        Assert.Equal(new[] { "[Label] 剩余金币12" }, Engine.gui);
        // The expected size comes from the 1080 height set above, so it changes if that height
        // changes.
        Assert.Equal(43, label.text.fontSize);
    }

    [Fact]
    public void CoinTickerHoldsChanceAndStartsAfterAThirdOfASecond()
    {
        Engine.Reset();
        new GameObject("money").AddComponent<money>();
        // These Core fields are static and persist between tests, so they are cleared here.
        Core.money_flag = false;
        Core.money_timer = 0;
        GameVars.money = 0;
        // Each pair is an infected count and the chance expected after one frame. The three frames
        // take 0.3 s, and the money stays 0 until the fourth frame reaches 0.4 s.
        foreach ((int infected, int chance) in new[] { (0, 5), (3500, 50), (70000, 100) })
        {
            GameVars.Num_Infected = infected;
            Engine.Frame(0.1f);
            Assert.Equal(chance, GameVars.money_chance);
        }
        Assert.Equal(0, GameVars.money);
        Engine.Frame(0.1f);
        Assert.Equal(1, GameVars.money);
        // The ticker keeps adding coins after a scene load.
        SceneManager.LoadScene(1);
        Engine.Frame(0.1f);
        Assert.Equal(2, GameVars.money);
    }

    [Fact]
    public void LoadingMusicPlaysOnceAndSurvivesLevelLoads()
    {
        Engine.Reset();
        GameObject music = new GameObject("music");
        music.AddComponent<AudioSource>();
        music.AddComponent<NewBehaviourScript>().sound = new AudioClip { name = "clip" };
        // Fifty frames of 0.1 s make five seconds of play before the level load.
        for (int frame = 0; frame < 50; frame++)
        {
            Engine.Frame(0.1f);
        }
        Application.LoadLevel(1);
        Engine.Frame(0.1f);
        // A single entry shows the clip played once.
        Assert.Equal(new[] { "clip" }, Engine.sounds);
        Assert.Contains(music, Engine.objects);
    }

    [Fact]
    public void ScreenFitFollowsCameraAndAspect()
    {
        Engine.Reset();
        Screen.width = 1000;
        Screen.height = 500;
        new GameObject("Main Camera").AddComponent<Camera>().orthographicSize = 10f;
        resizejs script = new GameObject("background").AddComponent<resizejs>();
        Engine.Frame(0.1f);
        Vector3 scale = script.transform.localScale;
        // The camera has orthographic size 10 on a 2:1 screen, and floats are compared within
        // 1e-5.
        Assert.Equal(new[] { 4.32f, 1.944f, 0.1f }, new[] { scale.x, scale.y, scale.z }, (a, b) => System.Math.Abs(a - b) < 1e-5f);
    }

    [Fact]
    public void TextureScaleResizesInPlace()
    {
        // Red is 20 a column and 80 a row, so blends between neighbours are whole numbers.
        Texture2D texture = Grid();
        // Point keeps source pixels 0 and 2 on each axis, so the values are 0, 40, 160 and 200.
        TextureScale.Point(texture, 2, 2);
        Assert.Equal((2, 2), (texture.width, texture.height));
        Assert.Equal(new byte[] { 0, 40, 160, 200 }, texture.GetPixels32().Select(pixel => pixel.r));
        texture = Grid();
        TextureScale.Bilinear(texture, 2, 2);
        // These values match sampling at positions 0 and 1.5. For example, 30 lies halfway between
        // 20 and 40.
        Assert.Equal(new byte[] { 0, 30, 120, 150 }, texture.GetPixels32().Select(pixel => pixel.r));
        Assert.All(texture.GetPixels32(), pixel => Assert.Equal(255, pixel.a));
    }

    private static Texture2D Grid()
    {
        Texture2D texture = new Texture2D(4, 4);
        // i % 4 is the column and i / 4 the row. For i = 6 that gives column 2, row 1, so 40 + 80
        // = 120.
        texture.SetPixels32(Enumerable.Range(0, 16).Select(i => new Color32((byte)(i % 4 * 20 + i / 4 * 80), 0, 0, 255)).ToArray());
        return texture;
    }

    [Fact]
    public void RewardAndPenaltyGoToTheCurrentCharacter()
    {
        // numberofchar picks the field: 1 uses money, 2 uses money1. A reward adds 100 and one
        // Efficiency, and a penalty takes 50.
        GameVars.money = 0;
        GameVars.money1 = 0;
        GameVars.Efficiency = 5;
        GameVars.numberofchar = 1;
        Functions.Give_Reward();
        Assert.Equal((100, 0, 6), (GameVars.money, GameVars.money1, GameVars.Efficiency));
        Assert.Contains("100", GameVars.txt_award);
        Functions.Give_Penalty();
        Assert.Equal((50, 0, 6), (GameVars.money, GameVars.money1, GameVars.Efficiency));
        Assert.Contains("50", GameVars.txt_NOTaward);
        GameVars.numberofchar = 2;
        Functions.Give_Reward();
        Assert.Equal((50, 100, 7), (GameVars.money, GameVars.money1, GameVars.Efficiency));
        Assert.Equal(string.Empty, GameVars.txt_NOTaward);
        Functions.Give_Penalty();
        Assert.Equal((50, 50, 7), (GameVars.money, GameVars.money1, GameVars.Efficiency));
    }
}
