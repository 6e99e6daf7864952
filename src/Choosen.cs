/*
 * Drives a three-way character picker. Start preselects the character whose flag is stored as 1 in
 * ObscuredPrefs, the arrow handlers cycle through the three, and Secim writes the shown choice
 * back as flags with a single 1. The three bools hold the current selection and are set by the
 * three Sec methods, each of which shows its own model and text and hides the other two. Turgut
 * stays locked behind a Level20 flag, and GoScene loads the configured scene by name.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;

public class Choosen : MonoBehaviour
{
    /// <summary>
    /// After any Sec method runs, exactly one of these three is true; the arrow buttons and Secim
    /// branch on them.
    /// </summary>
    public bool Ertugrul;
    public bool Osman;
    public bool Turgut;
    public GameObject SecimButton;
    public GameObject Ertugruls;
    public GameObject Osmans;
    public GameObject Turguts;
    /// <summary>
    /// Scene name passed to SceneManager.LoadScene by GoScene.
    /// </summary>
    public string loadLevel;
    public GameObject Yay1, Yay2;
    public GameObject ErtText, OsmanText, TurgutText;
    /// <summary>
    /// Lock overlay that TurgutSec shows when Level20 is not stored as 1.
    /// </summary>
    public GameObject TurgutKilit;
    // Start is called before the first frame update
    void Start()
    {

        // Osman is checked before Turgut, so if both stored flags were 1 Osman wins; with neither
        // set, Ertugrul is the default.
        if (ObscuredPrefs.GetInt("Osman") ==1 )
        {
            OsmanSec();
        }

        else if (ObscuredPrefs.GetInt("Turgut") == 1)
        {
            TurgutSec();
        }

        else
        {
            ErtugrulSec();
        }

        // The Sec methods can turn the confirm button on, so hiding it here means the already
        // saved character is not offered for confirmation again.
        SecimButton.SetActive(false);

        // Yay2 is shown only when its stored flag is 1 and the object is assigned; otherwise Yay1
        // is shown and Yay2 hidden, each guarded against being unassigned.
        if (ObscuredPrefs.GetInt("Yay2") == 1 && Yay2 != null)
        {
            Yay2.SetActive(true);

            if (Yay1 != null)
            {
                Yay1.SetActive(false);
            }

        }

        else
        {
            if (Yay1 != null)
            {
                Yay1.SetActive(true);

            }

            if (Yay2 != null)
            {
                Yay2.SetActive(false);
            }

        }

    }

    /// <summary>
    /// Cycles right: Ertugrul to Osman to Turgut and back to Ertugrul; does nothing if no flag is
    /// set.
    /// </summary>
    public void ButtonSag()
    {
        if (Ertugrul)
        {
            OsmanSec();
        }

        else if (Osman)
        {
            TurgutSec();
        }

        else if (Turgut)
        {
            ErtugrulSec();
        }
    }

    /// <summary>
    /// Cycles the other way: Ertugrul to Turgut to Osman to Ertugrul.
    /// </summary>
    public void ButtonSol()
    {

        if (Ertugrul)
        {
            TurgutSec();
        }

        else if (Osman)
        {
            ErtugrulSec();
        }

        else if (Turgut)
        {
            OsmanSec();
        }

    }


    public void ErtugrulSec()
    {

        // The three model objects and SecimButton must be assigned, while the text objects are
        // null-checked and may be left empty.
        Turguts.SetActive(false);
        Osmans.SetActive(false);
        Ertugruls.SetActive(true);

        if (OsmanText!=null)
        {
            OsmanText.SetActive(false);
        }
       
        if (ErtText != null)
        {

            ErtText.SetActive(true);

        }

        if (TurgutText != null)
        {
            TurgutText.SetActive(false);

        }



        Ertugrul = true;
        Osman = false;
        Turgut = false;

        SecimButton.SetActive(true);

    }

    public void OsmanSec()
    {

        Turguts.SetActive(false);
        Ertugruls.SetActive(false);
        Osmans.SetActive(true);

        if (ErtText != null)
        {
            ErtText.SetActive(false);

        }

        if (OsmanText != null)
        {

            OsmanText.SetActive(true);

        }

        if (TurgutText != null)
        {
            TurgutText.SetActive(false);

        }

        Ertugrul = false;
        Osman = true;
        Turgut = false;

        SecimButton.SetActive(true);

    }

    public void TurgutSec()
    {

        Ertugruls.SetActive(false);
        Osmans.SetActive(false);
        Turguts.SetActive(true);

        if (ErtText != null)
        {
            ErtText.SetActive(false);

        }

        if (OsmanText != null)
        {
            OsmanText.SetActive(false);

        }

        if (TurgutText != null)
        {

            TurgutText.SetActive(true);

        }


        Ertugrul = false;
        Osman = false;
        Turgut = true;

        // Turgut can be previewed but confirmed only once Level20 is stored as 1; otherwise the
        // lock shows and the confirm button is hidden.
        if (ObscuredPrefs.GetInt("Level20")==1)
        {
            TurgutKilit.SetActive(false);
            SecimButton.SetActive(true);
        }

        else
        {
            TurgutKilit.SetActive(true);
            SecimButton.SetActive(false);
        }

    }

    /// <summary>
    /// Uses the same keys Start reads, so the confirmed character is preselected next time.
    /// </summary>
    public void Secim()
    {

        if (Ertugrul)
        {
            
            ObscuredPrefs.SetInt("Turgut", 0);
            ObscuredPrefs.SetInt("Ertugrul", 1);
            ObscuredPrefs.SetInt("Osman", 0);

            SecimButton.SetActive(false);
        }

        if (Osman)
        {

            ObscuredPrefs.SetInt("Turgut", 0);
            ObscuredPrefs.SetInt("Ertugrul", 0);
            ObscuredPrefs.SetInt("Osman", 1);

            SecimButton.SetActive(false);
        }

        if (Turgut)
        {

            ObscuredPrefs.SetInt("Turgut", 1);
            ObscuredPrefs.SetInt("Ertugrul", 0);
            ObscuredPrefs.SetInt("Osman", 0);

            SecimButton.SetActive(false);
        }
    }

    public void GoScene()
    {
        SceneManager.LoadScene(loadLevel);
    }
}
