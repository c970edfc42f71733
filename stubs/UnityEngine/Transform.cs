// Stand-in for Unity's Transform and RectTransform: position, rotation and scale in a parent hierarchy.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform parentField;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 localPositionField;
        Quaternion localRotationField = Quaternion.identity;
        Vector3 localScaleField = Vector3.one;

        internal Transform()
        {
        }

        internal void CopyFrom(Transform other)
        {
            localPositionField = other.localPositionField;
            localRotationField = other.localRotationField;
            localScaleField = other.localScaleField;
        }

        public Vector3 localPosition
        {
            get { return localPositionField; }
            set { localPositionField = value; }
        }

        public Quaternion localRotation
        {
            get { return localRotationField; }
            set { localRotationField = value; }
        }

        public Vector3 localScale
        {
            get { return localScaleField; }
            set { localScaleField = value; }
        }

        void World(out Vector3 p, out Quaternion r, out Vector3 s)
        {
            if (ReferenceEquals(parentField, null))
            {
                p = localPositionField;
                r = localRotationField;
                s = localScaleField;
                return;
            }
            Vector3 pp;
            Quaternion pr;
            Vector3 ps;
            parentField.World(out pp, out pr, out ps);
            p = pr * Vector3.Scale(ps, localPositionField) + pp;
            r = pr * localRotationField;
            s = Vector3.Scale(ps, localScaleField);
        }

        public Vector3 position
        {
            get
            {
                Vector3 p;
                Quaternion r;
                Vector3 s;
                World(out p, out r, out s);
                return p;
            }
            set
            {
                if (ReferenceEquals(parentField, null))
                {
                    localPositionField = value;
                    return;
                }
                Vector3 pp;
                Quaternion pr;
                Vector3 ps;
                parentField.World(out pp, out pr, out ps);
                Vector3 v = Quaternion.Inverse(pr) * (value - pp);
                localPositionField = new Vector3(Div(v.x, ps.x), Div(v.y, ps.y), Div(v.z, ps.z));
            }
        }

        static float Div(float a, float b)
        {
            return b == 0f ? 0f : a / b;
        }

        public Quaternion rotation
        {
            get
            {
                Quaternion q = localRotationField;
                for (Transform t = parentField; !ReferenceEquals(t, null); t = t.parentField)
                {
                    q = t.localRotationField * q;
                }
                return q;
            }
            set
            {
                localRotationField = ReferenceEquals(parentField, null) ? value : Quaternion.Inverse(parentField.rotation) * value;
            }
        }

        public Vector3 lossyScale
        {
            get
            {
                Vector3 v = localScaleField;
                for (Transform t = parentField; !ReferenceEquals(t, null); t = t.parentField)
                {
                    v = Vector3.Scale(t.localScaleField, v);
                }
                return v;
            }
        }

        public Vector3 localEulerAngles
        {
            get { return localRotationField.eulerAngles; }
            set { localRotationField = Quaternion.Euler(value); }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
            set { rotation = FromTo(Vector3.up, value); }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
        }

        static Quaternion FromTo(Vector3 from, Vector3 to)
        {
            Vector3 a = from.normalized;
            Vector3 b = to.normalized;
            float d = Vector3.Dot(a, b);
            if (d < -0.999999f)
            {
                Vector3 axis = Vector3.Cross(Vector3.right, a);
                if (axis.sqrMagnitude < 1e-6f)
                {
                    axis = Vector3.Cross(Vector3.up, a);
                }
                return Quaternion.AngleAxis(180f, axis.normalized);
            }
            Vector3 c = Vector3.Cross(a, b);
            var q = new Quaternion(c.x, c.y, c.z, 1f + d);
            float m = Mathf.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return new Quaternion(q.x / m, q.y / m, q.z / m, q.w / m);
        }

        public Transform parent
        {
            get { return parentField; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (!ReferenceEquals(t.parentField, null))
                {
                    t = t.parentField;
                }
                return t;
            }
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (ReferenceEquals(parent, parentField))
            {
                return;
            }
            Vector3 pos = position;
            Quaternion rot = rotation;
            Vector3 scale = lossyScale;
            if (!ReferenceEquals(parentField, null))
            {
                parentField.children.Remove(this);
            }
            parentField = parent;
            if (!ReferenceEquals(parent, null))
            {
                parent.children.Add(this);
            }
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = ReferenceEquals(parent, null) ? Vector3.one : parent.lossyScale;
                localScaleField = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            Engine.RefreshTree(gameObjectField);
        }

        public Transform GetChild(int index)
        {
            // An index out of range throws the list's ArgumentOutOfRangeException, unlike Unity,
            // which throws its own out-of-bounds exception.
            return children[index];
        }

        public void SetAsFirstSibling()
        {
            // A root transform keeps its place here, unlike Unity, which also reorders root
            // objects within the scene.
            if (!ReferenceEquals(parentField, null))
            {
                parentField.children.Remove(this);
                parentField.children.Insert(0, this);
            }
        }

        public void Rotate(Vector3 eulers)
        {
            localRotationField = localRotationField * Quaternion.Euler(eulers);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Rotate(new Vector3(xAngle, yAngle, zAngle));
        }

        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 wp;
            Quaternion wr;
            Vector3 ws;
            World(out wp, out wr, out ws);
            return wr * Vector3.Scale(ws, p) + wp;
        }

        // Walks the live child list by index, as the engine does: a child that leaves moves the rest up.
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < children.Count; i++)
            {
                yield return children[i];
            }
        }
    }

    public sealed class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100f, 100f);
        public Vector2 pivot = new Vector2(0.5f, 0.5f);

        internal RectTransform()
        {
        }

        /// <summary>
        /// This reads and writes localPosition's x and y directly, as if the anchors sat at the
        /// parent's pivot; in Unity it is measured from the anchor reference point.
        /// </summary>
        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        public Rect rect
        {
            get { return new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y); }
        }
    }
}
