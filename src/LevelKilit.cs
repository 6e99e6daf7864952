/*
 * Fills the level-select buttons for the first three levels from the unlock keys in ObscuredPrefs,
 * and loads a chosen level only if its key allows it. Start needs Leveller and LevelSayilari to
 * hold at least three entries each.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class LevelKilit : MonoBehaviour
{
    public Sprite kilittexture;
    public Sprite aciktexture;



    public Image[] Leveller;
    public Text[] LevelSayilari;



    // Use this for initialization
    void Start()
    {

        #region 1. BÖLÜM
        // GetInt returns 0 for a missing key, so a fresh install shows level 1's number. This
        // button's sprite is never switched to the locked one.
        if (ObscuredPrefs.GetInt("Level1") == 0)
        {
            LevelSayilari[0].text = "1";
        }
        else
        {
            LevelSayilari[0].text = string.Empty;

        }

        // A key that is absent or holds any value other than 1 counts as locked.
        if (ObscuredPrefs.GetInt("Level2") == 1)
        {
            LevelSayilari[1].text = "2";
        }
        else
        {
            Leveller[1].sprite = kilittexture;
            LevelSayilari[1].text = string.Empty;
        }


        if (ObscuredPrefs.GetInt("Level3") == 1)
        {
            LevelSayilari[2].text = "3";
        }
        else
        {
            Leveller[2].sprite = kilittexture;
            LevelSayilari[2].text = string.Empty;
        }



        #endregion







    }


    public void LevelAc(string kacincilevel)
    {

        // Level1 loads without a check; names other than the three listed are ignored.
        if (kacincilevel == "Level1")
        {
            SceneManager.LoadScene(kacincilevel);

        }

        if (kacincilevel == "Level2")
        {
            if (ObscuredPrefs.GetInt("Level2") == 1)
            {
                SceneManager.LoadScene(kacincilevel);
            }
            else
            {
                Debug.Log("LevelKilitli!");
            }

        }
        if (kacincilevel == "Level3")
        {
            if (ObscuredPrefs.GetInt("Level3") == 1)
            {
                SceneManager.LoadScene(kacincilevel);
            }
            else
            {
                Debug.Log("LevelKilitli!");
            }
        }



    }




}
