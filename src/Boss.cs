/*
 * Watches the health of one Mob each physics step and, once it is zero or below, runs an
 * end-of-fight sequence a single time. After a 3.5 second delay that sequence freezes time,
 * unlocks the next level in ObscuredPrefs, shows the interstitial and banner ads, opens the over
 * menu and adds one unit of money. The dying and die flags are set in Start and FixedUpdate and
 * checked in dieMethod, so the sequence runs once even though FixedUpdate schedules it on every
 * step. ResumeMethod is the way back out of the frozen state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.AI;
using CodeStage.AntiCheat.ObscuredTypes;


public class Boss : MonoBehaviour
{
    // Start is called before the first frame update

    public Mob target;

    /// <summary>
    /// Cleared by FixedUpdate when the Mob's health hits zero; dieMethod proceeds only while it is
    /// false and sets it back to true.
    /// </summary>
    bool dying;
    /// <summary>
    /// Starts true and goes false the first time dieMethod acts, after which every later dieMethod
    /// call does nothing; nothing in this class sets it true again.
    /// </summary>
    bool die;
    public GameObject OverMenu;
    /// <summary>
    /// Replaced in Start by whatever MoneyManager FindObjectOfType returns, so a value assigned in
    /// the inspector is overwritten.
    /// </summary>
    public MoneyManager theMM;

    /// <summary>
    /// Both flags start true: dying being true blocks dieMethod until the Mob has died, and die
    /// being true lets it act the first time that happens.
    /// </summary>
    void Start()
    {
        dying = true;
        die = true;
        theMM = FindObjectOfType<MoneyManager>();
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // While health stays at or below zero this branch runs on every physics step, so an Invoke
        // is queued on each step of the 3.5 second delay; only the first call to fire passes the
        // flag check in dieMethod.
        if (target.health <= 0)
        {
            // Clamps a negative value, e.g. -12 after an overkill hit becomes 0.
            target.health = 0;

            dying = false;

            Debug.Log("Öldü");

            // Invoke counts scaled time, so the delay and any queued calls freeze while timeScale
            // is 0 and continue when it is restored.
            Invoke("dieMethod", 3.5f);
        }


    }


    void dieMethod()
    {

        // Requires both that the Mob has died (dying false) and that the sequence has not yet run
        // (die true).
        if (!dying && die)
        {
            // Flipping both flags here sends every later queued call into the empty else branch.
            dying = true;

            die = false;

            // A timeScale of 0 also stops FixedUpdate, so no further dieMethod calls are queued
            // while the menu is open.
            Time.timeScale = 0f;

            // The next level is saved before the menu is shown, so the unlock is already stored
            // whatever the player picks from the menu.
            LevelAtla();
            ReklamScript.InsterstitialGoster();
            ReklamScript.BannerGoster();
            OverMenu.SetActive(true);
            // Adds exactly one unit per boss defeat, because this block runs only once.
            theMM.AddMoney(1);

        }
        else
        { }
    }





    /// <summary>
    /// Hides the over menu and sets timeScale back to 1 so physics steps and delayed Invoke calls
    /// run again.
    /// </summary>
    public void ResumeMethod()
    {
        OverMenu.SetActive(false);
        Time.timeScale = 1f;
    }


    /// <summary>
    /// Maps the active scene name LevelN to the key Level(N+1) and stores 1 under it, for N from 1
    /// to 60; for example Level7 sets Level8 and Level60 sets Level61. Each check compares the full
    /// name, so Level1 does not match Level10, and a scene whose name is outside this list writes
    /// nothing. The checks are separate ifs, but a scene has only one name, so at most one of them
    /// fires.
    /// </summary>
    public void LevelAtla()
    {

        if (SceneManager.GetActiveScene().name == "Level1")
        {
            ObscuredPrefs.SetInt("Level2", 1);
        }
        if (SceneManager.GetActiveScene().name == "Level2")
        {
            ObscuredPrefs.SetInt("Level3", 1);
        }
        if (SceneManager.GetActiveScene().name == "Level3")
        {
            ObscuredPrefs.SetInt("Level4", 1);
        }
        if (SceneManager.GetActiveScene().name == "Level4")
        {
            ObscuredPrefs.SetInt("Level5", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level5")
        {
            ObscuredPrefs.SetInt("Level6", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level6")
        {
            ObscuredPrefs.SetInt("Level7", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level7")
        {
            ObscuredPrefs.SetInt("Level8", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level8")
        {
            ObscuredPrefs.SetInt("Level9", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level9")
        {
            ObscuredPrefs.SetInt("Level10", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level10")
        {
            ObscuredPrefs.SetInt("Level11", 1);
        }
        if (SceneManager.GetActiveScene().name == "Level11")
        {
            ObscuredPrefs.SetInt("Level12", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level12")
        {
            ObscuredPrefs.SetInt("Level13", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level13")
        {
            ObscuredPrefs.SetInt("Level14", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level14")
        {
            ObscuredPrefs.SetInt("Level15", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level15")
        {
            ObscuredPrefs.SetInt("Level16", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level16")
        {
            ObscuredPrefs.SetInt("Level17", 1);
        }
        if (SceneManager.GetActiveScene().name == "Level17")
        {
            ObscuredPrefs.SetInt("Level18", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level18")
        {
            ObscuredPrefs.SetInt("Level19", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level19")
        {
            ObscuredPrefs.SetInt("Level20", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level20")
        {
            ObscuredPrefs.SetInt("Level21", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level21")
        {
            ObscuredPrefs.SetInt("Level22", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level22")
        {
            ObscuredPrefs.SetInt("Level23", 1);
        }
        if (SceneManager.GetActiveScene().name == "Level23")
        {
            ObscuredPrefs.SetInt("Level24", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level24")
        {
            ObscuredPrefs.SetInt("Level25", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level25")
        {
            ObscuredPrefs.SetInt("Level26", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level26")
        {
            ObscuredPrefs.SetInt("Level27", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level27")
        {
            ObscuredPrefs.SetInt("Level28", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level28")
        {
            ObscuredPrefs.SetInt("Level29", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level29")
        {
            ObscuredPrefs.SetInt("Level30", 1);
        }
        if (SceneManager.GetActiveScene().name == "Level30")
        {
            ObscuredPrefs.SetInt("Level31", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level31")
        {
            ObscuredPrefs.SetInt("Level32", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level32")
        {
            ObscuredPrefs.SetInt("Level33", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level33")
        {
            ObscuredPrefs.SetInt("Level34", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level34")
        {
            ObscuredPrefs.SetInt("Level35", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level35")
        {
            ObscuredPrefs.SetInt("Level36", 1);
        }
        if (SceneManager.GetActiveScene().name == "Level36")
        {
            ObscuredPrefs.SetInt("Level37", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level37")
        {
            ObscuredPrefs.SetInt("Level38", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level38")
        {
            ObscuredPrefs.SetInt("Level39", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level39")
        {
            ObscuredPrefs.SetInt("Level40", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level40")
        {
            ObscuredPrefs.SetInt("Level41", 1);
        }
        if (SceneManager.GetActiveScene().name == "Level41")
        {
            ObscuredPrefs.SetInt("Level42", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level42")
        {
            ObscuredPrefs.SetInt("Level43", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level43")
        {
            ObscuredPrefs.SetInt("Level44", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level44")
        {
            ObscuredPrefs.SetInt("Level45", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level45")
        {
            ObscuredPrefs.SetInt("Level46", 1);
        }
        if (SceneManager.GetActiveScene().name == "Level46")
        {
            ObscuredPrefs.SetInt("Level47", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level47")
        {
            ObscuredPrefs.SetInt("Level48", 1);
        }
        if (SceneManager.GetActiveScene().name == "Level48")
        {
            ObscuredPrefs.SetInt("Level49", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level49")
        {
            ObscuredPrefs.SetInt("Level50", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level50")
        {
            ObscuredPrefs.SetInt("Level51", 1);
        }
        if (SceneManager.GetActiveScene().name == "Level51")
        {
            ObscuredPrefs.SetInt("Level52", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level52")
        {
            ObscuredPrefs.SetInt("Level53", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level53")
        {
            ObscuredPrefs.SetInt("Level54", 1);
        }
        if (SceneManager.GetActiveScene().name == "Level54")
        {
            ObscuredPrefs.SetInt("Level55", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level55")
        {
            ObscuredPrefs.SetInt("Level56", 1);
        }
        if (SceneManager.GetActiveScene().name == "Level56")
        {
            ObscuredPrefs.SetInt("Level57", 1);
        }
        if (SceneManager.GetActiveScene().name == "Level57")
        {
            ObscuredPrefs.SetInt("Level58", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level58")
        {
            ObscuredPrefs.SetInt("Level59", 1);
        }

        if (SceneManager.GetActiveScene().name == "Level59")
        {
            ObscuredPrefs.SetInt("Level60", 1);
        }
        if (SceneManager.GetActiveScene().name == "Level60")
        {
            ObscuredPrefs.SetInt("Level61", 1);
        }


    }
}
