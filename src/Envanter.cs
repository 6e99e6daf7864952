/*
 * Sets up and switches the player's equipped weapon set from flags saved with ObscuredPrefs, where
 * a key holding 1 marks an item as owned. Start picks the active character, fills unassigned item
 * references by scene name, writes the default sword and shield flags, hides everything, then
 * calls KiliciSec so play begins in sword mode. KiliciSec and YayiSec are the two switch entry
 * points. Each does nothing while ThirdPersonController.attack is true; otherwise it shows the
 * owned items of one kind, hides the other kind, flips the matching attack controls and calls
 * EnvanterKapat on the Gorev found in Start. In KiliciSec, and for Bozkurt in Start, items whose
 * flag is not 1 are hidden and destroyed two seconds later.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class Envanter : MonoBehaviour
{
    // KARAKTERLER
    public GameObject Ertugrul;
    /// <summary>
    /// Start makes exactly one of the three characters active, based on the saved "Osman" and
    /// "Turgut" flags, with Ertugrul as the fallback.
    /// </summary>
    public GameObject Osman;
    public GameObject Turgut;

    // YAYLAR
    public GameObject Yay1;
    /// <summary>
    /// Start looks up each item field by object name only when it is left unassigned in the
    /// Inspector.
    /// </summary>
    public GameObject Yay2;
    public GameObject YayCantasi;

    // KILIÇLAR
    public GameObject Kilic1;
    public GameObject Kilic2;
    public GameObject Kilic3;
    public GameObject Kilic4;
    public GameObject Kilic5;
    public GameObject Kilic6;
    public GameObject Kilic7;
    public GameObject Kilic8;
    public GameObject Kilic9;

    // KALKANLAR
    public GameObject Kalkan1;
    public GameObject Kalkan2;
    public GameObject Kalkan3;
    public GameObject Kalkan4;
    public GameObject Kalkan5;
    public GameObject Kalkan6;
    public GameObject Kalkan7;

    // ATLAR
    public GameObject Bozkurt;

    // SALDIRI
    public GameObject SaldirYay;
    /// <summary>
    /// This field and SaldirYay, Saldir2, Saldir3 and Saldir4 are toggled as opposites. KiliciSec
    /// turns SaldirKilic and Saldir2 to Saldir4 on and SaldirYay off, and YayiSec does the reverse.
    /// None of them is looked up by name, so all must be assigned.
    /// </summary>
    public GameObject SaldirKilic;
    public GameObject Saldir2;
    public GameObject Saldir3;
    public GameObject Saldir4;

    /// <summary>
    /// Whatever the Inspector holds, Start overwrites this with the result of
    /// FindObjectOfType&lt;Gorev&gt;(), which is null when the scene has no Gorev.
    /// </summary>
    public Gorev Gorevix;

    /// <summary>
    /// Static, so the value is shared by every instance and is not reset when a scene reloads. It
    /// is set by both switch methods, only when no attack blocks the switch.
    /// </summary>
    public static bool KilicSecildi = false;

    void Start()
    {
        // KARAKTERLERİ YÜKLE
        if (ObscuredPrefs.GetInt("Osman") == 1)
        {
            if (Ertugrul != null)
            {
                Ertugrul.SetActive(false);
            }

            if (Osman != null)
            {
                Osman.SetActive(true);
            }

            if (Turgut != null)
            {
                Turgut.SetActive(false);
            }
        }
        else if (ObscuredPrefs.GetInt("Turgut") == 1)
        {
            if (Ertugrul != null)
            {
                Ertugrul.SetActive(false);
            }

            if (Osman != null)
            {
                Osman.SetActive(false);
            }

            if (Turgut != null)
            {
                Turgut.SetActive(true);
            }
        }
        else
        {
            if (Ertugrul != null)
            {
                Ertugrul.SetActive(true);
            }

            if (Osman != null)
            {
                Osman.SetActive(false);
            }

            if (Turgut != null)
            {
                Turgut.SetActive(false);
            }
        }

        // OYUN İÇİNDEKİ EFSUNLARI BUL
        if (Yay1 == null)
        {
            // GameObject.Find only returns active objects, so an item that starts inactive in the
            // scene must be assigned in the Inspector instead. Sword objects are looked up as Klc1
            // to Klc9, not by their field names.
            Yay1 = GameObject.Find("Yay1");
        }

        if (Yay2 == null)
        {
            Yay2 = GameObject.Find("Yay2");
        }

        if (YayCantasi == null)
        {
            YayCantasi = GameObject.Find("YayCantasi");
        }

        if (Kilic1 == null)
        {
            Kilic1 = GameObject.Find("Klc1");
        }
        if (Kilic2 == null)
        {
            Kilic2 = GameObject.Find("Klc2");
        }
        if (Kilic3 == null)
        {
            Kilic3 = GameObject.Find("Klc3");
        }
        if (Kilic4 == null)
        {
            Kilic4 = GameObject.Find("Klc4");
        }
        if (Kilic5 == null)
        {
            Kilic5 = GameObject.Find("Klc5");
        }
        if (Kilic6 == null)
        {
            Kilic6 = GameObject.Find("Klc6");
        }
        if (Kilic7 == null)
        {
            Kilic7 = GameObject.Find("Klc7");
        }
        if (Kilic8 == null)
        {
            Kilic8 = GameObject.Find("Klc8");
        }
        if (Kilic9 == null)
        {
            Kilic9 = GameObject.Find("Klc9");
        }

        if (Kalkan1 == null)
        {
            Kalkan1 = GameObject.Find("Kalkan1");
        }
        if (Kalkan2 == null)
        {
            Kalkan2 = GameObject.Find("Kalkan2");
        }
        if (Kalkan3 == null)
        {
            Kalkan3 = GameObject.Find("Kalkan3");
        }
        if (Kalkan4 == null)
        {
            Kalkan4 = GameObject.Find("Kalkan4");
        }
        if (Kalkan5 == null)
        {
            Kalkan5 = GameObject.Find("Kalkan5");
        }
        if (Kalkan6 == null)
        {
            Kalkan6 = GameObject.Find("Kalkan6");
        }
        if (Kalkan7 == null)
        {
            Kalkan7 = GameObject.Find("Kalkan7");
        }

        if (Bozkurt == null)
        {
            Bozkurt = GameObject.Find("Bozkurt");
        }

        // EFSUNLARIN İLK HALLERİ (BAŞLANGIÇ)
        ObscuredPrefs.SetInt("Kilic1", 1);
        ObscuredPrefs.SetInt("Kalkan1", 1);

        // This must run before KiliciSec below, because that method calls EnvanterKapat through
        // this reference.
        Gorevix = FindObjectOfType<Gorev>();

        // These calls have no null check, so every object used here has to be assigned in the
        // Inspector or found by name above.
        Yay1.SetActive(false);
        Yay2.SetActive(false);
        YayCantasi.SetActive(false);

        Kilic1.SetActive(true);
        Kilic2.SetActive(false);
        Kilic3.SetActive(false);
        Kilic4.SetActive(false);
        Kilic5.SetActive(false);
        Kilic6.SetActive(false);
        Kilic7.SetActive(false);
        Kilic8.SetActive(false);
        Kilic9.SetActive(false);

        Kalkan1.SetActive(true);
        Kalkan2.SetActive(false);
        Kalkan3.SetActive(false);
        Kalkan4.SetActive(false);
        Kalkan5.SetActive(false);

        Bozkurt.SetActive(false);

        // Each start enters sword mode. If ThirdPersonController.attack is already true, KiliciSec
        // does nothing and the visibility set just above stays as it is.
        KiliciSec();

        // KILICI GETİR VE STARTA KOY
        if (ObscuredPrefs.GetInt("Kilic2") != 1 && ObscuredPrefs.GetInt("Kilic3") != 1 && ObscuredPrefs.GetInt("Kilic4") != 1 && ObscuredPrefs.GetInt("Kilic5") != 1)
        {
            ObscuredPrefs.SetInt("Kilic1", 1);
        }

        if (ObscuredPrefs.GetInt("Kalkan2") != 1 && ObscuredPrefs.GetInt("Kalkan3") != 1 && ObscuredPrefs.GetInt("Kalkan4") != 1 && ObscuredPrefs.GetInt("Kalkan5") != 1)
        {
            ObscuredPrefs.SetInt("Kalkan1", 1);
        }

        // This runs after KiliciSec, so it only affects later YayiSec calls. With neither bow
        // owned, Yay1 becomes the bow YayiSec shows.
        if (ObscuredPrefs.GetInt("Yay1") != 1 && ObscuredPrefs.GetInt("Yay2") != 1)
        {
            ObscuredPrefs.SetInt("Yay1", 1);
        }

        // ATLARI GETİR VE STARTA KOY
        if (ObscuredPrefs.GetInt("Bozkurt") == 1)
        {
            Bozkurt.SetActive(true);
        }
        else
        {
            Bozkurt.SetActive(false);
            // The unowned horse is hidden at once and its object is removed two seconds later.
            Destroy(Bozkurt, 2f);
        }
    }

    /// <summary>
    /// Switches to sword mode, skipped entirely while ThirdPersonController.attack is true. Swords
    /// and shields follow the same pattern: the first item is shown if its flag is 1, then each
    /// higher item whose flag is 1 is shown and hides the first item. The first item therefore
    /// stays visible only when no higher one is owned. Example: with Kilic1 and Kilic3 at 1, Kilic1
    /// is turned on, then off by the Kilic3 branch, and Kilic3 ends active. If two higher items are
    /// owned, both end active.
    /// </summary>
    public void KiliciSec()
    {
        if (!ThirdPersonController.attack)
        {
            KilicSecildi = true;

            // Sword attack controls go on and the bow control goes off; YayiSec sets the opposite.
            SaldirYay.SetActive(false);
            SaldirKilic.SetActive(true);
            Saldir2.SetActive(true);
            Saldir3.SetActive(true);
            Saldir4.SetActive(true);

            // YAY ENVANTER VE SAVAŞ KAPAT
            YayCantasi.SetActive(false);

            if (Yay1 != null)
            {
                Yay1.SetActive(false);
            }

            if (Yay2 != null)
            {
                Yay2.SetActive(false);
            }

            // ENVANTERDEKİ EFSUNLARI KAPAT
            if (Kilic1 != null)
            {
                Kilic1.SetActive(false);
            }
            if (ObscuredPrefs.GetInt("Kilic1") == 1 && Kilic1 != null)
            {
                Kilic1.SetActive(true);
            }
            else if (Kilic1 != null)
            {
                Kilic1.SetActive(false);
                // Unowned items are hidden now and destroyed after 2 seconds. Once an object is
                // destroyed, Unity's overloaded equality makes the field compare equal to null, so
                // the null-guarded branches skip it on later calls.
                Destroy(Kilic1, 2f);
            }

            if (ObscuredPrefs.GetInt("Kilic2") == 1 && Kilic2 != null)
            {
                Kilic2.SetActive(true);
                // Kilic1 is used here without a null check, so the base sword object must still
                // exist whenever a higher sword is owned.
                Kilic1.SetActive(false);
            }
            else if (Kilic2 != null)
            {
                Kilic2.SetActive(false);
                Destroy(Kilic2, 2f);
            }
            if (ObscuredPrefs.GetInt("Kilic3") == 1 && Kilic3 != null)
            {
                Kilic3.SetActive(true);
                Kilic1.SetActive(false);
            }
            else if (Kilic3 != null)
            {
                Kilic3.SetActive(false);
                Destroy(Kilic3, 2f);
            }
            if (ObscuredPrefs.GetInt("Kilic4") == 1 && Kilic4 != null)
            {
                Kilic4.SetActive(true);
                Kilic1.SetActive(false);
            }
            else if (Kilic4 != null)
            {
                Kilic4.SetActive(false);
                Destroy(Kilic4, 2f);
            }
            if (ObscuredPrefs.GetInt("Kilic5") == 1 && Kilic5 != null)
            {
                // Kilic5 is the only sword branch that also hides both bows.
                if (Yay1 != null)
                {
                    Yay1.SetActive(false);
                }

                if (Yay2 != null)
                {
                    Yay2.SetActive(false);
                }

                Kilic5.SetActive(true);
                Kilic1.SetActive(false);
            }
            else if (Kilic5 != null)
            {
                Kilic5.SetActive(false);
                Destroy(Kilic5, 2f);
            }
            if (ObscuredPrefs.GetInt("Kilic6") == 1 && Kilic6 != null)
            {
                Kilic6.SetActive(true);
                Kilic1.SetActive(false);
            }
            else if (Kilic6 != null)
            {
                Kilic6.SetActive(false);
                Destroy(Kilic6, 2f);
            }
            if (ObscuredPrefs.GetInt("Kilic7") == 1 && Kilic7 != null)
            {
                Kilic7.SetActive(true);
                Kilic1.SetActive(false);
            }
            else if (Kilic7 != null)
            {
                Kilic7.SetActive(false);
                Destroy(Kilic7, 2f);
            }
            if (ObscuredPrefs.GetInt("Kilic8") == 1 && Kilic8 != null)
            {
                Kilic8.SetActive(true);
                Kilic1.SetActive(false);
            }
            else if (Kilic8 != null)
            {
                Kilic8.SetActive(false);
                Destroy(Kilic8, 2f);
            }
            if (ObscuredPrefs.GetInt("Kilic9") == 1 && Kilic9 != null)
            {
                Kilic9.SetActive(true);
                Kilic1.SetActive(false);
            }
            else if (Kilic9 != null)
            {
                Kilic9.SetActive(false);
                Destroy(Kilic9, 2f);
            }

            // KALKANLARI GETİR VE STARTA KOY
            if (Kalkan1 != null)
            {
                Kalkan1.SetActive(false);
            }
            // The shield branches repeat the sword rule: Kalkan1 shows only when owned, and any
            // owned shield from 2 to 7 hides it.
            if (ObscuredPrefs.GetInt("Kalkan1") == 1 && Kalkan1 != null)
            {
                Kalkan1.SetActive(true);
            }
            else if (Kalkan1 != null)
            {
                Kalkan1.SetActive(false);
                Destroy(Kalkan1, 2f);
            }

            if (ObscuredPrefs.GetInt("Kalkan2") == 1 && Kalkan2 != null)
            {
                Kalkan2.SetActive(true);
                // As with Kilic1, Kalkan1 is used here without a null check, so it must still
                // exist when a higher shield is owned.
                Kalkan1.SetActive(false);
            }
            else if (Kalkan2 != null)
            {
                Kalkan2.SetActive(false);
                Destroy(Kalkan2, 2f);
            }
            if (ObscuredPrefs.GetInt("Kalkan3") == 1 && Kalkan3 != null)
            {
                Kalkan3.SetActive(true);
                Kalkan1.SetActive(false);
            }
            else if (Kalkan3 != null)
            {
                Kalkan3.SetActive(false);
                Destroy(Kalkan3, 2f);
            }
            if (ObscuredPrefs.GetInt("Kalkan4") == 1 && Kalkan4 != null)
            {
                Kalkan4.SetActive(true);
                Kalkan1.SetActive(false);
            }
            else if (Kalkan4 != null)
            {
                Kalkan4.SetActive(false);
                Destroy(Kalkan4, 2f);
            }
            if (ObscuredPrefs.GetInt("Kalkan5") == 1 && Kalkan5 != null)
            {
                Kalkan5.SetActive(true);
                Kalkan1.SetActive(false);
            }
            else if (Kalkan5 != null)
            {
                Kalkan5.SetActive(false);
                Destroy(Kalkan5, 2f);
            }
            if (ObscuredPrefs.GetInt("Kalkan6") == 1 && Kalkan6 != null)
            {
                Kalkan6.SetActive(true);
                Kalkan1.SetActive(false);
            }
            else if (Kalkan6 != null)
            {
                Kalkan6.SetActive(false);
                Destroy(Kalkan6, 2f);
            }
            if (ObscuredPrefs.GetInt("Kalkan7") == 1 && Kalkan7 != null)
            {
                Kalkan7.SetActive(true);
                Kalkan1.SetActive(false);
            }
            else if (Kalkan7 != null)
            {
                Kalkan7.SetActive(false);
                Destroy(Kalkan7, 2f);
            }

            // Gorevix is set in Start, and this check covers a scene that has no Gorev.
            if (Gorevix != null)
            {
                Gorevix.EnvanterKapat();
            }
        }
    }

    /// <summary>
    /// Switches to bow mode under the same attack check as KiliciSec. Here bows are only shown or
    /// hidden and never destroyed. Swords and shields are only hidden, so a later KiliciSec call
    /// can show them again as long as their objects still exist.
    /// </summary>
    public void YayiSec()
    {
        if (!ThirdPersonController.attack)
        {
            KilicSecildi = false;

            // YAYLARI GETİR VE STARTA KOY
            if (ObscuredPrefs.GetInt("Yay1") == 1 && Yay1 != null)
            {
                Yay1.SetActive(true);
            }
            else if (Yay1 != null)
            {
                Yay1.SetActive(false);
            }

            if (ObscuredPrefs.GetInt("Yay2") == 1 && Yay2 != null)
            {
                Yay2.SetActive(true);
                Yay1.SetActive(false);
            }
            else if (Yay2 != null)
            {
                Yay2.SetActive(false);
            }

            // YAY ENVANTER VE SAVAŞ AŞLAT, DİĞERLERİNİ KAPAT
            YayCantasi.SetActive(true);

            // The bow attack control goes on and the sword controls go off, the reverse of
            // KiliciSec.
            SaldirYay.SetActive(true);
            SaldirKilic.SetActive(false);
            Saldir2.SetActive(false);
            Saldir3.SetActive(false);
            Saldir4.SetActive(false);

            // ENVANTERDEKİ EFSUNLARI KAPAT
            if (Kilic1 != null)
            {
                // Every sword and shield is hidden regardless of its saved flag; KiliciSec decides
                // which ones come back.
                Kilic1.SetActive(false);
            }
            if (Kilic2 != null)
            {
                Kilic2.SetActive(false);
            }
            if (Kilic3 != null)
            {
                Kilic3.SetActive(false);
            }
            if (Kilic4 != null)
            {
                Kilic4.SetActive(false);
            }
            if (Kilic5 != null)
            {
                Kilic5.SetActive(false);
            }
            if (Kilic6 != null)
            {
                Kilic6.SetActive(false);
            }
            if (Kilic7 != null)
            {
                Kilic7.SetActive(false);
            }
            if (Kilic8 != null)
            {
                Kilic8.SetActive(false);
            }
            if (Kilic9 != null)
            {
                Kilic9.SetActive(false);
            }

            if (Kalkan1 != null)
            {
                Kalkan1.SetActive(false);
            }
            if (Kalkan2 != null)
            {
                Kalkan2.SetActive(false);
            }
            if (Kalkan3 != null)
            {
                Kalkan3.SetActive(false);
            }
            if (Kalkan4 != null)
            {
                Kalkan4.SetActive(false);
            }
            if (Kalkan5 != null)
            {
                Kalkan5.SetActive(false);
            }
            if (Kalkan6 != null)
            {
                Kalkan6.SetActive(false);
            }
            if (Kalkan7 != null)
            {
                Kalkan7.SetActive(false);
            }

            if (Gorevix != null)
            {
                // EnvanterKapat is called after both weapon sets have been updated, the same as at
                // the end of KiliciSec.
                Gorevix.EnvanterKapat();
            }
        }
    }
}
