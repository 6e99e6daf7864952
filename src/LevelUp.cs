/*
 * Completes a level once the static CanBari.experience equals this object's GerekliExperience.
 * FixedUpdate watches for that value and schedules dieMethod two seconds later. dieMethod then
 * runs once: it freezes game time, marks the next level unlocked through LevelAtla, shows ads,
 * opens LevelMenu and adds one unit of money through MoneyManager. ResumeMethod hides the menu and
 * restores normal time. The dying and die flags are shared between FixedUpdate and the delayed
 * call so the reward is granted only once for this object's lifetime.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class LevelUp : MonoBehaviour
{

    /// <summary>
    /// Starts true and is cleared by FixedUpdate when the target is reached. dieMethod proceeds
    /// only while it is false, then sets it again.
    /// </summary>
    bool dying;
    /// <summary>
    /// Once-only latch: the first completing dieMethod call clears it, and nothing after Start sets
    /// it true again, so every later call does nothing.
    /// </summary>
    bool die;

    public GameObject LevelMenu;

    /// <summary>
    /// The target is compared with == against a float, so it must be hit exactly. If experience
    /// steps past it, for example from 9.5 to 10.5 with a target of 10, completion never triggers.
    /// </summary>
    public float GerekliExperience;


    /// <summary>
    /// Start overwrites any Inspector value with the result of FindObjectOfType. It is null if no
    /// MoneyManager exists, which makes AddMoney the failing last step of dieMethod.
    /// </summary>
    public MoneyManager theMM;

    // Use this for initialization
    void Start()
    {
        dying = true;
        die = true;
        theMM = FindObjectOfType<MoneyManager>();
    }



    void FixedUpdate()
    {
        // This is checked every fixed step, so while the values stay equal it schedules a new call
        // on each step. At Unity's default 0.02 s step that is about 50 calls a second, all but
        // the first turned away by the die latch.
        if (GerekliExperience == CanBari.experience)
        {

            dying = false;
            Debug.Log("LevelUp");
            // The compiler does not check this string, so renaming dieMethod requires changing it
            // here as well.
            Invoke("dieMethod", 2);

        }


    }

    void dieMethod()
    {

        // dying false shows the target was reached, and die true shows no earlier call completed.
        // After the first success, both tests fail for every call still queued.
        if (!dying && die == true)
        {
            dying = true;
            die = false;

            // Scaled time stays paused until ResumeMethod sets it back to 1.
            Time.timeScale = 0f;


            // The unlock is recorded before the ads and the menu, so a failure in a later step
            // does not lose it.
            LevelAtla();

            ReklamScript.InsterstitialGoster();
            ReklamScript.BannerGoster();

            // LevelMenu must be assigned in the Inspector; it is used without a null check here
            // and in ResumeMethod.
            LevelMenu.SetActive(true);



            // One unit per completion, guaranteed by the die latch.
            theMM.AddMoney(1);

        }





    }

    /// <summary>
    /// Hides the menu and sets the time scale to 1. It does not reset the flags, so reaching the
    /// target again in this scene grants nothing more.
    /// </summary>
    public void ResumeMethod()//Oyuna devam et dese
    {
        LevelMenu.SetActive(false); //Menüyü kapat.
        Time.timeScale = 1f;
    }


    /// <summary>
    /// Same mapping as in Level: the active scene "LevelN", for N from 1 to 60, sets key
    /// "Level(N+1)" to 1; for example, "Level23" writes "Level24". Any other scene name leaves
    /// ObscuredPrefs untouched. All sixty comparisons run on every call, but at most one can match
    /// a given name.
    /// </summary>
    public void LevelAtla()
    {


        // The comparison is exact and case-sensitive, so a scene named "level1" would unlock
        // nothing.
        if (SceneManager.GetActiveScene().name == "Level1")
        {
            // The value 1 is what LevelKilit tests for when deciding whether a level is open.
            ObscuredPrefs.SetInt("Level2",1);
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
        // Final branch: "Level60" unlocks "Level61", and higher-numbered scenes get no unlock.
        if (SceneManager.GetActiveScene().name == "Level60")
        {
            ObscuredPrefs.SetInt("Level61", 1);
        }

    }





}
