/// <summary>
/// Fixed game values; the upgrade caps match UpgradableDataProvider.IsMaxEnegy and IsMaxHealth.
/// </summary>
public static class Constant
{
    public const int maxEnegy = 6;
    public const int maxHealth = 3;

    /// <summary>
    /// Seconds a faded-out module stays active; as long as the slowest fade (rain and snow, 20 s).
    /// </summary>
    public const float FadableChangeTime = 20f;
}
