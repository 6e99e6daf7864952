/*
 * Drives a level-select screen. On Start it reads an unlock flag from ObscuredPrefs for each of
 * levels 2 through 60 and swaps each locked level's Image to the locked sprite. ChangeToScene then
 * routes button requests to a scene load. Both methods use one string for a level's flag key and
 * its scene name, so "Level12" is both the prefs key read and the scene loaded. Only a stored
 * value of exactly 1 counts as unlocked, and Level1, Menu2 and Restart are never gated. Named
 * scenes load through LoadingScreen.LoadScene, while Restart reloads the current scene by build
 * index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

/// <summary>
/// Holds the sprites and per-level Image references wired in the Unity inspector. This class only
/// reads unlock flags and never writes them, so a level's unlocked state has to be set elsewhere by
/// storing 1 under its key.
/// </summary>
public class LoadScene : MonoBehaviour {
    /// <summary>
    /// Sprite given to a level's Image when its flag is not 1. Start only ever assigns this sprite,
    /// so an unlocked level keeps whatever sprite its Image already had in the scene.
    /// </summary>
    public Sprite kilittexture;
    public Sprite aciktexture;
    /// <summary>
    /// One Image per level button, indexed by level number minus one: Leveller[0] is Level1 and
    /// Leveller[59] is Level60. Start reads indices 1 through 59, so the array needs at least 60
    /// entries, or the first out-of-range lookup throws and the remaining checks never run.
    /// </summary>
    public Image[] Leveller;
    /// <summary>
    /// Runs once when the object becomes active. It only moves images toward the locked sprite and
    /// never back, so an Image shows the unlocked look only if it already had that look when the
    /// scene loaded.
    /// </summary>
    void Start () {
        // Time scale persists across scene loads in Unity, so setting it to 1 here undoes any
        // pause or slowdown left over from a previous scene.
        Time.timeScale = 1;

        // Each check pairs key LevelN with index N-1, so Level2 maps to Leveller[1]. Leveller[0]
        // is never touched, so Level1 keeps its inspector sprite and always looks open. Any stored
        // value other than exactly 1, such as 0 or 2, counts as locked.
        if (ObscuredPrefs.GetInt("Level2") != 1)
        {
            // Only the sprite changes and the button stays clickable, so what actually stops a
            // locked level from loading is the flag check in ChangeToScene.
            Leveller[1].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level3") != 1)
        {
            Leveller[2].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level4") != 1)
        {
            Leveller[3].sprite = kilittexture;
        }
        // Example: if Level5 holds 0, Leveller[4] switches to kilittexture; if it holds 1, this
        // block is skipped and Leveller[4] is left as it was.
        if (ObscuredPrefs.GetInt("Level5") != 1)
        {
            Leveller[4].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level6") != 1)
        {
            Leveller[5].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level7") != 1)
        {
            Leveller[6].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level8") != 1)
        {
            Leveller[7].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level9") != 1)
        {
            Leveller[8].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level10") != 1)
        {
            Leveller[9].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level11") != 1)
        {
            Leveller[10].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level12") != 1)
        {
            Leveller[11].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level13") != 1)
        {
            Leveller[12].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level14") != 1)
        {
            Leveller[13].sprite = kilittexture;
        }
        // The checks are independent rather than chained, so a locked Level15 does not stop
        // Level16 from being checked, and open and locked images can alternate in whatever pattern
        // the stored flags give.
        if (ObscuredPrefs.GetInt("Level15") != 1)
        {
            Leveller[14].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level16") != 1)
        {
            Leveller[15].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level17") != 1)
        {
            Leveller[16].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level18") != 1)
        {
            Leveller[17].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level19") != 1)
        {
            Leveller[18].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level20") != 1)
        {
            Leveller[19].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level21") != 1)
        {
            Leveller[20].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level22") != 1)
        {
            Leveller[21].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level23") != 1)
        {
            Leveller[22].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level24") != 1)
        {
            Leveller[23].sprite = kilittexture;
        }
        // The block for LevelN always indexes Leveller[N-1], so adding or removing levels means
        // the key number, the index and the inspector array length all have to move together.
        if (ObscuredPrefs.GetInt("Level25") != 1)
        {
            Leveller[24].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level26") != 1)
        {
            Leveller[25].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level27") != 1)
        {
            Leveller[26].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level28") != 1)
        {
            Leveller[27].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level29") != 1)
        {
            Leveller[28].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level30") != 1)
        {
            Leveller[29].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level31") != 1)
        {
            Leveller[30].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level32") != 1)
        {
            Leveller[31].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level33") != 1)
        {
            Leveller[32].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level34") != 1)
        {
            Leveller[33].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level35") != 1)
        {
            Leveller[34].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level36") != 1)
        {
            Leveller[35].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level37") != 1)
        {
            Leveller[36].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level38") != 1)
        {
            Leveller[37].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level39") != 1)
        {
            Leveller[38].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level40") != 1)
        {
            Leveller[39].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level41") != 1)
        {
            Leveller[40].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level42") != 1)
        {
            Leveller[41].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level43") != 1)
        {
            Leveller[42].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level44") != 1)
        {
            Leveller[43].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level45") != 1)
        {
            Leveller[44].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level46") != 1)
        {
            Leveller[45].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level47") != 1)
        {
            Leveller[46].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level48") != 1)
        {
            Leveller[47].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level49") != 1)
        {
            Leveller[48].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level50") != 1)
        {
            Leveller[49].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level51") != 1)
        {
            Leveller[50].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level52") != 1)
        {
            Leveller[51].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level53") != 1)
        {
            Leveller[52].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level54") != 1)
        {
            Leveller[53].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level55") != 1)
        {
            Leveller[54].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level56") != 1)
        {
            Leveller[55].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level57") != 1)
        {
            Leveller[56].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level58") != 1)
        {
            Leveller[57].sprite = kilittexture;
        }
        if (ObscuredPrefs.GetInt("Level59") != 1)
        {
            Leveller[58].sprite = kilittexture;
        }
        // Last check: Level60 maps to Leveller[59], the highest index read, which is why the array
        // needs 60 slots. Entries beyond index 59 are never updated here.
        if (ObscuredPrefs.GetInt("Level60") != 1)
        {
            Leveller[59].sprite = kilittexture;
        }
    }

    /// <summary>
    /// Public entry point for UI buttons, given a scene name string. The ifs below are independent,
    /// but string equality means at most one of them can match a given name. Names that match none,
    /// including case variants such as "level3", still hide the banner but load nothing.
    /// </summary>
    public void ChangeToScene(string sceneName)
    {
        // Called first, before any name check, so the banner is hidden even when the request turns
        // out to be a locked level or an unknown name and no scene loads.
        ReklamScript.BannerGizle();
        
        // Restart is a reserved name rather than a real scene: it reloads whichever scene is
        // active at the moment of the call.
        if (sceneName == "Restart")
        {
            // Uses the build index rather than the name, so the active scene must be in the build
            // list. This path calls SceneManager directly and skips LoadingScreen.
            int sayi = SceneManager.GetActiveScene().buildIndex;
            // Reloading resets the scene to its saved state, so runtime changes in it are lost,
            // and this object's Start runs again if it lives in that scene.
            SceneManager.LoadScene(sayi);
        }
       
        // Menu2 and Level1 have no unlock flag and go straight to LoadingScreen, so they open
        // whatever the prefs hold.
        if (sceneName=="Menu2")
        {
                // LoadingScreen.LoadScene receives the same name string, and any loading UI it
                // shows is defined in LoadingScreen, not here.
                LoadingScreen.LoadScene(sceneName);
            
        }
        // Level1 is never gated: Start never locks its image and no flag is read in this branch.
        if (sceneName == "Level1")
        {
            LoadingScreen.LoadScene(sceneName);

        }
        // From Level2 on, each branch reads the same key Start used to pick the sprite. A button
        // drawn locked therefore also refuses to load, as long as the flag does not change between
        // Start and the click.
        if (sceneName == "Level2")
        {
          
            // Example: ChangeToScene("Level2") with Level2 stored as 1 loads Level2 through
            // LoadingScreen; stored as 0 or any other value, it falls to the else branch.
            if (ObscuredPrefs.GetInt("Level2") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                // A locked request only writes this log message. The player stays on the current
                // screen, and no sprite or flag is changed.
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level3")
        {
            if (ObscuredPrefs.GetInt("Level3") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        // Each branch hands sceneName itself to LoadingScreen, so the scene name in the build must
        // match the prefs key text exactly, for example "Level4" for both.
        if (sceneName=="Level4")
        {
            if (ObscuredPrefs.GetInt("Level4") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if(sceneName=="Level5")
        {
            if (ObscuredPrefs.GetInt("Level5") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if(sceneName == "Level6")
        {
            if (ObscuredPrefs.GetInt("Level6") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level7")
        {
            if (ObscuredPrefs.GetInt("Level7") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level8")
        {
            if (ObscuredPrefs.GetInt("Level8") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName=="Level9")
        {
            if (ObscuredPrefs.GetInt("Level9") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level10")
        {
            if (ObscuredPrefs.GetInt("Level10") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level11")
        {
            if (ObscuredPrefs.GetInt("Level11") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level12")
        {
            if (ObscuredPrefs.GetInt("Level12") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level13")
        {
            if (ObscuredPrefs.GetInt("Level13") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level14")
        {
            if (ObscuredPrefs.GetInt("Level14") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level15")
        {
            if (ObscuredPrefs.GetInt("Level15") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level16")
        {
            if (ObscuredPrefs.GetInt("Level16") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level17")
        {
            if (ObscuredPrefs.GetInt("Level17") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level18")
        {
            if (ObscuredPrefs.GetInt("Level18") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level19")
        {
            if (ObscuredPrefs.GetInt("Level19") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level20")
        {
            if (ObscuredPrefs.GetInt("Level20") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level21")
        {
            if (ObscuredPrefs.GetInt("Level21") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level22")
        {
            if (ObscuredPrefs.GetInt("Level22") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level23")
        {
            if (ObscuredPrefs.GetInt("Level23") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level24")
        {
            if (ObscuredPrefs.GetInt("Level24") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level25")
        {
            if (ObscuredPrefs.GetInt("Level25") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level26")
        {
            if (ObscuredPrefs.GetInt("Level26") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level27")
        {
            if (ObscuredPrefs.GetInt("Level27") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level28")
        {
            if (ObscuredPrefs.GetInt("Level28") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level29")
        {
            if (ObscuredPrefs.GetInt("Level29") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        // Flags are read fresh on every click, so if another script writes 1 under Level30 while
        // this screen is open, this branch loads it even though Start drew the button as locked.
        if (sceneName == "Level30")
        {
            if (ObscuredPrefs.GetInt("Level30") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level31")
        {
            if (ObscuredPrefs.GetInt("Level31") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level32")
        {
            if (ObscuredPrefs.GetInt("Level32") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level33")
        {
            if (ObscuredPrefs.GetInt("Level33") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level34")
        {
            if (ObscuredPrefs.GetInt("Level34") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level35")
        {
            if (ObscuredPrefs.GetInt("Level35") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level36")
        {
            if (ObscuredPrefs.GetInt("Level36") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level37")
        {
            if (ObscuredPrefs.GetInt("Level37") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level38")
        {
            if (ObscuredPrefs.GetInt("Level38") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level39")
        {
            if (ObscuredPrefs.GetInt("Level39") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level40")
        {
            if (ObscuredPrefs.GetInt("Level40") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level41")
        {
            if (ObscuredPrefs.GetInt("Level41") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level42")
        {
            if (ObscuredPrefs.GetInt("Level42") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level43")
        {
            if (ObscuredPrefs.GetInt("Level43") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level44")
        {
            if (ObscuredPrefs.GetInt("Level44") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level45")
        {
            if (ObscuredPrefs.GetInt("Level45") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level46")
        {
            if (ObscuredPrefs.GetInt("Level46") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level47")
        {
            if (ObscuredPrefs.GetInt("Level47") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level48")
        {
            if (ObscuredPrefs.GetInt("Level48") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level49")
        {
            if (ObscuredPrefs.GetInt("Level49") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        // Every comparison in this method runs in sequence with no early return, so a Level50
        // request is still tested against all the other names, through Level60, before the method
        // ends.
        if (sceneName == "Level50")
        {
            if (ObscuredPrefs.GetInt("Level50") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level51")
        {
            if (ObscuredPrefs.GetInt("Level51") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level52")
        {
            if (ObscuredPrefs.GetInt("Level52") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level53")
        {
            if (ObscuredPrefs.GetInt("Level53") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level54")
        {
            if (ObscuredPrefs.GetInt("Level54") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level55")
        {
            if (ObscuredPrefs.GetInt("Level55") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level56")
        {
            if (ObscuredPrefs.GetInt("Level56") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level57")
        {
            if (ObscuredPrefs.GetInt("Level57") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level58")
        {
            if (ObscuredPrefs.GetInt("Level58") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        if (sceneName == "Level59")
        {
            if (ObscuredPrefs.GetInt("Level59") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
        // Level60 is the last gated name. A request such as "Level61" matches no branch and, after
        // the banner call, does nothing.
        if (sceneName == "Level60")
        {
            if (ObscuredPrefs.GetInt("Level60") == 1)
            {
                LoadingScreen.LoadScene(sceneName);

            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }
    }
}
