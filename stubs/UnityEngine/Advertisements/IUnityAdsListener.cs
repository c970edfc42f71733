// Stand-in for the Unity Ads service (legacy API): the callbacks a listener receives.
namespace UnityEngine.Advertisements
{
    public interface IUnityAdsListener
    {
        void OnUnityAdsReady(string placementId);

        void OnUnityAdsDidError(string message);

        void OnUnityAdsDidStart(string placementId);

        void OnUnityAdsDidFinish(string placementId, ShowResult showResult);
    }
}
