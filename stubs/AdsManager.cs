// Stand-in for the ad service: it shows no ad. Each call prints what it was asked and keeps it in
// lastCall, for a caller's test to read.
using System;

public static class AdsManager
{
    public static string lastCall;

    public static void ShowBanner() { Ask("ShowBanner"); }
    public static void HideBanner() { Ask("HideBanner"); }
    public static void ShowInterstitial() { Ask("ShowInterstitial"); }
    public static void ShowMediationTestSuit() { Ask("ShowMediationTestSuit"); }
    public static void showUnityAdmobHeyzapp() { Ask("showUnityAdmobHeyzapp"); }

    static void Ask(string call)
    {
        lastCall = call;
        Console.WriteLine("AdsManager: " + call);
    }
}
