/*
 * Each fact drives a fresh Scene the way the console host does, by clicking behaviour methods by
 * name and running 60-per-second frames, then reads the InGame and Gacha fields and texts to check
 * costs, multipliers, screen switches and sounds. The helpers pick the scripts off their screens
 * and find which monster is shown, and StartGame brings each game fact to the main screen first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The jobs, played through the scene that the start builds: buttons, frames and the Escape key.
/// </summary>
public class GameTests
{
    /// <summary>
    /// The message both gacha tables pair with a multiplier of 1, the roll that leaves the value
    /// unchanged.
    /// </summary>
    const string Nothing = "강화를 시도했으나 아무 일도 일어나지 않았습니다 ㅠㅠ";
    /// <summary>
    /// xUnit makes a new GameTests for each fact, so every fact starts from its own unplayed scene.
    /// </summary>
    readonly Scene scene = new Scene();
    InGame game => scene.main.GetComponent<InGame>();
    Gacha shop => scene.gacha.GetComponent<Gacha>();
    AudioSource music => scene.music.GetComponent<AudioSource>();
    /// <summary>
    /// Index in monsters of the first shown one, or -1 when none is shown.
    /// </summary>
    int shownMonster => Array.FindIndex(scene.monsters, monster => monster.activeSelf);

    void StartGame()
    {
        // The first frame runs Awake and Start on the title screen before any button is clicked on
        // it.
        scene.Frame();
        scene.Click("startgame");
    }

    void Frames(int count)
    {
        for (var i = 0; i < count; i++)
        {
            scene.Frame();
        }
    }

    [Fact]
    public void TitleMusicPlaysUntilStartgameShowsMain()
    {
        scene.Frame();
        Assert.True(music.isPlaying);
        Assert.True(scene.Click("startgame"));
        Assert.False(music.isPlaying);
        Assert.False(scene.opening.activeSelf);
        Assert.True(scene.main.activeSelf);
        Assert.Equal("현재 골드 : 0.0", game.numTxt.text);
        Assert.Equal("몬스터 체력 : 10", game.monHpTxt.text);
        Assert.Equal("업그레이드 요구비용 : 50", game.perUpTxt.text);
        // A fresh game at maximum hp 10 shows one of the first five monsters, the lowest tier in
        // MonsterTiersFollowMaximumHp.
        Assert.InRange(shownMonster, 0, 4);
        Assert.Single(scene.monsters, monster => monster.activeSelf);
    }

    [Fact]
    public void HowToPlayOpensAndReturnsToTitle()
    {
        scene.Frame();
        scene.Click("howToplay");
        Assert.True(scene.howtoplay.activeSelf);
        Assert.False(scene.opening.activeSelf);
        scene.Click("backtotitle");
        Assert.True(scene.opening.activeSelf);
        Assert.False(scene.howtoplay.activeSelf);
    }

    [Fact]
    public void CreditsRiseAndEscapeReturnsToTitleWithMusic()
    {
        scene.Frame();
        scene.Click("credit");
        Assert.False(music.isPlaying);
        Assert.True(scene.credit.activeSelf);
        Frames(10);
        // Start y is -1998; the click's own frame plus ten more make 11 frames, ending 11 higher
        // at -1987.
        Assert.Equal(-1987, scene.credit.transform.position.y);
        scene.Frame("escape");
        Assert.False(scene.credit.activeSelf);
        Assert.True(scene.opening.activeSelf);
        Assert.True(music.isPlaying);
        Assert.Equal(new Vector3(398, -1998, 0), scene.credit.transform.position);
    }

    [Fact]
    public void QuitgameQuits()
    {
        var quit = false;
        Action quitting = () => quit = true;
        // quitting is static and outlives the scene, so the handler is removed again before the
        // assertion.
        Application.quitting += quitting;
        scene.Frame();
        scene.Click("quitgame");
        Application.quitting -= quitting;
        Assert.True(quit);
    }

    [Fact]
    public void AttackHitsTheShownMonsterAndAKillPaysItsHp()
    {
        StartGame();
        var monster = shownMonster;
        scene.Click("Click1");
        Assert.True(scene.hitSounds[monster].isPlaying);
        // With attack 1, one hit takes hp from 10 to 9; ten hits kill, paying the 10 hp as gold,
        // and the next maximum becomes 10 × 1.31 = 13.1.
        Assert.Equal(9, game.monHp2);
        for (var i = 0; i < 9; i++)
        {
            scene.Click("Click1");
        }
        Assert.Equal(10, game.gold);
        Assert.Equal(13.1, game.monHp1, 9);
        Assert.Equal("몬스터 체력 : 13.1", game.monHpTxt.text);
    }

    [Fact]
    public void UpgradeRaisesAttackAndCost()
    {
        StartGame();
        // Gold exactly equal to the cost of 10 is enough; attack goes from 1 to 1.3 and the shown
        // next cost is 10 × 1.4 = 14.0.
        game.gold = 10;
        scene.Click("Upgrade");
        Assert.Equal(0, game.gold);
        Assert.Equal(1.3, game.perclick, 9);
        Assert.Equal("업그레이드 요구비용 : 14.0", game.UpTxt.text);
    }

    [Fact]
    public void FirstPerSecondUpgradePaysOneGoldEverySecond()
    {
        StartGame();
        game.gold = 50;
        // The first per-second upgrade costs 50 and sets income to 1; the next cost is 50 × 1.25 =
        // 62.5.
        scene.Click("Upgrade2");
        Assert.Equal(1, game.secondgold);
        Assert.Equal("업그레이드 요구비용 : 62.5", game.perUpTxt.text);
        // Sixty frames of 1/60 second make one second, paying one gold.
        Frames(60);
        Assert.Equal(1, game.gold);
    }

    [Fact]
    public void BacktotitleFromMainPlaysTheMusic()
    {
        StartGame();
        scene.Click("backtotitle");
        Assert.True(scene.opening.activeSelf);
        Assert.False(scene.main.activeSelf);
        Assert.True(music.isPlaying);
    }

    [Fact]
    public void GachaShopFollowsGoldAndItsMessageClears()
    {
        StartGame();
        scene.Click("shopclick");
        Assert.True(scene.gacha.activeSelf);
        Assert.False(scene.main.activeSelf);
        game.gold = 1000;
        scene.Frame();
        Assert.Equal("현재 보유 골드 : 1000.0", shop.goldnow.text);
        scene.Click("atkgacha");
        Assert.False(string.IsNullOrWhiteSpace(shop.assignment.text));
        // The click's frame plus 179 make 180 frames, three seconds, by which the message has
        // become a single space.
        Frames(179);
        Assert.Equal(" ", shop.assignment.text);
        scene.Click("Gotomain");
        Assert.True(scene.main.activeSelf);
        Assert.False(scene.gacha.activeSelf);
    }

    [Fact]
    public void AttackGachaMultipliesAttackAndItsCost()
    {
        var messages = new Dictionary<double, string>
        {
            [1] = Nothing, [1.2] = "공격력이 1.2배 되었습니다! 야호! ",
            [1.5] = "공격력이 1.5배 되었습니다! 대박! ", [2] = "공격력이 2배 되었습니다! 초대박!!!! ",
        };
        StartGame();
        scene.Click("shopclick");
        game.gold = 1000;
        scene.Click("atkgacha");
        Assert.Equal(0, game.gold);
        // One roll spends all 1000 gold and raises the next roll's cost tenfold to 10000.
        Assert.Equal(10000, game.gacha);
        Assert.True(scene.success.GetComponent<AudioSource>().isPlaying);
        Assert.Contains(game.perclick, messages.Keys);
        Assert.Equal(messages[game.perclick], shop.assignment.text);
    }

    [Fact]
    public void PerSecondGachaMultipliesIncomeAndItsCost()
    {
        var messages = new Dictionary<double, string>
        {
            [1] = Nothing, [1.2] = "초당 획득 골드가 1.2배 되었습니다! 야호! ",
            [1.5] = "초당 획득 골드가 1.5배 되었습니다! 대박! ", [2] = "초당 획득 골드가 2배 되었습니다! 초대박!!!! ",
        };
        StartGame();
        scene.Click("shopclick");
        game.gold = 10000;
        scene.Click("pergacha");
        // With income still 0 the roll spends nothing, so income is set to 1 before the second
        // click buys one for 10000.
        Assert.Equal(10000, game.gold);
        game.secondgold = 1;
        scene.Click("pergacha");
        Assert.Equal(0, game.gold);
        Assert.Equal(50000, shop.gacha2);
        Assert.Contains(game.secondgold, messages.Keys);
        Assert.Equal(messages[game.secondgold], shop.assignment.text);
    }

    [Fact]
    public void MonsterTiersFollowMaximumHp()
    {
        StartGame();
        foreach (var (hp, first, last) in new[] { (50000.0, 0, 4), (1000000.0, 5, 8), (10000000.0, 9, 9) })
        {
            game.monHp1 = hp;
            // Hp 1 lets one hit of attack 1 kill, so the next maximum is hp × 1.31 and picks the
            // tier checked below.
            game.monHp2 = 1;
            scene.Click("Click1");
            Assert.Equal(hp * 1.31, game.monHp2);
            Assert.InRange(shownMonster, first, last);
            Assert.Single(scene.monsters, monster => monster.activeSelf);
        }
    }

    [Fact]
    public void LaterPerSecondUpgradesMultiplyByOnePointFour()
    {
        StartGame();
        // 112.5 is 50 plus 62.5, the first two costs; the second buy turns income 1 into 1.4 and
        // the cost 62.5 into 87.5.
        game.gold = 112.5;
        scene.Click("Upgrade2");
        scene.Click("Upgrade2");
        Assert.Equal(0, game.gold, 9);
        Assert.Equal(1.4, game.secondgold, 9);
        Assert.Equal("업그레이드 요구비용 : 87.5", game.perUpTxt.text);
    }

    [Fact]
    public void ShortOfGoldNothingIsBought()
    {
        StartGame();
        // Nine gold is below both costs, 10 and 50, and 999 below the cheapest roll of 1000, so
        // every purchase here must leave gold and costs alone.
        game.gold = 9;
        scene.Click("Upgrade");
        scene.Click("Upgrade2");
        Assert.Equal(1, game.perclick);
        Assert.Equal(0, game.secondgold);
        Assert.Equal("현재 공격력 : 1.0", game.perTxt.text);
        scene.Click("shopclick");
        game.gold = 999;
        scene.Click("atkgacha");
        scene.Click("pergacha");
        Assert.Equal(999, game.gold);
        Assert.Equal(1000, game.gacha);
        Assert.Equal(10000, shop.gacha2);
        Assert.False(scene.success.GetComponent<AudioSource>().isPlaying);
    }
}
