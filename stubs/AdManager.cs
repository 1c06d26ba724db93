// Stand-in for the ad service: shows no ad, writes one line to standard output instead.
public static class AdManager
{
    public static void ShowInter() => System.Console.WriteLine("interstitial ad");
}
