/*
 * Start runs a coroutine that shows a splash image and then leaves the scene. It first stores the
 * app's signing certificate hash as a string in Keyer. It then fades in over 1.5 seconds, waits
 * 2.5, and fades out over 3.4 seconds. After 3.35 more seconds, Yukle either loads loadLevel or
 * quits, depending on Keyer. The last LoadScene runs only if the coroutine is still alive 5.5
 * seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SplashFade : MonoBehaviour {

    public Image splashImage;
    public string loadLevel;
    public string Keyer;
    public string title;
    public string message;

    IEnumerator Start()
    {

        // Concatenation turns the int into text, so a hash of 12345 becomes "12345".
        Keyer = string.Empty + GetSignatureHash();
        // Alpha starts at zero so FadeIn has something to fade up from.
        splashImage.canvasRenderer.SetAlpha(0.0f);
        FadeIn();
        yield return new WaitForSeconds(2.5f);
        FadeOut();
        yield return new WaitForSeconds(3.35f);
        Yukle();
        yield return new WaitForSeconds(5.5f);

        SceneManager.LoadScene(loadLevel);



    }


    public static int GetSignatureHash()
    {
        try
        {
            // Goes through Unity's Android bridge to the current activity and its package manager.
            using (AndroidJavaClass unity_class = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject unity_activity = unity_class.GetStatic<AndroidJavaObject>("currentActivity"))
            using (AndroidJavaObject unity_packageManager = unity_activity.Call<AndroidJavaObject>("getPackageManager"))
            {
                string package_name = unity_activity.Call<string>("getPackageName");
                int GET_SIGNATURES = unity_packageManager.GetStatic<int>("GET_SIGNATURES");

                using (AndroidJavaObject packageInfo = unity_packageManager.Call<AndroidJavaObject>("getPackageInfo", package_name, GET_SIGNATURES))
                {
                    AndroidJavaObject[] signatures = packageInfo.Get<AndroidJavaObject[]>("signatures");

                    // https://docs.oracle.com/javase/8/docs/api/java/security/cert/X509Certificate.html#hashCode   
                    if (signatures != null && signatures.Length > 0)
                    {
                        // Only the first signature's hashCode is used.
                        int hashCode = signatures[0].Call<int>("hashCode");
                        return hashCode;
                    }

                }


            }
        }
        catch (System.Exception e)
        {
            Debug.Log(e);
            // Any exception is logged and gives 0, as does a missing or empty signature array;
            // Yukle accepts 0.
            return 0;



        }

        return 0;
    }




    void FadeIn()
    {

        splashImage.CrossFadeAlpha(1.0f, 1.5f, false);
    }

    void FadeOut()
    {
        splashImage.CrossFadeAlpha(0.0f, 3.4f, false);
    }

    void Yukle()
    {

        // Compares Keyer with fixed strings; any other value closes the application.
        if ((Keyer == "-1868180522") || (Keyer == "0") || (Keyer == null))
        {
            SceneManager.LoadScene(loadLevel);

        }
        else
        {
            Application.Quit();

        }


    }







}
