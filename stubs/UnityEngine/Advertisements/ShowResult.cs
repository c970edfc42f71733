// Stand-in for the Unity Ads service (legacy API): how an ad show ended.
namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }
}
