using _11SkyLegend.Scripts.Gameplay.game.util;

/// <summary>
/// Lives in the main scene beside the sky managers, which come new with every load of it, and
/// starts their sky once per load. The start waits one frame, so inited is still false when
/// EntryCanvas reads it in Start and the intro plays.
/// </summary>
public class BackGroundInit : MonoSingletion<BackGroundInit>
{
    /// <summary>
    /// Test build switch, read by the ads, the sky odds and the multi-reward button.
    /// </summary>
    public bool Test;
    /// <summary>
    /// 1 PC, 2 phone; any other value leaves the blur materials as they are.
    /// </summary>
    public int device;
    /// <summary>
    /// Gems for watching a whole ad.
    /// </summary>
    public int StraightReward = 10;
    public bool inited;

    void Start()
    {
        AsyncUtil.Asyn(InitSky);
    }

    /// <summary>
    /// Weather before clouds: the cloud start reads the weather flags.
    /// </summary>
    private void InitSky()
    {
        SkyWeatherManage.Instance.Init();
        SkyCloudManage.Instance.Init();
        SkyCloudManage.Instance.SelectDefault();
        SkyWeatherManage.Instance.SelectDefault();
        inited = true;
    }
}
