// Stand-in for Unity's Renderer: materials (copied for this renderer on first access of material/materials) and sorting order; draws nothing.
namespace UnityEngine
{
    public class Renderer : Component
    {
        private Material[] m_Materials = new Material[0];

        public int sortingOrder { get; set; }

        public Material[] sharedMaterials
        {
            get { return (Material[])m_Materials.Clone(); }
            set { m_Materials = value == null ? new Material[0] : (Material[])value.Clone(); }
        }

        public Material material
        {
            get
            {
                if (m_Materials.Length == 0)
                {
                    SetSlot(null);
                }
                var materials = (Material[])m_Materials.Clone();
                materials[0] = OwnInstance(materials[0]);
                m_Materials = materials;
                return materials[0];
            }
            set
            {
                SetSlot(value);
                if (value != null)
                {
                    value.instanceOwner = this;
                }
            }
        }

        public Material[] materials
        {
            get
            {
                if (m_Materials.Length == 0)
                {
                    SetSlot(null);
                }
                var materials = (Material[])m_Materials.Clone();
                for (int i = 0; i < materials.Length; i++)
                {
                    materials[i] = OwnInstance(materials[i]);
                }
                m_Materials = materials;
                return (Material[])materials.Clone();
            }
            set
            {
                sharedMaterials = value;
                foreach (Material m in m_Materials)
                {
                    if (m != null)
                    {
                        m.instanceOwner = this;
                    }
                }
            }
        }

        private void SetSlot(Material value)
        {
            var materials = m_Materials.Length > 0 ? (Material[])m_Materials.Clone() : new Material[1];
            materials[0] = value;
            m_Materials = materials;
        }

        private Material OwnInstance(Material source)
        {
            if (source != null && ReferenceEquals(source.instanceOwner, this))
            {
                return source;
            }
            Material instance = source != null ? new Material(source) : new Material(Shader.Find("Standard"));
            instance.name = (source != null ? source.name : "Default-Material") + " (Instance)";
            instance.instanceOwner = this;
            return instance;
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class ParticleSystemRenderer : Renderer
    {
    }
}
