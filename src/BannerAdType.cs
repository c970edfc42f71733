/*
 * Banner ad choices; NONE is value 0, so it is the default.
 */
using UnityEngine;


enum BannerAdType
{
    NONE,UNITY,ADMOB
}
