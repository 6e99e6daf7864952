/*
 * Runs a shop and equipment screen for swords, shields, a bow, a Bozkurt item and two consumables
 * (Sifa and Ok), using ObscuredPrefs for persistent ownership and equipped-item keys. Start
 * unlocks the first sword and shield, then shows or hides each item's lock overlay from its
 * "…Acik" key. Each public …Sec method, called from UI, marks one item as the current choice and
 * shows either the Select or the Buy button of that item's button pair. SatınAl then charges gold
 * through MoneyManager and writes the "…Acik" key, while Secim writes the one-hot equipped keys
 * ("Kilic1"…"Kilic9", "Kalkan1"…"Kalkan7", "Yay1"/"Yay2", "Bozkurt"). Both act on whichever flag
 * the last …Sec call set, so a …Sec call must come first.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class EnvanterSecim : MonoBehaviour
{
   
    /// <summary>
    /// Selection flag for the second bow, set only by Yay2Sec; every other …Sec method clears it,
    /// so it shares one-of-many state with the flags below.
    /// </summary>
    public bool Yay2;

    /// <summary>
    /// Sword selection flags. After any …Sec method runs, exactly one flag across all swords,
    /// shields, Bozkurt, Sifa, Ok and Yay2 is true. SatınAl and Secim branch on these flags alone,
    /// not on which button was pressed.
    /// </summary>
    public bool Klc1;
    public bool Klc2;
    public bool Klc3;
    public bool Klc4;
    public bool Klc5;
    public bool Klc6;
    public bool Klc7;
    public bool Klc8;
    public bool Klc9;

    /// <summary>
    /// Shield selection flags, cleared and set in the same one-hot scheme as the sword flags.
    /// </summary>
    public bool Kalkan1;
    public bool Kalkan2;
    public bool Kalkan3;
    public bool Kalkan4;
    public bool Kalkan5;
    public bool Kalkan6;
    public bool Kalkan7;

    /// <summary>
    /// Selection flag for the Bozkurt item, which uses its own "BozkurtAcik" and "Bozkurt" keys
    /// rather than a numbered slot.
    /// </summary>
    public bool Bozkurt;

    /// <summary>
    /// Consumable selection flags. They have no ownership key and no equipped key: SatınAl spends
    /// gold to call CanManager or ArrowManager, and Secim has no branch for them.
    /// </summary>
    public bool Sifa;
    public bool Ok;
                
    /// <summary>
    /// Lock overlays, hidden once the matching "…Acik" key is 1. The numbering does not follow the
    /// item numbers: swords 2–5 use Kilit2–Kilit5 and swords 6–9 use Kilit13–Kilit16. Shields 2–5
    /// use Kilit6–Kilit9, shields 6–7 use Kilit11–Kilit12, and Bozkurt uses Kilit10. No field here
    /// serves the first sword or first shield.
    /// </summary>
    public GameObject Kilit2;           
    public GameObject Kilit3;           
    public GameObject Kilit4;           
    public GameObject Kilit5;           
    public GameObject Kilit6;           
    public GameObject Kilit7;           
    public GameObject Kilit8;           
    public GameObject Kilit9;           
    public GameObject Kilit10;           
    public GameObject Kilit11;           
    public GameObject Kilit12;           
    public GameObject Kilit13;
    public GameObject Kilit14;
    public GameObject Kilit15;
    public GameObject Kilit16;
    /// <summary>
    /// Lock overlay for the second bow, driven by "Yay2Acik".
    /// </summary>
    public GameObject KilitYay;

    /// <summary>
    /// Select/Buy pair for swords 1–5 and for the two consumables; for every item that uses a pair,
    /// the …Sec methods keep its two buttons in opposite states.
    /// </summary>
    public GameObject SecimButton;
    public GameObject SatinAlButton;

    /// <summary>
    /// Select/Buy pair for shields 1–5, the second bow and Bozkurt.
    /// </summary>
    public GameObject SecimButton2;
    public GameObject SatinAlButton2;

    /// <summary>
    /// Select/Buy pair for swords 6–9 and shields 6–7, the items whose prices in SatınAl are in the
    /// 5–30 range.
    /// </summary>
    public GameObject SecimButton3;
    public GameObject SatinAlButton3;

    /// <summary>
    /// These references are overwritten in Start by a scene search, so values assigned in the
    /// Inspector do not survive past Start.
    /// </summary>
    public MoneyManager theMM;
    public CanManager theCM;
    public ArrowManager theAM;

    /// <summary>
    /// Hides every action button, looks up the managers, grants the starter sword and shield, then
    /// brings every lock overlay in line with the stored ownership keys. It must run before any
    /// …Sec call so those calls read the starter keys as 1.
    /// </summary>
    private void Start()
    {
        // All six buttons start hidden, so nothing can be bought or equipped until a …Sec method
        // picks an item and reveals one button of its pair.
        SecimButton.SetActive(false);
        SatinAlButton.SetActive(false);

        SecimButton2.SetActive(false);
        SatinAlButton2.SetActive(false);

        SecimButton3.SetActive(false);
        SatinAlButton3.SetActive(false);

        // FindObjectOfType returns null when no active component of that type is in the scene;
        // SatınAl would then fail at the first branch whose flag is true, since that is where the
        // manager is first used.
        theMM = FindObjectOfType<MoneyManager>();
        theCM = FindObjectOfType<CanManager>();
        theAM = FindObjectOfType<ArrowManager>();

        //ilk kılıcı açma
        ObscuredPrefs.SetInt("Kilic1Acik", 1);

        //ilk kalkanı açma
        ObscuredPrefs.SetInt("Kalkan1Acik", 1);

        // Sets Unity's global time scale to normal speed; this affects every object in the scene,
        // not only this screen.
        Time.timeScale = 1;

        // Any stored value other than 1, including a key never written (read as 0), keeps the lock
        // shown. The same rule applies to every block below.
        if (ObscuredPrefs.GetInt("Yay2Acik") == 1)
        {
            KilitYay.SetActive(false);
        }
        else
        {
            KilitYay.SetActive(true);
        }

        // The starter keys were just written as 1 above, and the first sword and shield have no
        // lock overlay, so these two checks have nothing to toggle.
        if (ObscuredPrefs.GetInt("Kilic1Acik") == 1)
        {
        }

        // Swords 2–5 map straight onto Kilit2–Kilit5.
        if (ObscuredPrefs.GetInt("Kilic2Acik") == 1)
        {
            Kilit2.SetActive(false);
        }
        else
        {
            Kilit2.SetActive(true);
        }

        if (ObscuredPrefs.GetInt("Kilic3Acik") == 1)
        {
            Kilit3.SetActive(false);
        }
        else
        {
            Kilit3.SetActive(true);
        }

        if (ObscuredPrefs.GetInt("Kilic4Acik") == 1)
        {
            Kilit4.SetActive(false);
        }
        else
        {
            Kilit4.SetActive(true);
        }

        if (ObscuredPrefs.GetInt("Kilic5Acik") == 1)
        {
            Kilit5.SetActive(false);
        }
        else
        {
            Kilit5.SetActive(true);
        }

        // From here the sword locks jump to Kilit13–Kilit16; changing a sword's lock means editing
        // both this block and the matching branch in SatınAl.
        if (ObscuredPrefs.GetInt("Kilic6Acik") == 1)
        {
            Kilit13.SetActive(false);
        }
        else
        {
            Kilit13.SetActive(true);
        }

        if (ObscuredPrefs.GetInt("Kilic7Acik") == 1)
        {
            Kilit14.SetActive(false);
        }
        else
        {
            Kilit14.SetActive(true);
        }

        if (ObscuredPrefs.GetInt("Kilic8Acik") == 1)
        {
            Kilit15.SetActive(false);
        }
        else
        {
            Kilit15.SetActive(true);
        }


        if (ObscuredPrefs.GetInt("Kilic9Acik") == 1)
        {
            Kilit16.SetActive(false);
        }
        else
        {
            Kilit16.SetActive(true);
        }

        // Shield locks start at Kilit6, so shield 2 → Kilit6 … shield 5 → Kilit9, then skip
        // Kilit10.
        if (ObscuredPrefs.GetInt("Kalkan1Acik") == 1)
        {
        }

        if (ObscuredPrefs.GetInt("Kalkan2Acik") == 1)
        {
            Kilit6.SetActive(false);
        }
        else
        {
            Kilit6.SetActive(true);
        }

        if (ObscuredPrefs.GetInt("Kalkan3Acik") == 1)
        {
            Kilit7.SetActive(false);
        }
        else
        {
            Kilit7.SetActive(true);
        }

        if (ObscuredPrefs.GetInt("Kalkan4Acik") == 1)
        {
            Kilit8.SetActive(false);
        }
        else
        {
            Kilit8.SetActive(true);
        }

        if (ObscuredPrefs.GetInt("Kalkan5Acik") == 1)
        {
            Kilit9.SetActive(false);
        }
        else
        {
            Kilit9.SetActive(true);
        }

        // Shields 6 and 7 use Kilit11 and Kilit12, the slots around Bozkurt's Kilit10.
        if (ObscuredPrefs.GetInt("Kalkan6Acik") == 1)
        {
            Kilit11.SetActive(false);
        }
        else
        {
            Kilit11.SetActive(true);
        }

        if (ObscuredPrefs.GetInt("Kalkan7Acik") == 1)
        {
            Kilit12.SetActive(false);
        }
        else
        {
            Kilit12.SetActive(true);
        }

        // Bozkurt's lock is Kilit10, which sits in the middle of the shield numbering.
        if (ObscuredPrefs.GetInt("BozkurtAcik") == 1)
        {
            Kilit10.SetActive(false);
        }
        else
        {
            Kilit10.SetActive(true);
        }


    }

    /// <summary>
    /// Every …Sec method follows this shape: clear all selection flags, set its own, then look at
    /// its "…Acik" key. If it is 1 the Select button appears; otherwise the Buy button appears. The
    /// whole flag set is rewritten each time, so the method order never matters. Only this item's
    /// button pair is changed; the other two pairs keep whatever an earlier selection left them
    /// showing.
    /// </summary>
    public void Kilic1Sec()
    {
        Klc1 = true;
        Klc2 = false;
        Klc3 = false;
        Klc4 = false;
        Klc5 = false;
        Klc6 = false;
        Klc7 = false;
        Klc8 = false;
        Klc9 = false;

        Kalkan1 = false;
        Kalkan2 = false;
        Kalkan3 = false;
        Kalkan4 = false;
        Kalkan5 = false;
        Kalkan6 = false;
        Kalkan7 = false;

        Bozkurt = false;

        Sifa = false;
        Ok = false;
        Yay2 = false;

        // Start always writes "Kilic1Acik" as 1, so in practice this branch shows Select; SatınAl
        // has no price branch for the first sword.
        if (ObscuredPrefs.GetInt("Kilic1Acik") == 1)
        {
            SecimButton.SetActive(true);
            SatinAlButton.SetActive(false);
        }
        else
        {
            SecimButton.SetActive(false);
            SatinAlButton.SetActive(true);
        }
    }

    /// <summary>
    /// Same pattern as Kilic1Sec, reading "Kilic2Acik" and driving the first button pair.
    /// </summary>
    public void Kilic2Sec()
    {
        Klc1 = false;
        Klc2 = true;
        Klc3 = false;
        Klc4 = false;
        Klc5 = false;
        Klc6 = false;
        Klc7 = false;
        Klc8 = false;
        Klc9 = false;

        Kalkan1 = false;
        Kalkan2 = false;
        Kalkan3 = false;
        Kalkan4 = false;
        Kalkan5 = false;
        Kalkan6 = false;
        Kalkan7 = false;

        Bozkurt = false;

        Sifa = false;
        Ok = false;
        Yay2 = false;

        if (ObscuredPrefs.GetInt("Kilic2Acik") == 1)
        {
            SecimButton.SetActive(true);
            SatinAlButton.SetActive(false);
        }
        else
        {
            SecimButton.SetActive(false);
            SatinAlButton.SetActive(true);
        }
    }

    public void Kilic3Sec()
    {
        Klc1 = false;
        Klc2 = false;
        Klc3 = true;
        Klc4 = false;
        Klc5 = false;
        Klc6 = false;
        Klc7 = false;
        Klc8 = false;
        Klc9 = false;

        Kalkan1 = false;
        Kalkan2 = false;
        Kalkan3 = false;
        Kalkan4 = false;
        Kalkan5 = false;
        Kalkan6 = false;
        Kalkan7 = false;

        Bozkurt = false;

        Sifa = false;
        Ok = false;
        Yay2 = false;

        if (ObscuredPrefs.GetInt("Kilic3Acik") == 1)
        {
            SecimButton.SetActive(true);
            SatinAlButton.SetActive(false);
        }
        else
        {
            SecimButton.SetActive(false);
            SatinAlButton.SetActive(true);
        }
    }

    public void Kilic4Sec()
    {
        Klc1 = false;
        Klc2 = false;
        Klc3 = false;
        Klc4 = true;
        Klc5 = false;
        Klc6 = false;
        Klc7 = false;
        Klc8 = false;
        Klc9 = false;

        Kalkan1 = false;
        Kalkan2 = false;
        Kalkan3 = false;
        Kalkan4 = false;
        Kalkan5 = false;
        Kalkan6 = false;
        Kalkan7 = false;

        Bozkurt = false;

        Sifa = false;
        Ok = false;
        Yay2 = false;

        if (ObscuredPrefs.GetInt("Kilic4Acik") == 1)
        {
            SecimButton.SetActive(true);
            SatinAlButton.SetActive(false);
        }
        else
        {
            SecimButton.SetActive(false);
            SatinAlButton.SetActive(true);
        }
    }

    public void Kilic5Sec()
    {
        Klc1 = false;
        Klc2 = false;
        Klc3 = false;
        Klc4 = false;
        Klc5 = true;
        Klc6 = false;
        Klc7 = false;
        Klc8 = false;
        Klc9 = false;

        Kalkan1 = false;
        Kalkan2 = false;
        Kalkan3 = false;
        Kalkan4 = false;
        Kalkan5 = false;
        Kalkan6 = false;
        Kalkan7 = false;

        Bozkurt = false;

        Sifa = false;
        Ok = false;
        Yay2 = false;

        if (ObscuredPrefs.GetInt("Kilic5Acik") == 1)
        {
            SecimButton.SetActive(true);
            SatinAlButton.SetActive(false);
        }
        else
        {
            SecimButton.SetActive(false);
            SatinAlButton.SetActive(true);
        }
    }

    /// <summary>
    /// Swords 6–9 switch to the third button pair, so selecting one after a sword 1–5 leaves the
    /// first pair's button still visible.
    /// </summary>
    public void Kilic6Sec()
    {
        Klc1 = false;
        Klc2 = false;
        Klc3 = false;
        Klc4 = false;
        Klc5 = false;
        Klc6 = true;
        Klc7 = false;
        Klc8 = false;
        Klc9 = false;

        Kalkan1 = false;
        Kalkan2 = false;
        Kalkan3 = false;
        Kalkan4 = false;
        Kalkan5 = false;
        Kalkan6 = false;
        Kalkan7 = false;

        Bozkurt = false;

        Sifa = false;
        Ok = false;
        Yay2 = false;

        // Owned → Select; not owned → Buy. Its price of 5 gold is applied in SatınAl.
        if (ObscuredPrefs.GetInt("Kilic6Acik") == 1)
        {
            SecimButton3.SetActive(true);
            SatinAlButton3.SetActive(false);
        }
        else
        {
            SecimButton3.SetActive(false);
            SatinAlButton3.SetActive(true);
        }
    }

    public void Kilic7Sec()
    {
        Klc1 = false;
        Klc2 = false;
        Klc3 = false;
        Klc4 = false;
        Klc5 = false;
        Klc6 = false;
        Klc7 = true;
        Klc8 = false;
        Klc9 = false;

        Kalkan1 = false;
        Kalkan2 = false;
        Kalkan3 = false;
        Kalkan4 = false;
        Kalkan5 = false;
        Kalkan6 = false;
        Kalkan7 = false;

        Bozkurt = false;

        Sifa = false;
        Ok = false;
        Yay2 = false;

        if (ObscuredPrefs.GetInt("Kilic7Acik") == 1)
        {
            SecimButton3.SetActive(true);
            SatinAlButton3.SetActive(false);
        }
        else
        {
            SecimButton3.SetActive(false);
            SatinAlButton3.SetActive(true);
        }
    }

    public void Kilic8Sec()
    {
        Klc1 = false;
        Klc2 = false;
        Klc3 = false;
        Klc4 = false;
        Klc5 = false;
        Klc6 = false;
        Klc7 = false;
        Klc8 = true;
        Klc9 = false;

        Kalkan1 = false;
        Kalkan2 = false;
        Kalkan3 = false;
        Kalkan4 = false;
        Kalkan5 = false;
        Kalkan6 = false;
        Kalkan7 = false;

        Bozkurt = false;

        Sifa = false;
        Ok = false;
        Yay2 = false;

        if (ObscuredPrefs.GetInt("Kilic8Acik") == 1)
        {
            SecimButton3.SetActive(true);
            SatinAlButton3.SetActive(false);
        }
        else
        {
            SecimButton3.SetActive(false);
            SatinAlButton3.SetActive(true);
        }
    }

    public void Kilic9Sec()
    {
        Klc1 = false;
        Klc2 = false;
        Klc3 = false;
        Klc4 = false;
        Klc5 = false;
        Klc6 = false;
        Klc7 = false;
        Klc8 = false;
        Klc9 = true;

        Kalkan1 = false;
        Kalkan2 = false;
        Kalkan3 = false;
        Kalkan4 = false;
        Kalkan5 = false;
        Kalkan6 = false;
        Kalkan7 = false;

        Bozkurt = false;

        Sifa = false;
        Ok = false;
        Yay2 = false;

        if (ObscuredPrefs.GetInt("Kilic9Acik") == 1)
        {
            SecimButton3.SetActive(true);
            SatinAlButton3.SetActive(false);
        }
        else
        {
            SecimButton3.SetActive(false);
            SatinAlButton3.SetActive(true);
        }
    }

    /// <summary>
    /// The first shield is granted in Start, so Select is shown here; SatInAl has no price branch
    /// for shield 1.
    /// </summary>
    public void Kalkan1Sec()
    {
        Klc1 = false;
        Klc2 = false;
        Klc3 = false;
        Klc4 = false;
        Klc5 = false;
        Klc6 = false;
        Klc7 = false;
        Klc8 = false;
        Klc9 = false;

        Kalkan1 = true;
        Kalkan2 = false;
        Kalkan3 = false;
        Kalkan4 = false;
        Kalkan5 = false;
        Kalkan6 = false;
        Kalkan7 = false;

        Bozkurt = false;

        Sifa = false;
        Ok = false;
        Yay2 = false;

        if (ObscuredPrefs.GetInt("Kalkan1Acik") == 1)
        {
            SecimButton2.SetActive(true);
            SatinAlButton2.SetActive(false);
        }
        else
        {
            SecimButton2.SetActive(false);
            SatinAlButton2.SetActive(true);
        }
    }

    public void Kalkan2Sec()
    {
        Klc1 = false;
        Klc2 = false;
        Klc3 = false;
        Klc4 = false;
        Klc5 = false;
        Klc6 = false;
        Klc7 = false;
        Klc8 = false;
        Klc9 = false;

        Kalkan1 = false;
        Kalkan2 = true;
        Kalkan3 = false;
        Kalkan4 = false;
        Kalkan5 = false;
        Kalkan6 = false;
        Kalkan7 = false;

        Bozkurt = false;

        Sifa = false;
        Ok = false;
        Yay2 = false;

        if (ObscuredPrefs.GetInt("Kalkan2Acik") == 1)
        {
            SecimButton2.SetActive(true);
            SatinAlButton2.SetActive(false);
        }
        else
        {
            SecimButton2.SetActive(false);
            SatinAlButton2.SetActive(true);
        }
    }

    public void Kalkan3Sec()
    {
        Klc1 = false;
        Klc2 = false;
        Klc3 = false;
        Klc4 = false;
        Klc5 = false;
        Klc6 = false;
        Klc7 = false;
        Klc8 = false;
        Klc9 = false;

        Kalkan1 = false;
        Kalkan2 = false;
        Kalkan3 = true;
        Kalkan4 = false;
        Kalkan5 = false;
        Kalkan6 = false;
        Kalkan7 = false;

        Bozkurt = false;

        Sifa = false;
        Ok = false;
        Yay2 = false;

        if (ObscuredPrefs.GetInt("Kalkan3Acik") == 1)
        {
            SecimButton2.SetActive(true);
            SatinAlButton2.SetActive(false);
        }
        else
        {
            SecimButton2.SetActive(false);
            SatinAlButton2.SetActive(true);
        }
    }

    public void Kalkan4Sec()
    {
        Klc1 = false;
        Klc2 = false;
        Klc3 = false;
        Klc4 = false;
        Klc5 = false;
        Klc6 = false;
        Klc7 = false;
        Klc8 = false;
        Klc9 = false;

        Kalkan1 = false;
        Kalkan2 = false;
        Kalkan3 = false;
        Kalkan4 = true;
        Kalkan5 = false;
        Kalkan6 = false;
        Kalkan7 = false;

        Bozkurt = false;

        Sifa = false;
        Ok = false;
        Yay2 = false;

        if (ObscuredPrefs.GetInt("Kalkan4Acik") == 1)
        {
            SecimButton2.SetActive(true);
            SatinAlButton2.SetActive(false);
        }
        else
        {
            SecimButton2.SetActive(false);
            SatinAlButton2.SetActive(true);
        }
    }

    public void Kalkan5Sec()
    {
        Klc1 = false;
        Klc2 = false;
        Klc3 = false;
        Klc4 = false;
        Klc5 = false;
        Klc6 = false;
        Klc7 = false;
        Klc8 = false;
        Klc9 = false;

        Kalkan1 = false;
        Kalkan2 = false;
        Kalkan3 = false;
        Kalkan4 = false;
        Kalkan5 = true;
        Kalkan6 = false;
        Kalkan7 = false;

        Bozkurt = false;

        Sifa = false;
        Ok = false;
        Yay2 = false;

        if (ObscuredPrefs.GetInt("Kalkan5Acik") == 1)
        {
            SecimButton2.SetActive(true);
            SatinAlButton2.SetActive(false);
        }
        else
        {
            SecimButton2.SetActive(false);
            SatinAlButton2.SetActive(true);
        }
    }

    /// <summary>
    /// Shields 6 and 7 use the third pair, shared with swords 6–9, not the second pair that shields
    /// 1–5 use.
    /// </summary>
    public void Kalkan6Sec()
    {
        Klc1 = false;
        Klc2 = false;
        Klc3 = false;
        Klc4 = false;
        Klc5 = false;
        Klc6 = false;
        Klc7 = false;
        Klc8 = false;
        Klc9 = false;

        Kalkan1 = false;
        Kalkan2 = false;
        Kalkan3 = false;
        Kalkan4 = false;
        Kalkan5 = false;
        Kalkan6 = true;
        Kalkan7 = false;

        Bozkurt = false;

        Sifa = false;
        Ok = false;
        Yay2 = false;

        if (ObscuredPrefs.GetInt("Kalkan6Acik") == 1)
        {
            SecimButton3.SetActive(true);
            SatinAlButton3.SetActive(false);
        }
        else
        {
            SecimButton3.SetActive(false);
            SatinAlButton3.SetActive(true);
        }
    }

    public void Kalkan7Sec()
    {
        Klc1 = false;
        Klc2 = false;
        Klc3 = false;
        Klc4 = false;
        Klc5 = false;
        Klc6 = false;
        Klc7 = false;
        Klc8 = false;
        Klc9 = false;

        Kalkan1 = false;
        Kalkan2 = false;
        Kalkan3 = false;
        Kalkan4 = false;
        Kalkan5 = false;
        Kalkan6 = false;
        Kalkan7 = true;

        Bozkurt = false;

        Sifa = false;
        Ok = false;
        Yay2 = false;

        if (ObscuredPrefs.GetInt("Kalkan7Acik") == 1)
        {
            SecimButton3.SetActive(true);
            SatinAlButton3.SetActive(false);
        }
        else
        {
            SecimButton3.SetActive(false);
            SatinAlButton3.SetActive(true);
        }
    }

    /// <summary>
    /// Selects the second bow; its ownership key "Yay2Acik" is also what Start uses to hide
    /// KilitYay.
    /// </summary>
    public void Yay2Sec()
    {
        Klc1 = false;
        Klc2 = false;
        Klc3 = false;
        Klc4 = false;
        Klc5 = false;
        Klc6 = false;
        Klc7 = false;
        Klc8 = false;
        Klc9 = false;

        Kalkan1 = false;
        Kalkan2 = false;
        Kalkan3 = false;
        Kalkan4 = false;
        Kalkan5 = false;
        Kalkan6 = false;
        Kalkan7 = false;

        Bozkurt = false;

        Sifa = false;
        Ok = false;
        Yay2 = true;

        // Uses the second button pair, shared with shields 1–5 and Bozkurt.
        if (ObscuredPrefs.GetInt("Yay2Acik") == 1)
        {
            SecimButton2.SetActive(true);
            SatinAlButton2.SetActive(false);
        }
        else
        {
            SecimButton2.SetActive(false);
            SatinAlButton2.SetActive(true);
        }
    }

    /// <summary>
    /// Selects Bozkurt, bought for 250 gold in SatınAl and equipped in Secim through its own
    /// "Bozkurt" key.
    /// </summary>
    public void BozkurtSec()
    {
        Klc1 = false;
        Klc2 = false;
        Klc3 = false;
        Klc4 = false;
        Klc5 = false;
        Klc6 = false;
        Klc7 = false;
        Klc8 = false;
        Klc9 = false;

        Kalkan1 = false;
        Kalkan2 = false;
        Kalkan3 = false;
        Kalkan4 = false;
        Kalkan5 = false;
        Kalkan6 = false;
        Kalkan7 = false;

        Bozkurt = true;

        Sifa = false;
        Ok = false;
        Yay2 = false;

        if (ObscuredPrefs.GetInt("BozkurtAcik") == 1)
        {
            SecimButton2.SetActive(true);
            SatinAlButton2.SetActive(false);
        }
        else
        {
            SecimButton2.SetActive(false);
            SatinAlButton2.SetActive(true);
        }
    }

    /// <summary>
    /// Consumable: there is no ownership key to check, so the Buy button is always the one shown,
    /// however many times it was bought before.
    /// </summary>
    public void SifaSec()
    {
        Klc1 = false;
        Klc2 = false;
        Klc3 = false;
        Klc4 = false;
        Klc5 = false;
        Klc6 = false;
        Klc7 = false;
        Klc8 = false;
        Klc9 = false;

        Kalkan1 = false;
        Kalkan2 = false;
        Kalkan3 = false;
        Kalkan4 = false;
        Kalkan5 = false;
        Kalkan6 = false;
        Kalkan7 = false;

        Bozkurt = false;

        Sifa = true;
        Ok = false;
        Yay2 = false;

        // SecimButton is hidden because Secim has no Sifa branch; the consumable can only be
        // bought.
        SecimButton.SetActive(false);
        SatinAlButton.SetActive(true);
    }

    /// <summary>
    /// Same as SifaSec, for the arrow consumable sold in SatınAl.
    /// </summary>
    public void OkSec()
    {
        Klc1 = false;
        Klc2 = false;
        Klc3 = false;
        Klc4 = false;
        Klc5 = false;
        Klc6 = false;
        Klc7 = false;
        Klc8 = false;
        Klc9 = false;

        Kalkan1 = false;
        Kalkan2 = false;
        Kalkan3 = false;
        Kalkan4 = false;
        Kalkan5 = false;
        Kalkan6 = false;
        Kalkan7 = false;

        Bozkurt = false;

        Sifa = false;
        Ok = true;
        Yay2 = false;

        // Shown again on every OkSec, so after SatınAl hides Buy, the player reselects Ok to buy
        // another batch.
        SecimButton.SetActive(false);
        SatinAlButton.SetActive(true);
    }

    /// <summary>
    /// Buys the currently flagged item. Each branch checks the flag and whether gold (after an int
    /// cast) is at least the price. If both hold, it passes the price to ReduceMoney, writes the
    /// "…Acik" key, hides the lock and hides the Buy button. With too little gold nothing changes
    /// and Buy stays visible. The branches run in sequence, not as else-if; since a …Sec call
    /// leaves one flag set, normally one branch at most can match. The branches do not read the
    /// "…Acik" key, so ownership is gated only by which button the …Sec methods showed.
    /// </summary>
    public void SatınAl()
    {
        // Example: with 120 gold and Klc2 set, 120 ≥ 50, so ReduceMoney(50) runs, "Kilic2Acik"
        // becomes 1 and Kilit2 hides. With 49 gold the condition fails and the sword stays locked.
        if ((Klc2 && (int)theMM.currentGold >= 50))
        {
            theMM.ReduceMoney(50);
            ObscuredPrefs.SetInt("Kilic2Acik", 1);
            Kilit2.SetActive(false);
            // Only Buy is hidden, and Select is not shown here, so the new item can be equipped
            // only after it is selected again and its …Sec method reads the key as 1.
            SatinAlButton.SetActive(false);
        }
        if ((Klc3 && (int)theMM.currentGold >= 100))
        {
            theMM.ReduceMoney(100);
            ObscuredPrefs.SetInt("Kilic3Acik", 1);
            Kilit3.SetActive(false);
            SatinAlButton.SetActive(false);
        }

        if ((Klc4 && (int)theMM.currentGold >= 150))
        {
            theMM.ReduceMoney(150);
            ObscuredPrefs.SetInt("Kilic4Acik", 1);
            Kilit4.SetActive(false);
            SatinAlButton.SetActive(false);
        }
        if ((Klc5 && (int)theMM.currentGold >= 250))
        {
            theMM.ReduceMoney(250);
            ObscuredPrefs.SetInt("Kilic5Acik", 1);
            Kilit5.SetActive(false);
            SatinAlButton.SetActive(false);
        }
        // Swords 6–9 cost less than swords 2–5 (5, 10, 20, 30 vs 50, 100, 150, 250), and they hide
        // Kilit13–Kilit16 and the third pair's Buy button.
        if ((Klc6 && (int)theMM.currentGold >= 5))
        {
            theMM.ReduceMoney(5);
            ObscuredPrefs.SetInt("Kilic6Acik", 1);
            Kilit13.SetActive(false);
            SatinAlButton3.SetActive(false);
        }
        if ((Klc7 && (int)theMM.currentGold >= 10))
        {
            theMM.ReduceMoney(10);
            ObscuredPrefs.SetInt("Kilic7Acik", 1);
            Kilit14.SetActive(false);
            SatinAlButton3.SetActive(false);
        }
        if ((Klc8 && (int)theMM.currentGold >= 20))
        {
            theMM.ReduceMoney(20);
            ObscuredPrefs.SetInt("Kilic8Acik", 1);
            Kilit15.SetActive(false);
            SatinAlButton3.SetActive(false);
        }
        if ((Klc9 && (int)theMM.currentGold >= 30))
        {
            theMM.ReduceMoney(30);
            ObscuredPrefs.SetInt("Kilic9Acik", 1);
            Kilit16.SetActive(false);
            SatinAlButton3.SetActive(false);
        }
        // Shields 2–5 cost 30, 60, 100 and 200 and hide Kilit6–Kilit9; they use the second pair,
        // matching their …Sec methods.
        if ((Kalkan2 && (int)theMM.currentGold >= 30))
        {
            theMM.ReduceMoney(30);
            ObscuredPrefs.SetInt("Kalkan2Acik", 1);
            Kilit6.SetActive(false);
            SatinAlButton2.SetActive(false);
        }
        if ((Kalkan3 && (int)theMM.currentGold >= 60))
        {
            theMM.ReduceMoney(60);
            ObscuredPrefs.SetInt("Kalkan3Acik", 1);
            Kilit7.SetActive(false);
            SatinAlButton2.SetActive(false);
        }
        if ((Kalkan4 && (int)theMM.currentGold >= 100))
        {
            theMM.ReduceMoney(100);
            ObscuredPrefs.SetInt("Kalkan4Acik", 1);
            Kilit8.SetActive(false);
            SatinAlButton2.SetActive(false);
        }
        if ((Kalkan5 && (int)theMM.currentGold >= 200))
        {
            theMM.ReduceMoney(200);
            ObscuredPrefs.SetInt("Kalkan5Acik", 1);
            Kilit9.SetActive(false);
            SatinAlButton2.SetActive(false);
        }
        // Shields 6 and 7 cost 5 and 15 and hide Kilit11 and Kilit12 on the third pair, matching
        // Kalkan6Sec and Kalkan7Sec.
        if ((Kalkan6 && (int)theMM.currentGold >= 5))
        {
            theMM.ReduceMoney(5);
            ObscuredPrefs.SetInt("Kalkan6Acik", 1);
            Kilit11.SetActive(false);
            SatinAlButton3.SetActive(false);
        }
        if ((Kalkan7 && (int)theMM.currentGold >= 15))
        {
            theMM.ReduceMoney(15);
            ObscuredPrefs.SetInt("Kalkan7Acik", 1);
            Kilit12.SetActive(false);
            SatinAlButton3.SetActive(false);
        }

        // Costs 50; the "Yay2Acik" key written here is also read by Start to keep KilitYay hidden
        // on later runs.
        if ((Yay2 && (int)theMM.currentGold >= 50))
        {
            theMM.ReduceMoney(50);
            ObscuredPrefs.SetInt("Yay2Acik", 1);
            KilitYay.SetActive(false);
            SatinAlButton2.SetActive(false);
        }

        // Bozkurt is the top price on this screen at 250, tied with sword 5.
        if ((Bozkurt && (int)theMM.currentGold >= 250))
        {
            theMM.ReduceMoney(250);
            ObscuredPrefs.SetInt("BozkurtAcik", 1);
            Kilit10.SetActive(false);
            SatinAlButton2.SetActive(false);
        }

        // Consumable purchase: no key is stored, so it can be bought again after SifaSec shows Buy
        // once more. Example: with 10 gold one purchase calls AddCan(1) and ReduceMoney(3).
        if ((Sifa && (int)theMM.currentGold >= 3))
        {
            // AddCan runs before ReduceMoney here; the arrow branch below uses the same order.
            theCM.AddCan(1);
            theMM.ReduceMoney(3);
            SatinAlButton.SetActive(false);
        }

        // Costs 2 gold per purchase and is gated only by the gold check, like Sifa.
        if ((Ok && (int)theMM.currentGold >= 2))
        {
            // One purchase passes 50 to AddArrow; the count is fixed per purchase, not scaled by
            // gold.
            theAM.AddArrow(50);
            theMM.ReduceMoney(2);
            SatinAlButton.SetActive(false);
        }
    }

    /// <summary>
    /// Equips the currently flagged item by writing its equipped key as 1 and the other keys of its
    /// group as 0, then hides that group's Select button. Sword and shield keys are separate
    /// groups, so equipping a sword leaves the stored shield unchanged. No ownership check is made
    /// here; the Select button is only revealed by a …Sec method when the "…Acik" key is 1. Sifa
    /// and Ok have no branch, so calling this with one of them flagged writes nothing.
    /// </summary>
    public void Secim()
    {
        // Each sword branch writes all nine "Kilic" keys, so exactly one reads 1 afterwards
        // whatever was equipped before.
        if (Klc1)
        {
            ObscuredPrefs.SetInt("Kilic1", 1);
            ObscuredPrefs.SetInt("Kilic2", 0);
            ObscuredPrefs.SetInt("Kilic3", 0);
            ObscuredPrefs.SetInt("Kilic4", 0);
            ObscuredPrefs.SetInt("Kilic5", 0);
            ObscuredPrefs.SetInt("Kilic6", 0);
            ObscuredPrefs.SetInt("Kilic7", 0);
            ObscuredPrefs.SetInt("Kilic8", 0);
            ObscuredPrefs.SetInt("Kilic9", 0);

            // Hiding Select after equipping leaves the first pair with neither button visible
            // until another …Sec call.
            SecimButton.SetActive(false);
        }

        if (Klc2)
        {
            ObscuredPrefs.SetInt("Kilic1", 0);
            ObscuredPrefs.SetInt("Kilic2", 1);
            ObscuredPrefs.SetInt("Kilic3", 0);
            ObscuredPrefs.SetInt("Kilic4", 0);
            ObscuredPrefs.SetInt("Kilic5", 0);
            ObscuredPrefs.SetInt("Kilic6", 0);
            ObscuredPrefs.SetInt("Kilic7", 0);
            ObscuredPrefs.SetInt("Kilic8", 0);
            ObscuredPrefs.SetInt("Kilic9", 0);

            SecimButton.SetActive(false);
        }

        if (Klc3)
        {
            ObscuredPrefs.SetInt("Kilic1", 0);
            ObscuredPrefs.SetInt("Kilic2", 0);
            ObscuredPrefs.SetInt("Kilic3", 1);
            ObscuredPrefs.SetInt("Kilic4", 0);
            ObscuredPrefs.SetInt("Kilic5", 0);
            ObscuredPrefs.SetInt("Kilic6", 0);
            ObscuredPrefs.SetInt("Kilic7", 0);
            ObscuredPrefs.SetInt("Kilic8", 0);
            ObscuredPrefs.SetInt("Kilic9", 0);

            SecimButton.SetActive(false);
        }

        if (Klc4)
        {
            ObscuredPrefs.SetInt("Kilic1", 0);
            ObscuredPrefs.SetInt("Kilic2", 0);
            ObscuredPrefs.SetInt("Kilic3", 0);
            ObscuredPrefs.SetInt("Kilic4", 1);
            ObscuredPrefs.SetInt("Kilic5", 0);
            ObscuredPrefs.SetInt("Kilic6", 0);
            ObscuredPrefs.SetInt("Kilic7", 0);
            ObscuredPrefs.SetInt("Kilic8", 0);
            ObscuredPrefs.SetInt("Kilic9", 0);

            SecimButton.SetActive(false);
        }

        if (Klc5)
        {
            ObscuredPrefs.SetInt("Kilic1", 0);
            ObscuredPrefs.SetInt("Kilic2", 0);
            ObscuredPrefs.SetInt("Kilic3", 0);
            ObscuredPrefs.SetInt("Kilic4", 0);
            ObscuredPrefs.SetInt("Kilic5", 1);
            ObscuredPrefs.SetInt("Kilic6", 0);
            ObscuredPrefs.SetInt("Kilic7", 0);
            ObscuredPrefs.SetInt("Kilic8", 0);
            ObscuredPrefs.SetInt("Kilic9", 0);

            SecimButton.SetActive(false);
        }

        // Swords 6–9 write the same nine keys but hide the third pair's Select button, matching
        // Kilic6Sec–Kilic9Sec.
        if (Klc6)
        {
            ObscuredPrefs.SetInt("Kilic1", 0);
            ObscuredPrefs.SetInt("Kilic2", 0);
            ObscuredPrefs.SetInt("Kilic3", 0);
            ObscuredPrefs.SetInt("Kilic4", 0);
            ObscuredPrefs.SetInt("Kilic5", 0);
            ObscuredPrefs.SetInt("Kilic6", 1);
            ObscuredPrefs.SetInt("Kilic7", 0);
            ObscuredPrefs.SetInt("Kilic8", 0);
            ObscuredPrefs.SetInt("Kilic9", 0);

            SecimButton3.SetActive(false);
        }

        if (Klc7)
        {
            ObscuredPrefs.SetInt("Kilic1", 0);
            ObscuredPrefs.SetInt("Kilic2", 0);
            ObscuredPrefs.SetInt("Kilic3", 0);
            ObscuredPrefs.SetInt("Kilic4", 0);
            ObscuredPrefs.SetInt("Kilic5", 0);
            ObscuredPrefs.SetInt("Kilic6", 0);
            ObscuredPrefs.SetInt("Kilic7", 1);
            ObscuredPrefs.SetInt("Kilic8", 0);
            ObscuredPrefs.SetInt("Kilic9", 0);

            SecimButton3.SetActive(false);
        }

        if (Klc8)
        {
            ObscuredPrefs.SetInt("Kilic1", 0);
            ObscuredPrefs.SetInt("Kilic2", 0);
            ObscuredPrefs.SetInt("Kilic3", 0);
            ObscuredPrefs.SetInt("Kilic4", 0);
            ObscuredPrefs.SetInt("Kilic5", 0);
            ObscuredPrefs.SetInt("Kilic6", 0);
            ObscuredPrefs.SetInt("Kilic7", 0);
            ObscuredPrefs.SetInt("Kilic8", 1);
            ObscuredPrefs.SetInt("Kilic9", 0);

            SecimButton3.SetActive(false);
        }

        if (Klc9)
        {
            ObscuredPrefs.SetInt("Kilic1", 0);
            ObscuredPrefs.SetInt("Kilic2", 0);
            ObscuredPrefs.SetInt("Kilic3", 0);
            ObscuredPrefs.SetInt("Kilic4", 0);
            ObscuredPrefs.SetInt("Kilic5", 0);
            ObscuredPrefs.SetInt("Kilic6", 0);
            ObscuredPrefs.SetInt("Kilic7", 0);
            ObscuredPrefs.SetInt("Kilic8", 0);
            ObscuredPrefs.SetInt("Kilic9", 1);

            SecimButton3.SetActive(false);
        }

        // Each shield branch rewrites all seven "Kalkan" keys so only the chosen one is 1.
        if (Kalkan1)
        {
            ObscuredPrefs.SetInt("Kalkan1", 1);
            ObscuredPrefs.SetInt("Kalkan2", 0);
            ObscuredPrefs.SetInt("Kalkan3", 0);
            ObscuredPrefs.SetInt("Kalkan4", 0);
            ObscuredPrefs.SetInt("Kalkan5", 0);
            ObscuredPrefs.SetInt("Kalkan6", 0);
            ObscuredPrefs.SetInt("Kalkan7", 0);
            SecimButton2.SetActive(false);
        }

        if (Kalkan2)
        {
            ObscuredPrefs.SetInt("Kalkan1", 0);
            ObscuredPrefs.SetInt("Kalkan2", 1);
            ObscuredPrefs.SetInt("Kalkan3", 0);
            ObscuredPrefs.SetInt("Kalkan4", 0);
            ObscuredPrefs.SetInt("Kalkan5", 0);
            ObscuredPrefs.SetInt("Kalkan6", 0);
            ObscuredPrefs.SetInt("Kalkan7", 0);

            SecimButton2.SetActive(false);
        }

        if (Kalkan3)
        {
            ObscuredPrefs.SetInt("Kalkan1", 0);
            ObscuredPrefs.SetInt("Kalkan2", 0);
            ObscuredPrefs.SetInt("Kalkan3", 1);
            ObscuredPrefs.SetInt("Kalkan4", 0);
            ObscuredPrefs.SetInt("Kalkan5", 0);
            ObscuredPrefs.SetInt("Kalkan6", 0);
            ObscuredPrefs.SetInt("Kalkan7", 0);

            SecimButton2.SetActive(false);
        }

        if (Kalkan4)
        {
            ObscuredPrefs.SetInt("Kalkan1", 0);
            ObscuredPrefs.SetInt("Kalkan2", 0);
            ObscuredPrefs.SetInt("Kalkan3", 0);
            ObscuredPrefs.SetInt("Kalkan4", 1);
            ObscuredPrefs.SetInt("Kalkan5", 0);
            ObscuredPrefs.SetInt("Kalkan6", 0);
            ObscuredPrefs.SetInt("Kalkan7", 0);

            SecimButton2.SetActive(false);
        }

        if (Kalkan5)
        {
            ObscuredPrefs.SetInt("Kalkan1", 0);
            ObscuredPrefs.SetInt("Kalkan2", 0);
            ObscuredPrefs.SetInt("Kalkan3", 0);
            ObscuredPrefs.SetInt("Kalkan4", 0);
            ObscuredPrefs.SetInt("Kalkan5", 1);
            ObscuredPrefs.SetInt("Kalkan6", 0);
            ObscuredPrefs.SetInt("Kalkan7", 0);

            SecimButton2.SetActive(false);
        }

        if (Kalkan6)
        {
            ObscuredPrefs.SetInt("Kalkan1", 0);
            ObscuredPrefs.SetInt("Kalkan2", 0);
            ObscuredPrefs.SetInt("Kalkan3", 0);
            ObscuredPrefs.SetInt("Kalkan4", 0);
            ObscuredPrefs.SetInt("Kalkan5", 0);
            ObscuredPrefs.SetInt("Kalkan6", 1);
            ObscuredPrefs.SetInt("Kalkan7", 0);

            // Shields 6 and 7 hide SecimButton3, not SecimButton2, in line with Kalkan6Sec and
            // Kalkan7Sec.
            SecimButton3.SetActive(false);
        }

        if (Kalkan7)
        {
            ObscuredPrefs.SetInt("Kalkan1", 0);
            ObscuredPrefs.SetInt("Kalkan2", 0);
            ObscuredPrefs.SetInt("Kalkan3", 0);
            ObscuredPrefs.SetInt("Kalkan4", 0);
            ObscuredPrefs.SetInt("Kalkan5", 0);
            ObscuredPrefs.SetInt("Kalkan6", 0);
            ObscuredPrefs.SetInt("Kalkan7", 1);

            SecimButton3.SetActive(false);
        }

        // Equipping the second bow writes "Yay1" as 0 and "Yay2" as 1.
        if (Yay2)
        {
            ObscuredPrefs.SetInt("Yay1", 0);
            ObscuredPrefs.SetInt("Yay2", 1);

            SecimButton2.SetActive(false);
        }

        // Only the "Bozkurt" key is written, and nothing in these methods ever sets it back to 0,
        // so once equipped it stays 1 whatever is equipped later.
        if (Bozkurt)
        {
            ObscuredPrefs.SetInt("Bozkurt", 1);

            SecimButton2.SetActive(false);
        }
    }




}
