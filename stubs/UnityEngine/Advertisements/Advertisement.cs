// Stand-in for the Unity Ads service (legacy API): after Initialize every placement is ready, and Show plays the ad to the end at once.
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        private static List<IUnityAdsListener> s_Listeners = new List<IUnityAdsListener>();

        public static bool isInitialized { get; private set; }

        /// <summary>
        /// gameId and testMode are ignored here, and OnUnityAdsReady is never sent, unlike Unity
        /// Ads.
        /// </summary>
        public static void Initialize(string gameId, bool testMode)
        {
            isInitialized = true;
        }

        public static void AddListener(IUnityAdsListener listener)
        {
            if (listener != null && !s_Listeners.Contains(listener))
            {
                s_Listeners.Add(listener);
            }
        }

        public static void RemoveListener(IUnityAdsListener listener)
        {
            s_Listeners.Remove(listener);
        }

        /// <summary>
        /// The placement id is unused here; Unity Ads answers per placement once that placement's
        /// ad has loaded.
        /// </summary>
        public static bool IsReady(string placementId)
        {
            return isInitialized;
        }

        public static void Show(string placementId)
        {
            if (!IsReady(placementId))
            {
                foreach (IUnityAdsListener listener in s_Listeners.ToArray())
                {
                    listener.OnUnityAdsDidError("Placement " + placementId + " is not ready");
                    listener.OnUnityAdsDidFinish(placementId, ShowResult.Failed);
                }
                return;
            }
            foreach (IUnityAdsListener listener in s_Listeners.ToArray())
            {
                listener.OnUnityAdsDidStart(placementId);
            }
            foreach (IUnityAdsListener listener in s_Listeners.ToArray())
            {
                listener.OnUnityAdsDidFinish(placementId, ShowResult.Finished);
            }
        }

        public static void Reset()
        {
            s_Listeners.Clear();
            isInitialized = false;
        }
    }
}
