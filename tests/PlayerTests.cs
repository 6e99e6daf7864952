/*
 * Tests how a level treats the player by starting a scene through the shared GameTest base,
 * driving it with scripted input strings for taps, keys, stick moves, mounting and waits, then
 * checking which objects are shown, transform values, static flags, UI texts and PlayerPrefs.
 * Owned items and stored counts are seeded in PlayerPrefs before Start, so each test sets what it
 * needs before loading the level. Small helpers read bar scales, place objects and fetch
 * components, and Armed prepares a level where only the two enemies can meet the sword.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The player in a level: inventory, movement, the combat buttons, the sword, the HUD bars and effects.
public class PlayerTests : GameTest
{
    /// <summary>
    /// An object can exist yet not be found, as Klc1 later shows, so Shown tests what Find reaches
    /// while Exists scans the whole scene.
    /// </summary>
    static bool Shown(string name) => Find(name) != null;
    static bool Exists(string name) => Engine.Scene().Any(g => g.name == name);
    /// <summary>
    /// Bars shrink along x, so this reads a bar's fill as a fraction: 50 health left of 200 reads
    /// 0.25.
    /// </summary>
    static float Scale(string name) => Find(name).transform.localScale.x;
    static Figher Player => Get<Figher>("Player");
    static Mob Mob(string name) => Get<Mob>(name);
    static void Place(string name, float x, float z) => Find(name).transform.position = new Vector3(x, 0, z);

    // A level past the sword collider's 2.5 s, with the ally and the wolf far off so that they leave the enemies alone.
    static void Armed()
    {
        Start("Level1");
        Run("wait 2.6");
        Place("Karakter", 100, -100);
        Place("Kurt", -100, -100);
    }

    [Fact]
    public void LevelShowsTheOwnedHeroWeaponsAndHorseAndTheSwitchClosesTheInventory()
    {
        foreach (string key in new[] { "Osman", "Kilic3", "Kalkan2", "Yay2", "Bozkurt" }) PlayerPrefs.SetInt(key, 1);
        Start("Level1");
        Run("wait 2.5");
        Assert.True(Shown("Osman") && !Shown("Ertugrul") && !Shown("Turgut"));
        // Only the owned sword shows; the starter Klc1 is kept but hidden, while the unowned Klc2
        // has been removed.
        Assert.True(Shown("Klc3") && !Shown("Klc1") && Exists("Klc1") && !Exists("Klc2"));
        Assert.True(Shown("Kalkan2") && !Shown("Kalkan1") && !Exists("Kalkan3"));
        Assert.True(Shown("Bozkurt") && !Shown("Yay2") && Shown("SaldirKilic") && !Shown("SaldirYay"));

        // Opening the panel first confirms that choosing the bow also closes it again.
        Run("tap EnvanterPanel SetActive true", "tap Envanter YayiSec");
        Assert.True(Shown("Yay2") && Shown("YayCantasi") && !Shown("Klc3") && !Shown("Kalkan2"));
        Assert.True(Shown("SaldirYay") && !Shown("SaldirKilic") && !Shown("Saldir4") && !Shown("EnvanterPanel"));

        Run("tap EnvanterPanel SetActive true", "tap Envanter KiliciSec");
        Assert.True(Shown("Klc3") && Shown("Kalkan2") && !Shown("Yay2") && !Shown("YayCantasi"));
        Assert.True(Shown("SaldirKilic") && !Shown("SaldirYay") && !Shown("EnvanterPanel"));
    }

    [Fact]
    public void UnownedItemsGoAndTheStarterSwordAndShieldStay()
    {
        Start("Level1");
        Run("wait 1.9");
        // At 1.9 s the unowned items are still in the scene; the next check at 2.2 s finds them
        // removed.
        Assert.True(Exists("Klc2") && Exists("Bozkurt") && !Shown("Bozkurt"));
        Run("wait 0.3");
        Assert.True(Shown("Ertugrul") && Shown("Klc1") && Shown("Kalkan1"));
        Assert.False(Exists("Klc2") || Exists("Klc9") || Exists("Kalkan7") || Exists("Bozkurt"));
        // Yay1 is recorded as owned in PlayerPrefs during loading.
        Assert.Equal(1, PlayerPrefs.GetInt("Yay1"));
    }

    [Fact]
    public void JoystickMovesAndTurnsShiftAndSprintDoubleSpeedSpaceJumps()
    {
        // Sprint is static, so a value left by an earlier test would carry over and double the
        // speed checks below.
        ThirdPersonController.Sprint = false;
        Start("Level1");
        Transform p = Find("Player").transform;
        Run("stick 0 1", "wait 0.5", "stick 0 0");
        // Half a second of full forward stick covers 7.5 units, a walking speed of 15 units per
        // second; precision 1 compares to one decimal place.
        Assert.Equal(7.5f, p.position.z, 1);
        Assert.Equal(0, p.position.x, 2);

        Run("stick 1 0", "wait 0.5", "stick 0 0");
        Assert.True(p.forward.x > 0.99f);
        Assert.True(p.position.x > 4);

        float x = p.position.x;
        Run("key LeftShift", "stick 1 0", "wait 0.5", "stick 0 0", "release LeftShift");
        // Holding LeftShift doubles the speed, so half a second now covers 15 units instead of
        // 7.5.
        Assert.Equal(x + 15, p.position.x, 1);

        x = p.position.x;
        Run("tap CanBari SprintDown", "stick 1 0", "wait 0.5", "stick 0 0", "tap CanBari SprintUp");
        Assert.Equal(x + 15, p.position.x, 1);
        x = p.position.x;
        Run("stick 1 0", "wait 0.5", "stick 0 0");
        // Once SprintUp is tapped the speed drops back to walking: 7.5 units in half a second.
        Assert.Equal(x + 7.5f, p.position.x, 1);

        Run("key Space", "wait 0.7", "release Space");
        float top = p.position.y;
        Assert.True(top > 2);
        // A press at the top, where the body hardly moves, finds no ground below: it only comes down.
        Run("key Space", "wait 0.2", "release Space");
        Assert.True(p.position.y < top);
    }

    [Fact]
    public void AttackButtonsSwingBowShootsHealHealsAndTheBarsFollow()
    {
        PlayerPrefs.SetInt("CurrentHeal", 2);
        Start("Level1");
        Run("wait 0.2", "tap CanBari Saldiri1");
        Assert.True(ThirdPersonController.attack);
        Run("wait 1.1");
        Assert.False(ThirdPersonController.attack);

        Run("tap Envanter YayiSec", "tap CanBari SaldiriYay", "wait 0.1");
        Assert.Equal(1, Engine.Scene().Count(g => g.name == "OkAtis"));
        // One shot spends one arrow, which leaves 49, and the OkYazi label shows the same count.
        Assert.Equal(49, (int)Get<ArrowManager>("Ok").currentOk);
        Assert.Equal("49", Get<Text>("OkYazi").text);
        Run("wait 3");
        Assert.False(Exists("OkAtis"));

        Player.getHit(150);
        Run("wait 0.1");
        // 150 damage leaves 50 health, a quarter of the 200 that a heal later restores.
        Assert.Equal(0.25f, Scale("CanBar"), 3);
        Run("tap CanBari CaniFulle", "wait 0.1");
        Assert.Equal(200, Player.heal);
        Assert.Equal(1f, Scale("CanBar"));
        Assert.Equal("1", Get<Text>("CanYazi").text);
        // A heal uses up one stored heal, taking CurrentHeal from 2 to 1.
        Assert.Equal(1, PlayerPrefs.GetInt("CurrentHeal"));

        Mob("Dusman1").getHit(100);
        Run("wait 1.6");
        Assert.False(Exists("Dusman1"));
        // The enemy is removed within 1.6 s of the fatal hit, and the experience bar stands at 0.2
        // afterwards.
        Assert.Equal(0.2f, Scale("ExpBar"), 3);
    }

    [Fact]
    public void OverMenuOpensAfterTheDeathPlaysOrAtOnceWhenMounted()
    {
        Start("Level1");
        Run("wait 0.2");
        // Output is cleared here, so the interstitial check below counts only what follows this
        // death.
        Printed.Clear();
        Player.getHit(200);
        Run("wait 1.9");
        Assert.False(Figher.dying);
        // At 1.9 s after the fatal hit the menu is not yet open; it appears by 2.1 s.
        Assert.False(Shown("OverMenu") || ThirdPersonController.dyer);
        Run("wait 0.2");
        Assert.True(ThirdPersonController.dyer && Shown("OverMenu"));
        // The game is paused while the over menu is open, and returning to the menu sets timeScale
        // back to 1.
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("ad: interstitial shown", Printed);
        Assert.True(ReklamScript.Banner);
        Run("tap AnaMenu Sahnex", "wait 0.1");
        Assert.Equal("Menu", Scene);
        Assert.Equal(1, Time.timeScale);

        PlayerPrefs.SetInt("Bozkurt", 1);
        Start("Level1");
        Run("wait 0.2", "mount");
        Player.getHit(200);
        Run("wait 0.1");
        // When mounted the death flag stays unset, and the menu opens and pauses the game at once.
        Assert.False(ThirdPersonController.dyer);
        Assert.True(Shown("OverMenu"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void SwordHitDuringASwingLandsOnFootAndMounted()
    {
        PlayerPrefs.SetInt("Bozkurt", 1);
        Armed();
        Run("tap CanBari Saldiri1");
        Place("Dusman1", 0, 1.2f);
        Run("wait 0.04");
        // One sword hit takes 40 health, 100 down to 60, and makes that enemy the player's
        // opponent.
        Assert.Equal(60, Mob("Dusman1").health);
        Assert.Same(Find("Dusman1"), Player.opponent);

        Place("Dusman1", 0, 10);
        Run("wait 1", "mount", "tap CanBari Saldiri1");
        Place("Dusman1", 0, 1.2f);
        Run("wait 0.04");
        // The mounted hit also deals 40, taking the same enemy from 60 to 20.
        Assert.Equal(20, Mob("Dusman1").health);
    }

    [Fact]
    public void SwordHitsTheClosestEnemyAndNothingOutsideASwing()
    {
        Armed();
        Place("Dusman1", 0, 1.2f);
        Run("wait 0.04");
        // With no swing running, contact with the sword does no damage.
        Assert.Equal(100, Mob("Dusman1").health);

        // Dusman2 touches the sword, but Dusman1, just behind the player, is the closer one.
        Place("Dusman1", 0, -0.8f);
        Run("wait 0.04", "tap CanBari Saldiri1");
        Place("Dusman2", 0, 1.2f);
        Run("wait 0.04");
        Assert.Equal(60, Mob("Dusman1").health);
        Assert.Equal(100, Mob("Dusman2").health);
    }

    [Fact]
    public void EnemyBarShowsTheClosestEnemysHealthForAWhileAfterAHit()
    {
        Armed();
        Assert.False(Shown("DusmanCan"));
        Run("tap CanBari Saldiri1");
        Place("Dusman1", 0, 1.2f);
        Run("wait 0.1");
        Assert.True(Shown("DusmanCan"));
        // The enemy bar shows 60 of 100 health as a 0.6 scale.
        Assert.Equal(0.6f, Scale("DusmanCanBar"), 3);

        // Out of the mob's reach, so that no new hit restarts the count.
        Place("Dusman1", 100, 100);
        Run("wait 2.7");
        // The bar is still shown about 2.8 s after the hit and gone by about 3.2 s.
        Assert.True(Shown("DusmanCan"));
        Run("wait 0.4");
        Assert.False(Shown("DusmanCan"));
    }

    [Fact]
    public void BloodEmitsForAFewTenthsOnAnEnemysContact()
    {
        Armed();
        Assert.DoesNotContain("emitting", Look());
        Place("Dusman1", 0, 1.2f);
        Run("wait 0.3");
        // Contact alone, with no swing, starts the blood; the emission is off again half a second
        // later.
        Assert.Contains("Kan (0.0, 1.0, 0.5) emitting", Look());
        Run("wait 0.2");
        Assert.False(Get<ParticleSystem>("Kan").enableEmission);
    }

    [Fact]
    public void AfterOneSecondTheFirstItemIsEquippedAndTheSwordButtonPressed()
    {
        Start("Level1");
        Run("wait 0.1", "tap Envanter YayiSec", "tap EnvanterPanel SetActive true", "wait 0.7");
        // At 0.8 s the bow chosen earlier still stands and the opened panel stays open.
        Assert.True(Shown("Yay1") && !Shown("Klc1") && Shown("SaldirYay") && Shown("EnvanterPanel"));
        Run("wait 0.3");
        // By 1.1 s the first sword is back in hand, its button shown and the panel closed.
        Assert.True(Shown("Klc1") && !Shown("Yay1"));
        Assert.True(Shown("SaldirKilic") && !Shown("SaldirYay") && !Shown("EnvanterPanel"));
        Assert.True(Envanter.KilicSecildi);
    }

    [Fact]
    public void WeaponSwitchIsIgnoredDuringASwing()
    {
        Start("Level1");
        // The bow pressed while the swing runs: the sword stays, and so does the flag.
        Run("wait 0.1", "tap CanBari Saldiri1", "wait 0.5", "tap Envanter YayiSec");
        Assert.True(Envanter.KilicSecildi);
        Assert.True(Shown("Klc1") && !Shown("Yay1") && Shown("SaldirKilic") && !Shown("SaldirYay"));
    }

    [Fact]
    public void ClickSoundPlaysOnTheButton()
    {
        Start("Menu");
        Run("wait 0.1", "tap Oyna SetActive true");
        Assert.Contains("sound: tik", Printed);
    }

    [Fact]
    public void FpsLabelSettlesOnTheFrameTime()
    {
        Start("Level1");
        Run("wait 0.1");
        // Five frames, each 10% of the way to 20 ms: 20 × (1 − 0.9⁵) = 8.2 ms.
        Assert.Equal(new[] { "8.2 ms (122 fps)" }, Engine.Labels);
        Run("wait 2");
        // After two more seconds the smoothed value has all but reached the 20 ms frame time, or
        // 50 fps.
        Assert.Equal(new[] { "20.0 ms (50 fps)" }, Engine.Labels);
    }

    [Fact]
    public void FogIsOffOnlyWhileTheMainCameraRenders()
    {
        Start("Level1");
        Run("wait 0.1");
        // Only the main camera renders without fog; the map camera keeps it, and the global fog
        // setting is back on after rendering.
        Assert.False(Get<Camera>("Main Camera").fogWhileRendering);
        Assert.True(Get<Camera>("HaritaKamerasi").fogWhileRendering);
        Assert.True(RenderSettings.fog);
    }

    [Fact]
    public void Attacks2To4WaitEachTheirOwnTime()
    {
        Start("Level1");
        Run("wait 0.2");
        // Each pair is an attack number and how long, in seconds, that attack must wait before it
        // can be used again.
        foreach (var (n, wait) in new[] { (2, 3f), (3, 5f), (4, 8f) })
        {
            Run("tap CanBari Saldiri" + n, "wait 1.1", "tap CanBari Saldiri" + n);
            // The first swing has ended by 1.1 s, so this second press fails only because the
            // attack's wait has not run out.
            Assert.False(ThirdPersonController.attack);
            // Another attack is not held up by this one's wait.
            Run("tap CanBari Saldiri1");
            Assert.True(ThirdPersonController.attack);
            // For attack 2 this waits 1.7 s, so the press comes at 2.8 s, just short of the 3 s
            // wait; 0.3 s later, at 3.1 s, it is accepted.
            Run("wait " + (wait - 1.3f), "tap CanBari Saldiri" + n);
            Assert.False(ThirdPersonController.attack);
            Run("wait 0.3", "tap CanBari Saldiri" + n);
            Assert.True(ThirdPersonController.attack);
            Run("wait 1.1");
        }
        // A press refused during another swing starts no wait.
        Run("tap CanBari Saldiri1", "tap CanBari Saldiri3", "wait 1.1", "tap CanBari Saldiri3");
        // Saldiri3 is refused while Saldiri1 swings, yet is accepted 1.1 s later, well inside its
        // 5 s wait.
        Assert.True(ThirdPersonController.attack);
    }

    [Fact]
    public void HealthStopsAtZeroAndTheDeadDoNotSwingOrHeal()
    {
        PlayerPrefs.SetInt("CurrentHeal", 1);
        Start("Level1");
        Run("wait 0.2");
        Player.getHit(250);
        // Health is clamped at zero: 250 damage against 200 and a further 10 both leave 0.
        Assert.Equal(0, Player.heal);
        Player.getHit(10);
        Assert.Equal(0, Player.heal);
        Run("wait 0.1", "tap CanBari Saldiri1", "tap CanBari CaniFulle", "wait 0.1");
        Assert.Equal(0f, Scale("CanBar"));
        Assert.False(ThirdPersonController.attack);
        // Attack and heal taps are refused once dead, so no swing starts and the stored heal count
        // stays at 1.
        Assert.Equal(1, PlayerPrefs.GetInt("CurrentHeal"));
    }

    [Fact]
    public void BowWithoutArrowsAndHealWithoutHealsDoNothing()
    {
        PlayerPrefs.SetInt("CurrentArrow", 0);
        Start("Level1");
        Run("wait 0.2");
        Player.getHit(50);
        Run("tap Envanter YayiSec", "tap CanBari SaldiriYay", "tap CanBari CaniFulle", "wait 0.1");
        Assert.False(Exists("OkAtis"));
        Assert.Equal("0", Get<Text>("OkYazi").text);
        // With no stored heal, the 50 damage stays: health remains 150 of 200 and CurrentHeal
        // stays at 0.
        Assert.Equal(150, Player.heal);
        Assert.Equal(0, PlayerPrefs.GetInt("CurrentHeal"));
        Assert.Equal("0", Get<Text>("CanYazi").text);
    }
}
