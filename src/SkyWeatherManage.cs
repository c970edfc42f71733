/*
 * Picks a random weather state and stores it as one flag per sky effect. It then pushes those
 * flags to the rain and snow fade modules and to the ambient rain sound. Init must run first: it
 * builds the module list, one false flag per module, and a weighted pool of weather codes.
 * SelectOneToChange, also reached through RandomTime, clears every flag, draws one code from the
 * pool, sets at most one flag and applies the result through DoActive.
 */
using System.Collections.Generic;
using _11SkyLegend.Scripts.Gameplay.game.manager;
using _11SkyLegend.Scripts.Gameplay.game.sound;
using _11SkyLegend.Scripts.Gameplay.game.util;
using brilerel;

public class SkyWeatherManage : CheckAndChangeBaseManager<SkyWeatherManage>
{
    public FadableModule rain;
    public FadableModule snow;

    /// <summary>
    /// One flag per entry of skyElementList at the same index; true means that effect should be
    /// faded in.
    /// </summary>
    public List<bool> boolList = new List<bool>();
    private List<FadableModule> skyElementList = new List<FadableModule>();

    /// <summary>
    /// Weather codes repeated by weight, so a uniform random index gives weighted odds: 0 clear, 1
    /// rain, 2 snow.
    /// </summary>
    private List<int> propList = new List<int>();

    public void Init()
    {
        // The order here fixes each flag index: Rain, Snow and ActiveSound rely on index 0 being
        // rain and index 1 being snow.
        skyElementList = new List<FadableModule>
        {
            rain,
            snow
        };

        boolList = new List<bool>();
        for (var index = 0; index < skyElementList.Count; index++)
        {
            boolList.Add(false);
        }

        PreparePropList();
    }

    private void CheckDo()
    {
        DoActive();
    }

    private void PreparePropList()
    {
        var prop = new Dictionary<int, int>();
        
        // The normal branch puts 100 entries in the pool, so rain and snow each come up 10% of the
        // time and clear sky 80%. The test branch gives each code a third.
        if(BackGroundInit.Instance.Test)
        {
            prop.Add(1, 10);
            prop.Add(2, 10);
            prop.Add(0, 10);
        }
        else
        {
            prop.Add(1, 10);
            prop.Add(2, 10);
            prop.Add(0, 80);
        }
        foreach (var entry in prop)
        {
            var count = entry.Value;
            while (count-- > 0) propList.Add(entry.Key);
        }
    }

    public override void SelectOneToChange()
    {
        currentAlreadyLastTime = 0;
        // Flags are cleared first, so a draw of clear sky fades out whatever was showing before.
        ClearBoolList();
        Select();
        DoActive();
        var log = "weather=x=";
        for (var i = 0; i < boolList.Count; i++)
        {
            var aBool = boolList[i];
            if (aBool) log += (i + ":" + boolList[i] + ",");
        }

    }

    public override void RandomTime()
    {
        currentAlreadyLastTime = 0;
        SelectOneToChange();
    }

    private void Select()
    {
        // The drawn value is used as an index into propList, so it has to fall in 0 to Count-1.
        var randomInt = MathUtil4DayWeather.Rnd(propList.Count);
        switch (propList[randomInt])
        {
            case 0:
                CleanSky();
                break;
            case 1:
                Rain();
                break;
            case 2:
                Snow();
                break;
            // Any other code is treated as clear sky.
            default:
                CleanSky();
                break;
        }
    }

    private void ClearBoolList()
    {
        for (int i = 0; i < boolList.Count; i++)
        {
            boolList[i] = false;
        }
    }

    private void DoActive()
    {
        for (var index = 0; index < boolList.Count; index++)
        {
            var aBool = boolList[index];
            // Relies on boolList and skyElementList having the same length, which Init sets up.
            var fadableModule = skyElementList[index];
            if (aBool)
            {
                fadableModule.FadeIn(false);
            }
            else
            {
                fadableModule.FadeOut();
            }
        }

        ActiveSound();
    }

    public void ActiveSound()
    {
        if (boolList.Count == 0)
        {
            return;
        }

        // Only the rain flag drives the ambient sound; snow has no sound here.
        if (boolList[0])
        {
            AmbSoundManager.Instance.rain.StartSoundGradually();
        }
        else
        {
            AmbSoundManager.Instance.rain.StopSoundGradually();
        }
    }


    private void CleanSky()
    {
    }

    private void Rain()
    {
        boolList[0] = true;
    }

    private void Snow()
    {
        boolList[1] = true;
    }


    /// <summary>
    /// True when any effect flag is set, that is, when rain or snow is active.
    /// </summary>
    public bool RainOrSnow()
    {
        for (var index = 0; index < boolList.Count; index++)
        {
            var aBool = boolList[index];
            if (aBool) return true;
        }

        return false;
    }

    private void Adjust()
    {
        if (SkyCloudManage.Instance.StarSky())
        {
            boolList[0] = false;
            boolList[1] = false;
        }

        if (SkyCloudManage.Instance.ThunderSky())
        {
            boolList[1] = false;
        }
    }

    /// <summary>
    /// Reads the snow flag by index, so Init must have run first.
    /// </summary>
    public bool SnowDay()
    {
        return boolList[1];
    }

    /// <summary>
    /// CleanSky changes no flag, so this reapplies the current flags to the modules and the rain
    /// sound.
    /// </summary>
    public void SelectDefault()
    {
        CleanSky();
        DoActive();
    }
}
