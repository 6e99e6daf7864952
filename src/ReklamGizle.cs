/*
 * Calls ReklamScript.BannerGizle on every frame while this component is enabled.
 */
using UnityEngine;

public class ReklamGizle : MonoBehaviour
{
    void Update()
    {
        ReklamScript.BannerGizle();
    }
}
