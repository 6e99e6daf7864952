/*
 * Shows a fading overlay during asynchronous scene loads. LoadScene creates one persistent
 * instance from a Resources prefab on first use, reactivates it and starts the load with
 * activation held back. Update fades the overlay in, lets the scene activate once it is opaque,
 * then fades out and deactivates after the load is done.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingScreen : MonoBehaviour
{
    public Image panel;
    public Text text;

    public float animationSpeed = 1.25f;

    static LoadingScreen instance = null;

    private AsyncOperation loadingProcess;

    /// <summary>
    /// Starts both graphics transparent so the first load fades in from zero.
    /// </summary>
    void Awake()
    {
        Color color = panel.color;
        color.a = 0;
        panel.color = color;

        color = text.color;
        color.a = 0;
        text.color = color;
    }

    public static void LoadScene(string sceneName)
    {
        if (instance == null)
        {
            instance = Instantiate(Resources.Load<GameObject>("LoadingScreen")).GetComponent<LoadingScreen>();
            DontDestroyOnLoad(instance.gameObject);
        }
        instance.gameObject.SetActive(true);
        instance.loadingProcess = SceneManager.LoadSceneAsync(sceneName);
        // Keeps the new scene from appearing until Update has faded the overlay fully in.
        instance.loadingProcess.allowSceneActivation = false;
    }

    void Update()
    {
        text.text = string.Empty + text.text;

        if (loadingProcess.isDone)
        {
            Color color = panel.color;
            // At the default speed of 1.25 a fade from 1 to 0 takes 0.8 seconds of unscaled time,
            // so it still runs with Time.timeScale at 0.
            color.a -= (animationSpeed * Time.unscaledDeltaTime);
            panel.color = color;

            color = text.color;
            color.a -= (animationSpeed * Time.unscaledDeltaTime);
            text.color = color;

            if (color.a <= 0)
            {
                gameObject.SetActive(false);
            }
        }
        else
        {
            // Held at full opacity while the load runs, so the fade-out starts from 1.
            Color color = panel.color;
            color.a = Mathf.Clamp(color.a + animationSpeed * Time.unscaledDeltaTime, 0, 1);
            panel.color = color;

            color = text.color;
            color.a = Mathf.Clamp(color.a + animationSpeed * Time.unscaledDeltaTime, 0, 1);
            text.color = color;

            if (color.a >= 1)
            {
                loadingProcess.allowSceneActivation = true;
            }
        }
    }

}
