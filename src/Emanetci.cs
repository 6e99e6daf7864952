/*
 * Runs a character that faces the player when near and offers a menu for taking an item; taking it
 * unlocks the next level and later opens the level menu. Start caches the Figher and MoneyManager
 * and looks the player up again after 0.1 seconds. FixedUpdate keeps the take button in line with
 * EmanetAcik, keeps the idle clip playing, and hides the menu when the player is out of range,
 * while OnTriggerEnter opens it on contact. EmanetAl sets the flag, saves the unlock, and
 * schedules both the menu closing and the level menu by name.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;
public class Emanetci : MonoBehaviour
{
    /// <summary>
    /// Compared with Vector3.Distance in world units: inside it the character turns to the player,
    /// outside it the menu is hidden.
    /// </summary>
    public float range;
    public AnimationClip idle;
    public Figher player;
    public GameObject EmanetMenu;
    public GameObject EmanetAlButton;
    public GameObject EmanetAlindi;
    public GameObject LeveMenu;

    /// <summary>
    /// Only Start sets it to false; once EmanetAl makes it true, the take button stays hidden and
    /// contact no longer opens the menu.
    /// </summary>
    public bool EmanetAcik;
    /// <summary>
    /// This class only ever sets it to false; while it is true, LevelMenuAc does nothing.
    /// </summary>
    public bool Atlama;

    public MoneyManager theMM;

    void Start()
    {
        Atlama = false;
        EmanetAcik = false;
        player = FindObjectOfType<Figher>();
        theMM = FindObjectOfType<MoneyManager>();
        // A second lookup 0.1 seconds later picks up a Figher that appears after this Start ran.
        Invoke("Takip", .1f);
    }

    private void Takip()
    {
        player = FindObjectOfType<Figher>();
    }

    void FixedUpdate()
    {
        if (EmanetAcik == true)
        {
            EmanetAlButton.SetActive(false);
            EmanetAlindi.SetActive(true);
        }
        else
        {
            EmanetAlButton.SetActive(true);
        }
        // Runs every physics step and needs an Animation component and the idle clip, or it throws
        // each step.
        GetComponent<Animation>().CrossFade(idle.name);
        // With range 5, a player 3 units away is faced and one 6 units away closes the menu;
        // LookAt turns the whole object, tilting it if heights differ.
        if (Vector3.Distance(transform.position, player.transform.position) < range)
        {
            transform.LookAt(player.transform.position);
        }
        else
        {
            EmanetMenu.SetActive(false);
        }
    }

    private void OnTriggerEnter(Collider temas)
    {

        // Matches the collider's object name, not its tag, so the player object must be named
        // exactly Player.
        if (temas.gameObject.name == "Player")
        {
            Debug.Log("değdi");
            if (EmanetAcik == false)
            {
                EmanetMenu.SetActive(true);
            }
        }
        
    }
    public void EmanetciKapat()
    {
        EmanetMenu.SetActive(false);
    }
    public void EmanetciAc()
    {
        EmanetMenu.SetActive(true);
    }

    public void EmanetAl()
    {
        // Set first so the next FixedUpdate hides the take button; the unlock is saved before any
        // delay, so it persists even if the level menu never opens.
        EmanetAcik = true;
        LevelAtla();
        // Invoke uses scaled time and method names as strings: the 2 second close fires before the
        // 7 second pause, and renaming either target breaks these calls without a compile error.
        Invoke("EmanetciKapat", 2);

        Invoke("LevelMenuAc", 7);


    }
    public void LevelMenuAc()
    {
        if(Atlama == false)
        {
            // Freezes scaled time, so FixedUpdate and scaled Invoke calls stop; nothing here sets
            // it back.
            Time.timeScale = 0;
            ReklamScript.InsterstitialGoster();
            ReklamScript.BannerGoster();
            LeveMenu.SetActive(true);
            // Each EmanetAl call schedules its own LevelMenuAc, so two calls add 2 money.
            theMM.AddMoney(1);
        }


    }

    /// <summary>
    /// Maps the active scene LevelN to the saved key Level(N+1) set to 1, for N from 1 to 40; in
    /// Level7 it writes Level8. Any other scene name writes nothing, and a new level needs another
    /// block.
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
    }
}
