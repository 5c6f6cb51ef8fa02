// Plain stand-in for the ad service: no ad is loaded or shown; where one would show, a line says so.
using System;

public static class TsAdsManager
{
    public static void InitializeAdmobInterstitial() { }
    public static void ShowUnityAd() { Console.WriteLine("an ad would show here"); }
}
