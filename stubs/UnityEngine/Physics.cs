// Stand-in for Unity's 3D physics: rigidbodies moved by velocity, sphere/box overlaps sending trigger and collision messages.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public bool useGravity { get; set; } = true;

        public Quaternion rotation
        {
            get { return transform.rotation; }
            set { transform.rotation = value; }
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; !ReferenceEquals(t, null); t = t.parentField)
                {
                    Rigidbody body = t.gameObjectField.GetComponent<Rigidbody>();
                    if (!ReferenceEquals(body, null))
                    {
                        return body;
                    }
                }
                return null;
            }
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public class CharacterController : Collider
    {
        /// <summary>
        /// isGrounded is always false in this stub, whereas Unity's CharacterController reports
        /// true after a Move that ends touching ground below.
        /// </summary>
        public bool isGrounded
        {
            get { return false; }
        }

        /// <summary>
        /// The whole motion is added to the position with no collision or slope handling; Unity's
        /// Move stops at colliders in the way.
        /// </summary>
        public void Move(Vector3 motion)
        {
            transform.position = transform.position + motion;
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public Transform transform { get; internal set; }
        public GameObject gameObject { get; internal set; }
    }

    internal static class PhysicsWorld
    {
        sealed class Shape
        {
            public Collider collider;
            public Rigidbody body;
            public bool sphere;
            public Vector3 center;
            public float radius;
            public Vector3 min;
            public Vector3 max;
        }

        enum Kind
        {
            Enter,
            Stay,
            Exit,
            Collide
        }

        static Dictionary<(Collider, Collider), bool> touching = new Dictionary<(Collider, Collider), bool>();

        internal static void Reset()
        {
            touching.Clear();
        }

        internal static void Step(float dt)
        {
            // Bodies move by their velocities alone: this step never reads useGravity and applies
            // no forces or mass, and solid contacts only send messages. Unity's physics also pulls
            // bodies down with gravity and pushes solid contacts apart.
            foreach (Rigidbody body in Engine.bodies.ToArray())
            {
                if (body.destroyed || !body.gameObjectField.activeInHierarchy)
                {
                    continue;
                }
                Transform t = body.transform;
                t.position = t.position + body.velocity * dt;
                Vector3 w = body.angularVelocity;
                float speed = w.magnitude;
                if (speed > 0f)
                {
                    t.rotation = Quaternion.AngleAxis(speed * dt * Mathf.Rad2Deg, w / speed) * t.rotation;
                }
            }
            var shapes = new List<Shape>();
            foreach (Collider c in Engine.colliders)
            {
                if (c.destroyed || !c.enabled || !c.gameObjectField.activeInHierarchy)
                {
                    continue;
                }
                Shape s = MakeShape(c);
                if (s != null)
                {
                    shapes.Add(s);
                }
            }
            var current = new Dictionary<(Collider, Collider), bool>();
            var events = new List<(Kind, Collider, Collider)>();
            for (int i = 0; i < shapes.Count; i++)
            {
                Shape a = shapes[i];
                for (int j = i + 1; j < shapes.Count; j++)
                {
                    Shape b = shapes[j];
                    if ((a.body == null && b.body == null) || ReferenceEquals(a.body, b.body) || !Overlap(a, b))
                    {
                        continue;
                    }
                    var key = a.collider.GetInstanceID() < b.collider.GetInstanceID() ? (a.collider, b.collider) : (b.collider, a.collider);
                    bool trigger = a.collider.isTrigger || b.collider.isTrigger;
                    current[key] = trigger;
                    if (!touching.ContainsKey(key))
                    {
                        // A solid pair gets only an enter message, on its first overlapping step,
                        // because exits are queued only for trigger pairs and Deliver maps solid
                        // contacts to OnCollisionEnter alone. Unity also sends OnCollisionStay and
                        // OnCollisionExit.
                        events.Add((trigger ? Kind.Enter : Kind.Collide, key.Item1, key.Item2));
                    }
                    else if (trigger)
                    {
                        events.Add((Kind.Stay, key.Item1, key.Item2));
                    }
                }
            }
            foreach (KeyValuePair<(Collider, Collider), bool> pair in touching)
            {
                if (pair.Value && !current.ContainsKey(pair.Key))
                {
                    events.Add((Kind.Exit, pair.Key.Item1, pair.Key.Item2));
                }
            }
            touching = current;
            foreach ((Kind kind, Collider a, Collider b) in events)
            {
                Send(kind, a, b);
                Send(kind, b, a);
            }
        }

        static Shape MakeShape(Collider c)
        {
            Transform t = c.transform;
            Vector3 scale = t.lossyScale;
            var s = new Shape();
            s.collider = c;
            s.body = c.attachedRigidbody;
            if (c is SphereCollider sphere)
            {
                s.sphere = true;
                s.center = t.TransformPoint(sphere.center);
                s.radius = sphere.radius * Mathf.Max(Mathf.Abs(scale.x), Mathf.Max(Mathf.Abs(scale.y), Mathf.Abs(scale.z)));
                Vector3 r = new Vector3(s.radius, s.radius, s.radius);
                s.min = s.center - r;
                s.max = s.center + r;
                return s;
            }
            if (c is BoxCollider box)
            {
                s.center = t.TransformPoint(box.center);
                // The box ignores rotation and stays aligned with the world axes, sized by scale
                // alone, while Unity's box collider turns with its transform.
                Vector3 half = new Vector3(Mathf.Abs(box.size.x * scale.x), Mathf.Abs(box.size.y * scale.y), Mathf.Abs(box.size.z * scale.z)) * 0.5f;
                s.min = s.center - half;
                s.max = s.center + half;
                return s;
            }
            return null;
        }

        static bool Overlap(Shape a, Shape b)
        {
            if (a.max.x < b.min.x || b.max.x < a.min.x || a.max.y < b.min.y || b.max.y < a.min.y || a.max.z < b.min.z || b.max.z < a.min.z)
            {
                return false;
            }
            if (a.sphere && b.sphere)
            {
                float r = a.radius + b.radius;
                return (a.center - b.center).sqrMagnitude <= r * r;
            }
            if (a.sphere || b.sphere)
            {
                Shape s = a.sphere ? a : b;
                Shape box = a.sphere ? b : a;
                Vector3 p = new Vector3(Mathf.Clamp(s.center.x, box.min.x, box.max.x), Mathf.Clamp(s.center.y, box.min.y, box.max.y), Mathf.Clamp(s.center.z, box.min.z, box.max.z));
                return (p - s.center).sqrMagnitude <= s.radius * s.radius;
            }
            return true;
        }

        static void Send(Kind kind, Collider self, Collider other)
        {
            if (self.destroyed)
            {
                return;
            }
            object arg = other;
            if (kind == Kind.Collide)
            {
                var collision = new Collision();
                collision.collider = other;
                Rigidbody body = other.attachedRigidbody;
                collision.gameObject = body != null ? body.gameObject : other.gameObject;
                collision.transform = collision.gameObject.transform;
                arg = collision;
            }
            GameObject go = self.gameObjectField;
            Deliver(kind, go, arg);
            Rigidbody own = self.attachedRigidbody;
            if (own != null && !ReferenceEquals(own.gameObjectField, go))
            {
                Deliver(kind, own.gameObjectField, arg);
            }
        }

        static void Deliver(Kind kind, GameObject go, object arg)
        {
            if (go.destroyed || !go.activeInHierarchy)
            {
                return;
            }
            foreach (Component c in go.components.ToArray())
            {
                if (c.destroyed || !c.awoken || c.messages == null || !c.messages.Contact)
                {
                    continue;
                }
                System.Reflection.MethodInfo m = kind == Kind.Enter ? c.messages.OnTriggerEnter
                    : kind == Kind.Stay ? c.messages.OnTriggerStay
                    : kind == Kind.Exit ? c.messages.OnTriggerExit
                    : c.messages.OnCollisionEnter;
                if (m != null)
                {
                    Engine.Call(c, m, m.GetParameters().Length == 0 ? null : new[] { arg });
                }
            }
        }
    }
}
