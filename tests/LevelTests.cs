using System.Linq;
using UnityEngine;
using Xunit;

// The fights and the ways a level ends, in Level1 as play/Scenes.cs builds it.
public class LevelTests : GameTest
{
    // Starts a level and runs its first frame (the Starts), then drops the ad banner and the lines so far, so each ad shown later is seen.
    void Begin(string level = "Level1")
    {
        Start(level);
        Run("wait 0.02");
        ReklamScript.Banner = false;
        Printed.Clear();
    }

    static void Put(string name, float x, float z) => Find(name).transform.position = new Vector3(x, 0, z);
    static int Blood => Engine.Scene().Count(g => g.name == "KanEfekti");
    static int Gold => Get<MoneyManager>("Para").currentGold;
    static float Heal => Get<Figher>("Player").heal;
    static int Health(string mob) => Get<Mob>(mob).health;

    // The bot and the wolf join any fight in view; far off they stay out of one that is not theirs.
    static void SendAway() { Put("Karakter", 500, 0); Put("Kurt", -500, 0); }

    void AssertEnded(string menu)
    {
        Assert.Equal(0f, Time.timeScale);
        Assert.NotNull(Find(menu));
        Assert.Contains("ad: interstitial shown", Printed);
        Assert.Contains("ad: banner shown", Printed);
    }

    [Fact]
    public void EnemyIdlesOutOfViewThenChasesAndHitsThePlayer()
    {
        Begin();
        SendAway();
        Run("wait 1");
        Assert.Equal(22f, Find("Dusman1").transform.position.z);
        Assert.True(Get<Animation>("Dusman1").IsPlaying("idle"));

        Put("Dusman1", 0, 10);
        Run("wait 1");
        Assert.True(Get<Animation>("Dusman1").IsPlaying("run"));
        Assert.InRange(Find("Dusman1").transform.position.z, 6.5f, 7.5f);
        Run("wait 3");
        Assert.Equal(190f, Heal);
        Assert.Same(Find("Dusman1"), Get<Figher>("Player").opponent);
    }

    [Fact]
    public void ArrowKillsEnemyWhichBleedsAndDiesForExperience()
    {
        PlayerPrefs.SetInt("Yay2", 1); // the second bow: 160 a shot
        Begin();
        SendAway();
        Put("Dusman1", 0, 14);
        Run("tap Envanter YayiSec", "tap CanBari SaldiriYay", "wait 0.6");
        Assert.Equal(0, Health("Dusman1")); // 100 - 160, clamped
        Assert.Equal(2, Blood); // getHit bleeds, and the arrow handler bleeds again
        Assert.Equal("Untagged", Find("Dusman1").tag);
        Assert.Equal(0f, CanBari.experience);
        Assert.Equal(49, (int)Get<ArrowManager>("Ok").currentOk);

        Run("wait 1");
        Assert.Equal(0, Blood);
        Assert.NotNull(Find("Dusman1"));
        Run("wait 0.4");
        Assert.Null(Find("Dusman1"));
        Assert.Equal(1f, CanBari.experience);
    }

    // Yay1 (95) is the bow a new player gets: Envanter saves it before the enemies read it; Yay2 gives 160, Osman adds 50.
    [Fact]
    public void ArrowDamageFollowsTheBowAndTheCharacter()
    {
        foreach (var (yay1, yay2, osman, left) in new[] { (0, 0, 0, 205), (1, 0, 1, 155), (0, 1, 0, 140) })
        {
            PlayerPrefs.SetInt("Yay1", yay1);
            PlayerPrefs.SetInt("Yay2", yay2);
            PlayerPrefs.SetInt("Osman", osman);
            Begin();
            SendAway();
            Put("BasDusman", 0, 14);
            Run("tap Envanter YayiSec", "tap CanBari SaldiriYay", "wait 0.6");
            Assert.Equal(left, Health("BasDusman"));
        }
    }

    [Fact]
    public void BotFollowsFightsAndEndsTheGameWhenItDies()
    {
        Begin();
        Put("Kurt", -500, 0);
        Put("Player", 30, 0);
        Run("wait 1");
        Assert.InRange(Find("Karakter").transform.position.x, 12f, 16f);
        Run("wait 2");
        Assert.Equal(new Vector3(30, 0, 0), Find("Karakter").transform.position);

        // Three enemies in reach of the bot, far from the player: the bot strikes the nearest, all three strike the bot.
        Put("Player", -30, 0);
        Put("BasDusman", 30, 1);
        Put("Dusman1", 31.8f, 0);
        Put("Dusman2", 28.2f, 0);
        Run("wait 1");
        Assert.Equal(120f, Get<Bot>("Karakter").health);
        Assert.Equal(280, Health("BasDusman"));
        Assert.Contains("sound: kilic_sesi", Printed);
        Assert.Equal(200f, Heal);

        Run("wait 6");
        Assert.Null(Find("Karakter"));
        AssertEnded("BotMenu");
    }

    // Struck down as the last enemy falls, the bot still dies instead of following the player.
    [Fact]
    public void BotDiesWhenNoEnemyIsLeft()
    {
        Begin();
        Put("Player", 30, 0);
        foreach (string enemy in new[] { "Dusman1", "Dusman2", "BasDusman" }) Object.Destroy(Find(enemy));
        Get<Bot>("Karakter").getHit(150);
        Run("wait 1.5");
        Assert.Null(Find("Karakter"));
        AssertEnded("BotMenu");
    }

    [Fact]
    public void WolfFollowsFightsAndEndsTheGameWhenItDies()
    {
        Begin();
        Put("Kurt", 30, 0);
        Run("wait 1");
        Assert.InRange(Find("Kurt").transform.position.x, 15f, 21f);

        Put("Kurt", 40, 0);
        Put("Dusman1", 40, 1.5f);
        Run("wait 1");
        Assert.Equal(85, Health("Dusman1"));
        Assert.Contains("sound: kurt_sesi", Printed);

        // Nothing in the scene strikes the wolf, so the hit is dealt here.
        Get<Kurt>("Kurt").getHit(100);
        Assert.Equal(0f, Get<Kurt>("Kurt").health);
        Run("wait 1.2");
        Assert.NotNull(Find("Kurt"));
        Assert.Null(Find("KurtMenu"));
        Run("wait 0.3");
        Assert.Null(Find("Kurt"));
        AssertEnded("KurtMenu");
    }

    [Fact]
    public void RehineChasesHitsThePlayerAndDiesForExperience()
    {
        Begin();
        Put("Rehine", 0, 5);
        Run("wait 0.5");
        Assert.True(Get<Animation>("Rehine").IsPlaying("run"));
        Assert.InRange(Find("Rehine").transform.position.z, 2.5f, 3.5f);
        Run("wait 2");
        Assert.Equal(195f, Heal);

        // Nothing in the scene strikes Rehine either.
        Get<Rehine>("Rehine").getHit(100);
        Assert.Equal(0, Get<Rehine>("Rehine").health);
        Run("wait 1.5");
        Assert.Null(Find("Rehine"));
        Assert.Equal(1f, CanBari.experience);
    }

    [Fact]
    public void KarakterAtTheGoalCompletesTheLevelTwoSecondsLater()
    {
        Begin();
        Put("Karakter", 0, 80);
        Run("wait 1.9");
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(Find("LevelMenu"));
        Run("wait 0.2");
        AssertEnded("LevelMenu");
        Assert.Equal(1, PlayerPrefs.GetInt("Level2"));
        Assert.Equal(520001, Gold);
        Assert.Equal(520001, PlayerPrefs.GetInt("CurrentMoney"));

        // The next level loads from the paused level menu, and the overlay fades out.
        Run("tap Levels ChangeToScene Level2", "wait 2");
        Assert.Equal("Level2", Scene);
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(Find("LoadingScreen"));
    }

    [Fact]
    public void ReachingTheNeededExperienceCompletesTheLevelOnce()
    {
        PlayerPrefs.SetInt("Yay2", 1);
        Begin();
        SendAway();
        // One arrow kills both enemies in its line; Rehine, which nothing in the scene strikes, is struck here.
        Put("Dusman1", 0, 14);
        Put("Dusman2", 0, 15.5f);
        Run("tap Envanter YayiSec", "tap CanBari SaldiriYay", "wait 2");
        Assert.Equal(2f, CanBari.experience);
        Get<Rehine>("Rehine").getHit(60);
        Run("wait 1.5");
        Assert.Equal(3f, CanBari.experience);
        Assert.Equal(1f, Time.timeScale);
        Run("wait 2");
        AssertEnded("LevelMenu");
        Assert.Equal(1, PlayerPrefs.GetInt("Level2"));
        Assert.Equal(520001, Gold);

        Run("tap LevelUp ResumeMethod", "wait 3");
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(Find("LevelMenu"));
        Assert.Equal(520001, Gold);

        // The next level starts from no experience: it does not complete itself on the 3 carried over.
        Run("tap Levels ChangeToScene Level2", "wait 1");
        Assert.Equal("Level2", Scene);
        Run("wait 2.5");
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(Find("LevelMenu"));
        Assert.Equal(0, PlayerPrefs.GetInt("Level3"));
    }

    [Fact]
    public void BossDeathCompletesTheLevelOnce()
    {
        PlayerPrefs.SetInt("Yay2", 1);
        Begin("Level19");
        SendAway();
        Put("BasDusman", 0, 14);
        Run("tap Envanter YayiSec", "tap CanBari SaldiriYay", "wait 0.3", "tap CanBari SaldiriYay", "wait 0.5");
        Assert.Equal(0, Health("BasDusman"));
        Run("wait 3");
        Assert.Null(Find("BossMenu"));
        Run("wait 0.5");
        AssertEnded("BossMenu");
        Assert.Equal(1, PlayerPrefs.GetInt("Level20"));
        Assert.Equal(520001, Gold);

        Run("tap Boss ResumeMethod", "wait 4");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(520001, Gold);
    }

    [Fact]
    public void TrusteeGivesTheItemUnlocksAtOnceAndEndsTheLevelAtSevenSeconds()
    {
        Begin();
        Put("Player", -20, 10);
        Run("wait 0.1");
        Assert.NotNull(Find("EmanetMenu"));
        Assert.NotNull(Find("EmanetAl"));

        Run("tap Emanetci EmanetAl");
        Assert.Equal(1, PlayerPrefs.GetInt("Level2"));
        Run("wait 0.1");
        Assert.Null(Find("EmanetAl"));
        Assert.NotNull(Find("EmanetAlindi"));
        Run("wait 1.8");
        Assert.NotNull(Find("EmanetMenu"));
        Run("wait 0.2");
        Assert.Null(Find("EmanetMenu"));
        Run("wait 4.8");
        Assert.Null(Find("LevelMenu"));
        Assert.Equal(520000, Gold);
        Run("wait 0.2");
        AssertEnded("LevelMenu");
        Assert.Equal(520001, Gold);
    }

    [Fact]
    public void GateTriggersRemoveThemselvesAndSonRemovesTheCharacter()
    {
        Begin();
        Put("Player", -30, 50); // only Karakter (or a Thief) sets them off
        Run("wait 0.1");
        Assert.NotNull(Find("Son"));

        Put("Karakter", 0, 40);
        Run("wait 0.1");
        Assert.Null(Find("Gecit"));
        Assert.NotNull(Find("Karakter"));

        Put("Karakter", -30, 50);
        Run("wait 0.1");
        Assert.Null(Find("Son"));
        Assert.Null(Find("Karakter"));
    }

    // The goal pays one coin however often it is reached (the experience and boss latches are in their own tests).
    [Fact]
    public void GoalPaysOneCoinHoweverOftenItIsReached()
    {
        Begin();
        Put("Karakter", 0, 80);
        Run("wait 0.1");
        Put("Karakter", 0, 70);
        Run("wait 0.1");
        Put("Rehine", 0, 80);
        Put("Karakter", 0, 80);
        Run("wait 2");
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(520001, Gold);
        Run("tap LevelUp ResumeMethod", "wait 3");
        Assert.Equal(520001, Gold);
    }

    // Each swing lands once, at 90% of its one-second clip: enemy and Rehine on the player, wolf and bot on enemies, an enemy on the bot.
    [Fact]
    public void EverySwingHitsOnceAtNinetyPercentOfItsClip()
    {
        Begin();
        Put("Dusman1", 0, 1.5f);
        Put("Rehine", 0, -1.2f);
        Put("Kurt", 40, 0);
        Put("Dusman2", 40, 1.5f);
        Put("Karakter", -40, 0);
        Put("BasDusman", -40, 1.5f);
        void Expect(float heal, int wolfs, int bots, float bot)
        {
            Assert.Equal(heal, Heal);
            Assert.Equal(wolfs, Health("Dusman2"));
            Assert.Equal(bots, Health("BasDusman"));
            Assert.Equal(bot, Get<Bot>("Karakter").health);
        }
        Run("wait 0.8");
        Expect(200, 100, 300, 150);
        Run("wait 1");
        Expect(185, 85, 280, 140);
        Run("wait 0.3");
        Expect(170, 70, 260, 130);
    }
}
