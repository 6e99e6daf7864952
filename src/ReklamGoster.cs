using UnityEngine;

/// <summary>
/// Put on a scene object so the banner request runs when it loads.
/// </summary>
public class ReklamGoster : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Runs once per component instance, on its first enabled frame.
        ReklamScript.BannerGoster();
    }
}
