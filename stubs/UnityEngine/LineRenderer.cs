// Stand-in for Unity's LineRenderer: holds its points and space; draws nothing.
namespace UnityEngine
{
    public class LineRenderer : Renderer
    {
        private Vector3[] m_Positions = new Vector3[0];

        public bool useWorldSpace { get; set; } = true;

        public int positionCount
        {
            get { return m_Positions.Length; }
            set
            {
                var positions = new Vector3[value < 0 ? 0 : value];
                System.Array.Copy(m_Positions, positions, System.Math.Min(m_Positions.Length, positions.Length));
                m_Positions = positions;
            }
        }

        public void SetVertexCount(int count)
        {
            positionCount = count;
        }

        public void SetPosition(int index, Vector3 position)
        {
            if (index < 0 || index >= m_Positions.Length)
            {
                Debug.LogError("SetPosition index out of bounds!");
                return;
            }
            var positions = (Vector3[])m_Positions.Clone();
            positions[index] = position;
            m_Positions = positions;
        }
    }
}
