/*
 * Rewarded ad choices; UNITY is value 0 and so the default.
 */
using UnityEngine;



enum RewardedAdType
{
    UNITY,ADMOB
}
