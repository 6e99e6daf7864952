using System.Globalization;
using System.Linq;
using GameToolkit.Localization;
using Play;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The splash, the main menu (Menu) and the hero/shop menu (Menu2).
public class MenuTests : GameTest
{
    static float Alpha(string name) => Get<Graphic>(name).color.a * Get<Graphic>(name).canvasRenderer.GetAlpha();
    static string Sprite(string name) => Get<Image>(name).sprite.name;
    static string Text(string name) => Get<Text>(name).text;
    static int Pref(string key) => PlayerPrefs.GetInt(key);
    static bool Shown(string name) => Find(name) != null;

    [Fact]
    public void SplashFadesTheLogoInAndOutThenOpensTheMenu()
    {
        Start();
        Run("wait 2");
        Assert.Equal(1, Alpha("Logo"), 2);
        Assert.Equal("0", Get<SplashFade>("Splash").Keyer);
        Run("wait 2.5");
        Assert.InRange(Alpha("Logo"), 0.1f, 0.9f);
        Assert.Equal("Splash", Scene);
        Run("wait 1.5");
        Assert.Equal("Menu", Scene);
    }

    [Fact]
    public void LanguageComesFromTheSystemAndTheButtonsSaveOne()
    {
        Localization.Instance.CurrentLanguage = SystemLanguage.English;
        CultureInfo.CurrentCulture = new CultureInfo("tr-TR");
        Start("Menu");
        Run("wait 0.1");
        Assert.Equal(SystemLanguage.Turkish, Localization.Instance.CurrentLanguage);

        Run("tap Dil Rusca");
        Assert.Equal(SystemLanguage.Russian, Localization.Instance.CurrentLanguage);
        Assert.Equal(new[] { 0, 0, 0, 1 }, new[] { "Turkce", "English", "Arapca", "Rusca" }.Select(Pref));
        Run("tap Dil Arapca");
        Assert.Equal(SystemLanguage.Arabic, Localization.Instance.CurrentLanguage);
        Run("tap Dil ingilizce");
        Assert.Equal(SystemLanguage.English, Localization.Instance.CurrentLanguage);
        Run("tap Dil Turkce");
        Assert.Equal(SystemLanguage.Turkish, Localization.Instance.CurrentLanguage);
        Assert.Equal(new[] { 1, 0, 0, 0 }, new[] { "Turkce", "English", "Arapca", "Rusca" }.Select(Pref));
    }

    [Fact]
    public void RestartReloadsTheActiveScene()
    {
        Start("Menu");
        Run("tap Levels ChangeToScene Restart", "wait 0.1");
        Assert.Equal(2, Printed.Count(l => l == "scene: Menu"));
    }

    [Fact]
    public void LoadingScreenFadesInLetsTheSceneInFadesOutAndHides()
    {
        Start("Menu");
        Run("tap Levels ChangeToScene Menu2", "wait 0.4");
        Assert.Equal(0.5f, Alpha("Panel"), 1);
        Assert.Equal(0.5f, Alpha("Yukleniyor"), 1);
        Assert.Equal("Menu", Scene);
        Run("wait 0.44");
        Assert.Equal("Menu2", Scene);
        Assert.True(Alpha("Panel") > 0.9f);
        Run("wait 0.4");
        Assert.InRange(Alpha("Panel"), 0.3f, 0.7f);
        Run("wait 0.5");
        Assert.False(Shown("LoadingScreen"));
        Assert.Equal(1, Printed.Count(l => l == "scene: Menu2"));
    }

    [Fact]
    public void ThreeLevelSelectOpensOpenLevels()
    {
        PlayerPrefs.SetInt("Level2", 1);
        Start("Menu");
        Run("tap LevelKilit LevelAc Level2", "wait 0.1");
        Assert.Equal("Level2", Scene);
        Start("Menu");
        Run("tap LevelKilit LevelAc Level1", "wait 0.1");
        Assert.Equal("Level1", Scene);
    }

    [Fact]
    public void SceneButtonsOpenMenu2AndLeadBack()
    {
        Start("Menu");
        Run("tap Sahne Sahnex", "wait 0.1");
        Assert.Equal("Menu2", Scene);
        Run("tap Geri Sahnex", "wait 0.1");
        Assert.Equal("Menu", Scene);
    }

    [Fact]
    public void LinkButtonsOpenTheirAddresses()
    {
        Start("Menu");
        Run("tap Linkler urlLinkOrWeb", "tap Linkler urlLinkOrWeb2", "tap Linkler urlLinkOrWeb3",
            "tap Linkler urlLinkOrWeb4", "tap Linkler urlLinkOrDeneyin");
        Assert.Equal(Enumerable.Range(1, 5).Select(i => "open: https://example.com/" + i), Printed.Where(l => l.StartsWith("open: ")));
    }

    [Fact]
    public void QuitButtonEndsTheGame()
    {
        Start("Menu");
        Assert.False(Game.Do("tap Cikis ExitApp"));
        Assert.True(Engine.Quitting);
        Assert.Contains("quit", Printed);
    }

    [Fact]
    public void HeroChoiceCyclesLocksTurgutSavesAndStartsTheGame()
    {
        Start("Menu2");
        Run("wait 0.1");
        Assert.True(Shown("Ertugrul") && Shown("ErtText") && !Shown("Osman") && !Shown("Turgut"));
        Assert.False(Shown("KarakterSec"));
        Assert.True(Shown("Yay1") && !Shown("Yay2"));

        Run("tap Secim ButtonSag");
        Assert.True(Shown("Osman") && Shown("OsmanText") && !Shown("Ertugrul") && Shown("KarakterSec"));
        Run("tap Secim ButtonSag");
        Assert.True(Shown("Turgut") && Shown("TurgutKilit") && !Shown("KarakterSec"));
        Run("tap Secim ButtonSag");
        Assert.True(Shown("Ertugrul") && !Shown("TurgutKilit"));
        Run("tap Secim ButtonSol");
        Assert.True(Shown("Turgut"));
        Run("tap Secim ButtonSol", "tap Secim Secim");
        Assert.Equal(new[] { 0, 1, 0 }, new[] { "Ertugrul", "Osman", "Turgut" }.Select(Pref));
        Assert.False(Shown("KarakterSec") || Shown("TurgutKilit"));

        PlayerPrefs.SetInt("Yay2", 1);
        Start("Menu2");
        Run("wait 0.1");
        Assert.True(Shown("Osman") && !Shown("Ertugrul"));
        Assert.True(Shown("Yay2") && !Shown("Yay1"));
        Run("tap Secim GoScene", "wait 0.1");
        Assert.Equal("Level1", Scene);
    }

    [Fact]
    public void ShopSellsUnlocksAndEquips()
    {
        Start("Menu2");
        Run("wait 0.1");
        Assert.True(Shown("Kilit2"));
        Run("tap Shop Kilic2Sec");
        Assert.True(Shown("SatinAlButton") && !Shown("SecimButton"));
        Run("tap Shop SatınAl");
        Assert.Equal(520000 - 50, Pref("CurrentMoney"));
        Assert.Equal("519950", Text("ParaYazi"));
        Assert.Equal(1, Pref("Kilic2Acik"));
        Assert.False(Shown("Kilit2") || Shown("SatinAlButton"));

        Run("tap Shop Kilic2Sec");
        Assert.True(Shown("SecimButton"));
        Run("tap Shop Secim");
        Assert.Equal(new[] { 0, 1, 0 }, new[] { "Kilic1", "Kilic2", "Kilic3" }.Select(Pref));
        Assert.False(Shown("SecimButton"));

        Start("Menu2");
        Run("wait 0.1");
        Assert.False(Shown("Kilit2"));
    }

    // The select and buy buttons that the scripts hide hold their calls back.
    [Fact]
    public void ALockedHeroIsNotChosenAndAnOwnedItemIsNotSoldTwice()
    {
        Start("Menu2");
        Run("wait 0.1", "tap Secim ButtonSag", "tap Secim ButtonSag", "tap KarakterSec SetActive true", "tap Secim Secim");
        Assert.Equal(0, Pref("Turgut"));
        Assert.Contains("? no button shown for Secim Secim", Printed);

        Run("tap Shop Kalkan6Sec", "tap Shop SatınAl", "tap Shop SatınAl", "tap Shop Kilic3Sec", "tap Shop Secim");
        Assert.Equal(520000 - 5, Pref("CurrentMoney"));
        Assert.Equal(0, Pref("Kilic3"));
    }

    [Fact]
    public void GoldHealsAndArrowsLastBetweenRunsAndArrowsFollowTheAim()
    {
        Start("Menu2");
        Run("wait 0.1");
        Assert.Equal(new[] { "520000", "0", "50" }, new[] { "ParaYazi", "CanYazi", "OkYazi" }.Select(Text));
        Run("tap Shop SifaSec", "tap Shop SatınAl", "tap Ok HorseAddArrow 5");
        Assert.Equal("50", Text("OkYazi"));

        Start("Menu2");
        Run("wait 0.1");
        Assert.Equal(new[] { "519997", "1", "50" }, new[] { "ParaYazi", "CanYazi", "OkYazi" }.Select(Text));
        Run("tap Ok AimChanger", "tap Ok HorseAddArrow 5");
        Assert.True(Get<ArrowManager>("Ok").Aim);
        Assert.Equal("55", Text("OkYazi"));
        Assert.Equal(55, Pref("CurrentArrow"));
        Run("tap Ok AimBut");
        Assert.Equal(new[] { "button: Fire2 down", "button: Fire2 up" }, Printed.Where(l => l.StartsWith("button: ")));
        Run("tap Ok AimChanger");
        Assert.False(Get<ArrowManager>("Ok").Aim);
    }

    [Fact]
    public void DraggingTurnsTheHeroPreview()
    {
        Start("Menu2");
        Run("drag Onizleme 5");
        // 5 * rotSpeed 2 in radians, taken as degrees, turned the other way.
        Assert.Equal(360 - 10 * Mathf.Deg2Rad, Find("Onizleme").transform.eulerAngles.y, 3);
        Run("drag Onizleme -5");
        Assert.Equal(0, Find("Onizleme").transform.eulerAngles.y % 360, 3);
    }

    [Fact]
    public void LevelsShowTheBannerAndTheMenuHidesIt()
    {
        Start("Level1");
        Run("wait 0.1");
        Assert.True(ReklamScript.Banner);
        Assert.Contains("ad: banner shown", Printed);
        Start("Menu");
        Run("wait 0.1");
        Assert.False(ReklamScript.Banner);
        Assert.Contains("ad: banner hidden", Printed);
    }

    // Exactly 1 unlocks; 0, 2, -1 and a missing key lock. Each key drives its own button and branch.
    [Fact]
    public void OnlyAKeyOfExactlyOneUnlocksALevel()
    {
        for (int n = 2; n <= 60; n++) if (n % 2 == 1) PlayerPrefs.SetInt("Level" + n, 1);
        PlayerPrefs.SetInt("Level2", 2);
        PlayerPrefs.SetInt("Level4", -1);
        PlayerPrefs.SetInt("Level20", 2);
        PlayerPrefs.SetInt("Level1", 5);
        Start("Menu");
        Run("wait 0.1");
        for (int n = 2; n <= 60; n++) Assert.Equal(n % 2 == 1 ? "acik" : "kilit", Sprite("Bolum" + n));
        Assert.Equal("acik", Sprite("Bolum1"));
        Assert.Equal(new[] { "", "", "3" }, new[] { "UcSayi1", "UcSayi2", "UcSayi3" }.Select(Text));
        Assert.Equal(new[] { "acik", "kilit", "acik" }, new[] { "Uc1", "Uc2", "Uc3" }.Select(Sprite));

        ReklamScript.Banner = true;
        for (int n = 2; n <= 60; n += 2) Run("tap Levels ChangeToScene Level" + n);
        Run("tap Levels ChangeToScene level3", "tap LevelKilit LevelAc Level2", "wait 1");
        Assert.Equal(31, Printed.Count(l => l == "log: LevelKilitli!"));
        Assert.Equal("Menu", Scene);
        Assert.False(ReklamScript.Banner);
        for (int n = 3; n <= 59; n += 2)
        {
            Run("tap Levels ChangeToScene Level" + n, "wait 0.9");
            Assert.Equal("Level" + n, Scene);
            Start("Menu");
        }
        Assert.Equal(31, Printed.Count(l => l == "log: LevelKilitli!"));

        // Turgut is chosen only once Level20 is exactly 1.
        Start("Menu2");
        Run("wait 0.1", "tap Secim ButtonSol");
        Assert.True(Shown("TurgutKilit") && !Shown("KarakterSec"));
        PlayerPrefs.SetInt("Level20", 1);
        Run("tap Secim ButtonSag", "tap Secim ButtonSol");
        Assert.True(!Shown("TurgutKilit") && Shown("KarakterSec"));
        Run("tap Secim Secim");
        Assert.Equal(1, Pref("Turgut"));
    }

    // Each item at one gold short is refused untouched; at its price it is bought down to 0 gold.
    [Fact]
    public void EveryItemHasItsPriceAndShortGoldIsRefused()
    {
        var items = new (string pick, int price, string key, string lockObj, string buy)[]
        {
            ("Kilic2", 50, "Kilic2Acik", "Kilit2", ""), ("Kilic3", 100, "Kilic3Acik", "Kilit3", ""),
            ("Kilic4", 150, "Kilic4Acik", "Kilit4", ""), ("Kilic5", 250, "Kilic5Acik", "Kilit5", ""),
            ("Kilic6", 5, "Kilic6Acik", "Kilit13", "3"), ("Kilic7", 10, "Kilic7Acik", "Kilit14", "3"),
            ("Kilic8", 20, "Kilic8Acik", "Kilit15", "3"), ("Kilic9", 30, "Kilic9Acik", "Kilit16", "3"),
            ("Kalkan2", 30, "Kalkan2Acik", "Kilit6", "2"), ("Kalkan3", 60, "Kalkan3Acik", "Kilit7", "2"),
            ("Kalkan4", 100, "Kalkan4Acik", "Kilit8", "2"), ("Kalkan5", 200, "Kalkan5Acik", "Kilit9", "2"),
            ("Kalkan6", 5, "Kalkan6Acik", "Kilit11", "3"), ("Kalkan7", 15, "Kalkan7Acik", "Kilit12", "3"),
            ("Yay2", 50, "Yay2Acik", "KilitYay", "2"), ("Bozkurt", 250, "BozkurtAcik", "Kilit10", "2"),
        };
        PlayerPrefs.SetInt("CurrentMoney", 0);
        Start("Menu2");
        Run("wait 0.1");
        foreach (var it in items)
        {
            Run("tap Para AddMoney " + (it.price - 1), "tap Shop " + it.pick + "Sec", "tap Shop SatınAl");
            Assert.Equal(it.price - 1, Pref("CurrentMoney"));
            Assert.True(Shown(it.lockObj) && Shown("SatinAlButton" + it.buy) && Pref(it.key) == 0, it.pick);
            Run("tap Para AddMoney 1", "tap Shop SatınAl");
            Assert.Equal(0, Pref("CurrentMoney"));
            Assert.True(!Shown(it.lockObj) && !Shown("SatinAlButton" + it.buy) && Pref(it.key) == 1, it.pick);
            Run("tap Shop " + it.pick + "Sec");
            Assert.True(Shown("SecimButton" + it.buy), it.pick);
        }
        // Heals cost 3 and arrows 2: refused below that, and buying takes the gold.
        Run("tap Para AddMoney 2", "tap Shop SifaSec", "tap Shop SatınAl");
        Assert.Equal(0, Pref("CurrentHeal"));
        Run("tap Shop OkSec", "tap Shop SatınAl");
        Assert.Equal(100, Pref("CurrentArrow"));
        Run("tap Para AddMoney 4", "tap Shop SifaSec", "tap Shop SatınAl");
        Assert.Equal((1, 1), (Pref("CurrentHeal"), Pref("CurrentMoney")));
        Run("tap Shop OkSec", "tap Shop SatınAl");
        Assert.Equal(100, Pref("CurrentArrow"));
    }

    // A saved flag of exactly 1 beats the system language; with none, an unknown system language leaves it as it was.
    [Fact]
    public void SavedLanguageBeatsTheSystemLanguage()
    {
        Localization.Instance.CurrentLanguage = SystemLanguage.Arabic;
        Start("Menu");
        Run("wait 0.1");
        Assert.Equal(SystemLanguage.Arabic, Localization.Instance.CurrentLanguage);

        CultureInfo.CurrentCulture = new CultureInfo("ru-RU");
        PlayerPrefs.SetInt("English", 1);
        Start("Menu");
        Run("wait 0.1");
        Assert.Equal(SystemLanguage.English, Localization.Instance.CurrentLanguage);

        PlayerPrefs.SetInt("English", 2);
        Start("Menu");
        Run("wait 0.1");
        Assert.Equal(SystemLanguage.Russian, Localization.Instance.CurrentLanguage);

        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        PlayerPrefs.SetInt("Turkce", 1);
        PlayerPrefs.SetInt("Arapca", 1);
        Start("Menu");
        Run("wait 0.1");
        Assert.Equal(SystemLanguage.Arabic, Localization.Instance.CurrentLanguage);
    }

    // Aim needs arrows; running out while aiming drops the aim and sends Fire2.
    [Fact]
    public void AimNeedsArrowsAndRunningOutDropsIt()
    {
        PlayerPrefs.SetInt("CurrentArrow", 0);
        Start("Menu2");
        Run("wait 0.1", "tap Ok AimChanger", "tap Ok AimBut");
        Assert.False(Get<ArrowManager>("Ok").Aim);
        Assert.DoesNotContain(Printed, l => l.StartsWith("button: "));

        Run("tap Ok AddArrow 1", "tap Ok AimChanger", "tap Ok HorseAddArrow -1");
        Assert.False(Get<ArrowManager>("Ok").Aim);
        Assert.Equal("0", Text("OkYazi"));
        Assert.Equal(new[] { "button: Fire2 down", "button: Fire2 up" }, Printed.Where(l => l.StartsWith("button: ")));
    }
}
