/*
 * Finishes a level when an object named "Karakter" or tagged "Rehine" enters this object's trigger
 * collider. OnTriggerEnter only arms a flag and schedules dieMethod two seconds later. dieMethod
 * then runs its body once: it freezes game time, records the next level as unlocked through
 * LevelAtla, shows ads through ReklamScript, opens LevelMenu and adds one unit of money. The
 * unlock is stored with ObscuredPrefs under keys "Level2" to "Level61", the same kind of keys
 * LevelKilit reads to decide which levels are open. The flags dying and die are shared between the
 * trigger and the delayed call so the reward is granted only once for this object's lifetime.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class Level : MonoBehaviour
{
    /// <summary>
    /// Panel shown once the level is complete. It must be assigned in the Inspector, because
    /// dieMethod calls SetActive on it without a null check and throws there otherwise.
    /// </summary>
    public GameObject LevelMenu;

    /// <summary>
    /// Starts true so a dieMethod call with no trigger behind it does nothing. OnTriggerEnter
    /// clears it to request completion, and dieMethod sets it back.
    /// </summary>
    bool dying;
    /// <summary>
    /// Once-only latch. It stays true until the first completing dieMethod run clears it, and
    /// nothing after Start sets it true again, so later triggers in the same scene schedule calls
    /// that return without effect.
    /// </summary>
    bool die;

    /// <summary>
    /// Public, but Start replaces any Inspector value with the first MoneyManager that
    /// FindObjectOfType returns. If none exists it is null, and dieMethod's last step throws after
    /// the pause, unlock, ads and menu have already happened.
    /// </summary>
    public MoneyManager theMM;

    // Use this for initialization

    void Start()
    {
        dying = true;
        die = true;
        theMM = FindObjectOfType<MoneyManager>();
    }
   
    // Update is called once per frame
    void Update()
    {


    }

    private void OnTriggerEnter(Collider temas)
    {
       

            // Both checks are exact, case-sensitive string comparisons, and any other object
            // entering the trigger is ignored. Either match leads to the same outcome, so the tag
            // and the name complete the level equally.
            if (temas.gameObject.name == "Karakter" || temas.gameObject.tag =="Rehine")
            {
                dying = false;
     
            Debug.Log("LevelUp");
                // Invoke looks the method up by this string, so renaming dieMethod means changing
                // the string too. Each qualifying entry schedules its own call, so two entries
                // within two seconds queue two calls, and the die latch lets only the first one
                // act.
                Invoke("dieMethod", 2);
            Debug.Log("LevelUp");

        }
        

    }

    void dieMethod()
    {

        // Both conditions are needed: dying false proves a trigger requested completion, and die
        // true proves no earlier call already completed. Example: entries at 0.0 s and 0.5 s fire
        // calls at 2.0 s and 2.5 s; the first flips dying to true and die to false, so the second
        // fails both tests.
        if (!dying &&die == true)
        {
            dying = true;
            die = false;

            // Zero time scale freezes scaled time and physics while the menu is up; nothing in
            // this class sets it back.
            Time.timeScale = 0f;


            

            

            // The unlock is written before the ads and the menu, so it is already recorded even if
            // a later step throws.
            LevelAtla();

           

            // ReklamScript is reached through static methods, so this class needs no reference to
            // an instance of it.
            ReklamScript.InsterstitialGoster();
            ReklamScript.BannerGoster();

            LevelMenu.SetActive(true);



              // The reward is fixed at one unit per completion, because the die latch stops any
              // repeat.
              theMM.AddMoney(1);
        }





    }




    /// <summary>
    /// Maps the active scene name to the next level's key and sets that key to 1. For example,
    /// scene "Level7" writes "Level8" = 1, and scene "Level60" writes "Level61". Only scenes named
    /// exactly "Level1" through "Level60" match; any other name writes nothing. Every branch is
    /// tested even after one matches, but scene names are distinct, so at most one write happens.
    /// The method is public, so calling it from elsewhere unlocks without the pause, ads or reward.
    /// </summary>
    public void LevelAtla()
    {


        // The name is fetched again for each comparison. The writes below do not change the active
        // scene, so every test sees the same name.
        if (SceneManager.GetActiveScene().name == "Level1")
        {
            // Writing a fixed 1 instead of toggling means replaying an already finished level
            // leaves the unlock in place.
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
        // Last branch: finishing "Level60" unlocks "Level61", and any scene numbered past that
        // gains no unlock.
        if (SceneManager.GetActiveScene().name == "Level60")
        {
            ObscuredPrefs.SetInt("Level61", 1);
        }

    }





}
