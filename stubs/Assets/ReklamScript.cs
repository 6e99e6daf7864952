// Stands in for the ad service (ReklamScript): no ads are served here; each shows itself to the player as a line of text.
using UnityEngine;

public static class ReklamScript
{
    public static bool Banner;

    public static void BannerGoster()
    {
        if (!Banner) Engine.Print("ad: banner shown");
        Banner = true;
    }

    public static void BannerGizle()
    {
        if (Banner) Engine.Print("ad: banner hidden");
        Banner = false;
    }

    public static void InsterstitialGoster() => Engine.Print("ad: interstitial shown");
}
