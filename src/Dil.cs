/*
 * Chooses the active language of Localization.Instance when the scene starts, and switches it on
 * demand through four public methods. Start first falls back to the device's system language, but
 * only when none of the four saved flags reads 1 and only for Turkish, English, Arabic or Russian;
 * any other system language leaves the current setting untouched. Each public method sets the
 * language at once, writes 1 to its own flag and 0 to the other three, and Start reads these flags
 * back on the next load.
 */
using GameToolkit.Localization;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Dil : MonoBehaviour
{

    public Sprite kilittextureTr;
    public Sprite kilittextureEng;




    // Start is called before the first frame update
    void Start()
    {
        if (ObscuredPrefs.GetInt("Turkce") != 1 && ObscuredPrefs.GetInt("English") != 1 && ObscuredPrefs.GetInt("Arapca") != 1 && ObscuredPrefs.GetInt("Rusca") != 1)
        {
            if (Application.systemLanguage == SystemLanguage.Turkish)
            {
                Localization.Instance.CurrentLanguage = SystemLanguage.Turkish;
            }
            if (Application.systemLanguage == SystemLanguage.English)
            {
                Localization.Instance.CurrentLanguage = SystemLanguage.English;
            }
            if (Application.systemLanguage == SystemLanguage.Arabic)
            {
                Localization.Instance.CurrentLanguage = SystemLanguage.Arabic;
            }
            if (Application.systemLanguage == SystemLanguage.Russian)
            {
                Localization.Instance.CurrentLanguage = SystemLanguage.Russian;
            }
        }

        // These checks run in order without else, so if several flags were 1 the last one wins;
        // for example, Turkce and Rusca both at 1 ends in Russian.
        if (ObscuredPrefs.GetInt("Turkce") == 1)
        {
            Localization.Instance.CurrentLanguage = SystemLanguage.Turkish;

        }
        if (ObscuredPrefs.GetInt("English") == 1)
        {
            Localization.Instance.CurrentLanguage = SystemLanguage.English;

        }
        if (ObscuredPrefs.GetInt("Arapca") == 1)
        {
            Localization.Instance.CurrentLanguage = SystemLanguage.Arabic;

        }
        if (ObscuredPrefs.GetInt("Rusca") == 1)
        {
            Localization.Instance.CurrentLanguage = SystemLanguage.Russian;

        }

        

       

    }
        
    




    public void Turkce()
    {
        Localization.Instance.CurrentLanguage = SystemLanguage.Turkish;
        ObscuredPrefs.SetInt("Turkce", 1);
        ObscuredPrefs.SetInt("English", 0);
        ObscuredPrefs.SetInt("Rusca", 0);
        ObscuredPrefs.SetInt("Arapca", 0);

    }
    /// <summary>
    /// The key strings written here must match those read in Start exactly, or the choice is not
    /// restored on the next load.
    /// </summary>
    public void ingilizce()
    {
        Localization.Instance.CurrentLanguage = SystemLanguage.English;
        ObscuredPrefs.SetInt("Turkce", 0);
        ObscuredPrefs.SetInt("English", 1);
        ObscuredPrefs.SetInt("Arapca", 0); ;
        ObscuredPrefs.SetInt("Rusca", 0); ;
        

    }
    public void Arapca()
    {
        Localization.Instance.CurrentLanguage = SystemLanguage.Arabic;
        ObscuredPrefs.SetInt("Turkce", 0);
        ObscuredPrefs.SetInt("English", 0);
        ObscuredPrefs.SetInt("Arapca", 1);
        ObscuredPrefs.SetInt("Rusca", 0);


    }
    public void Rusca()
    {
        Localization.Instance.CurrentLanguage = SystemLanguage.Russian;
        ObscuredPrefs.SetInt("Turkce", 0);
        ObscuredPrefs.SetInt("English", 0);
        ObscuredPrefs.SetInt("Arapca", 0);
        ObscuredPrefs.SetInt("Rusca", 1);


    }
}
