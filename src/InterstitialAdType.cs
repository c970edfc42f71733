/// <summary>
/// Interstitial ad choices; unlike the banner list, there is no NONE option.
/// </summary>
enum InterstitialAdType
{
    UNITY,ADMOB

}
