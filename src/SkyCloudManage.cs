/*
 * Picks a random sky look and drives a fixed set of fadable sky layers to match it. Init builds
 * skyElementList in a fixed order, a boolList of wanted states with the same length, and propList,
 * a weighted bag of look ids. The boolList indices used everywhere else refer to that fixed order.
 * SelectOneToChange clears the flags, draws one look, applies weather overrides in Adjust, then
 * DoActive fades each layer and updates ambient sounds. FadeCloud redraws only while a cloud layer
 * is on and removes cloud flags from the new pick.
 */
using System;
using System.Collections.Generic;
using _11SkyLegend.Scripts.Gameplay.game.manager;
using _11SkyLegend.Scripts.Gameplay.game.sound;
using _11SkyLegend.Scripts.Gameplay.game.util;
using UnityEngine;

public class SkyCloudManage : CheckAndChangeBaseManager<SkyCloudManage> {
    public FadableModule w_far_thick;
    public FadableModule w_far_thin;

    public FadableModule w_cloud_thin;
    public FadableModule w_cloud_thick;

    public FadableModule thunder_cloud;
    public FadableModule star_view;

    public FadableModule thunder_light;
    public FadableModule cloudy_sky;

    public FadableModule w_fog;

    public FadableModule meteor_view;
    
    public FadableModule less_cloud;

    /// <summary>
    /// Wanted on/off state per layer, kept parallel to skyElementList by index.
    /// </summary>
    List<bool> boolList = new List<bool>();

    private List<FadableModule> skyElementList = new List<FadableModule>();

    private List<bool> LastBoolList = new List<bool>();

    /// <summary>
    /// Look ids repeated by weight, so a uniform index draw favors ids with more entries.
    /// </summary>
    private List<int> propList = new List<int>();

    /// <summary>
    /// Must run before any selection, because every flag setter indexes lists built here.
    /// </summary>
    public void Init() {
        PreparePropList();

        // Insertion order fixes the indices: 0 far thick, 1 far thin, 2 near thin, 3 near thick, 4
        // thunder cloud, 5 thunder light, 6 cloudy sky, 7 fog, 8 stars, 9 meteors, 10 less cloud.
        skyElementList = new List<FadableModule>();
        skyElementList.Add(w_far_thick);
        skyElementList.Add(w_far_thin);

        skyElementList.Add(w_cloud_thin);
        skyElementList.Add(w_cloud_thick);

        skyElementList.Add(thunder_cloud);
        skyElementList.Add(thunder_light);
        skyElementList.Add(cloudy_sky);

        skyElementList.Add(w_fog);
        skyElementList.Add(star_view);
        
        skyElementList.Add(meteor_view);
        
        skyElementList.Add(less_cloud);
        
        boolList = new List<bool>();
        for (int i = 0; i < skyElementList.Count; i++) {
            boolList.Add(false);
        }
    }

    private void PreparePropList() {
        Dictionary<int,int> typeCountDict = new Dictionary<int, int>();
        // In test mode, every draw yields look 5, the thunder cloud.
        if (BackGroundInit.Instance.Test) {
            typeCountDict.Add(5, 5);
        }
        else
        {
            // The weights total 100, so each count reads as a percentage; look 9, cloudy sky,
            // holds 47 of the 100 entries.
            typeCountDict.Add(1, 5);
            typeCountDict.Add(2, 10);

            typeCountDict.Add(3, 5);
            typeCountDict.Add(4, 5);

            typeCountDict.Add(5, 10);
            typeCountDict.Add(6, 3);
            typeCountDict.Add(7, 8);
            typeCountDict.Add(8, 2);
            typeCountDict.Add(9, 47);
            typeCountDict.Add(10, 5);
        }

        foreach (var keyValuePair in typeCountDict)
        {
            var count = keyValuePair.Value;
            // The post-decrement adds each key exactly Value times; a count of 3 adds it three
            // times.
            while (count-- > 0) {
                propList.Add(  keyValuePair.Key);
            }
        }
        
    }
    private void CheckDo()
    {
        DoActive(false);
    }

    /// <summary>
    /// The order matters: the inherited elapsed counter is reset, the flags are cleared, a look is
    /// drawn, weather overrides are applied, and then the layers are faded. Passing false means
    /// fade-ins take the delayed path.
    /// </summary>
    public override void SelectOneToChange()
    {
        currentAlreadyLastTime = 0;
        ClearBoolList();
        Select();
        Adjust();
        DoActive(false);
    }

    public override void RandomTime() {
        SelectOneToChange();
    }

    /// <summary>
    /// Returns false at the first position holding equal values, so true means every pair differs;
    /// lastBoolList must be at least as long as tmpLastBoolList.
    /// </summary>
    bool lastSame(List<bool> tmpLastBoolList, List<bool> lastBoolList)
    {
        for (int i = 0; i < tmpLastBoolList.Count; i++)
        {
            var tmp_item = tmpLastBoolList[i];
            var l_item = lastBoolList[i];
            if (tmp_item.Equals(l_item))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Flags are not cleared first, so cloudy sky is added to whatever is already set; initDo true
    /// lets layers show without the fade-in delay.
    /// </summary>
    public void SelectDefault()
    {
        OnlyCloudySky();
        Adjust();
        DoActive(true);
    }

    private void Select()
    {
        var index = MathUtil4DayWeather.Rnd(propList.Count);
        // Ids 1 to 10 map to flag setters; 0 leaves every flag off, and any other id falls back to
        // LessCloud.
        switch (propList[index]) {
            case 1:
                thinNearCloud();
                break;
            case 2:
                thickNearCloud();
                break;
            case 3:
                OnlyFarCloudThick();
                break;
            case 4:
                OnlyFarCloudThin();
                break;
            case 5:
                ThunderCloud();
                break;
            case 6:
                LightThunderCloudSky();
                break;
            case 7:
                SetStar();
                break;
            case 8:
                MeteorView();
                break;
            case 9:
                OnlyCloudySky();
                break;
            case 10:
                LessCloud();
                break;
            case 0:
                break;
            default:
                LessCloud();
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

    /// <summary>
    /// Every layer gets an explicit call, so layers from the previous look fade out while the
    /// wanted ones fade in.
    /// </summary>
    void DoActive(bool initDo) {
        for (int i = 0; i < boolList.Count; i++) {
            var active = boolList[i];
            var item = skyElementList[i];
            if (active) {
                item.FadeIn(initDo);
            } else {
                item.FadeOut();
            }
        }

        ActiveSound();
    }

    public void ActiveSound()
    {
        // Guards against use before Init, when the indexed reads below would fail.
        if ( boolList.Count ==0) {
            return;
        }
        // Thunder light, at index 5, drives both the thunder and heavy-wind sounds; thunder starts
        // at once, while heavy wind ramps in.
        if (boolList[5]) {
            MonoSingletion<AmbSoundManager>.Instance.thunderSound.StartSound();
        }   else {
            MonoSingletion<AmbSoundManager>.Instance.thunderSound.StopSoundGradually();
        }
        
        if (boolList[5]) {
            MonoSingletion<AmbSoundManager>.Instance.heavyWind.StartSoundGradually();
        }
        else {
            MonoSingletion<AmbSoundManager>.Instance.heavyWind.StopSoundGradually();
        }

        // Cloudy sky, at index 6, drives the ordinary wind sound.
        if (boolList[6]) {
            MonoSingletion<AmbSoundManager>.Instance.wind.StartSoundGradually();
        }
        else {
            MonoSingletion<AmbSoundManager>.Instance.wind.StopSoundGradually();
        }
    }

    private void OnlyCloudySky()
    {
        boolList[6] = true;
    }

    private void ThunderCloud()
    {
        boolList[4] = true;
    }

    public void OnlyFarCloudThick()
    {
        boolList[0] = true;
    }

    private void OnlyFarCloudThin()
    {
        boolList[1] = true;
    }

    private void LessCloud()
    {
        boolList[10] = true;
    }

    private void MeteorView()
    {
        // The meteor look turns on both the star layer and the meteor layer.
        boolList[8] = true;
        boolList[9] = true;
    }

    public void thinNearCloud()
    {
        boolList[2] = true;
    }

    public void thickNearCloud()
    {
        boolList[3] = true;
    }

    public void SetStar()
    {
        boolList[8] = true;
    }

    private void LightThunderCloudSky()
    {
        // The lightning look adds thunder light on top of the thunder cloud.
        boolList[4] = true;
        boolList[5] = true;
    }


    private void Adjust()
    {
        // Rain or snow removes stars at index 8 but leaves the meteor flag at index 9 untouched.
        if (SkyWeatherManage.Instance.RainOrSnow()) {
            boolList[8] = false;
        }
        // Snow removes the thunder cloud at index 4 but not thunder light at index 5.
        if (SkyWeatherManage.Instance.SnowDay()) {
            boolList[4] = false;
        }

        // Any thunder cloud left after the overrides forces the day manager dark; otherwise
        // darkness is released.
        if (boolList[4]) {
            DayManager.Instance.Force2DarkIn();
        } else {
            DayManager.Instance.Force2DarkOut();
        }
    }


    public bool StarSky()
    {
        return boolList[8];
    }

    public bool ThunderSky()
    {
        return boolList[4];
    }

    public void FadeCloud() {
        // only if cloud is on
        if ( !boolList[0] && !boolList[1] && !boolList[2] && !boolList[3] && !boolList[7]) {
            return;
        }
        
        currentAlreadyLastTime = 0;
        ClearBoolList();
        Select();
        // prevent next also distribute cloud
        boolList[0] = false;
        boolList[1] = false;
        boolList[2] = false;
        boolList[3] = false;
        boolList[7] = false;
        Adjust();
        DoActive(false);
    }
}
