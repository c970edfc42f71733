// Stand-in for Unity's AsyncOperation: a scene load that completes at the end of a frame once activation is allowed.
namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal readonly int sceneIndex;

        internal AsyncOperation(int sceneIndex)
        {
            this.sceneIndex = sceneIndex;
            progress = 0.9f;
        }

        public bool allowSceneActivation { get; set; } = true;
        public float progress { get; private set; }
        public bool isDone { get; private set; }

        internal void Complete()
        {
            progress = 1f;
            isDone = true;
        }
    }
}
