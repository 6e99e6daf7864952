// Stands in for the Unity engine: plain physics (colliders as boxes, Rigidbody, CharacterController, Raycast) and UnityEngine.AI's NavMeshAgent. Own code.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.AI;

namespace UnityEngine
{
    public abstract class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Vector3 center;

        internal abstract Vector3 Size { get; }

        internal (Vector3 min, Vector3 max) Bounds()
        {
            Vector3 c = transform.TransformPoint(center), h = Vector3.Scale(Size, transform.lossyScale) / 2;
            h = new Vector3(Mathf.Abs(h.x), Mathf.Abs(h.y), Mathf.Abs(h.z));
            return (c - h, c + h);
        }

        // The Rigidbody that this collider moves with: on its own object or a parent's.
        internal Rigidbody Body()
        {
            for (Transform t = transform; t != null; t = t.parent)
                if (t.GetComponent<Rigidbody>() is Rigidbody rb) return rb;
            return null;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        internal override Vector3 Size => size;
    }

    public class CapsuleCollider : Collider
    {
        public float radius = 0.5f, height = 2;
        internal override Vector3 Size => new Vector3(radius * 2, height, radius * 2);
    }

    public class CharacterController : Collider
    {
        public float radius = 0.5f, height = 2;
        internal override Vector3 Size => new Vector3(radius * 2, height, radius * 2);

        // Moves along the ground at speed units per second.
        public bool SimpleMove(Vector3 speed)
        {
            transform.position += new Vector3(speed.x, 0, speed.z) * Time.deltaTime;
            return true;
        }
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject => collider.gameObject;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;
        public void MovePosition(Vector3 position) => transform.position = position;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        internal static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

        static Collider[] Colliders() =>
            Engine.Scene().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled && !c.Dead).ToArray();

        static bool Overlap((Vector3 min, Vector3 max) a, (Vector3 min, Vector3 max) b, bool withY = true) =>
            a.min.x < b.max.x && b.min.x < a.max.x && a.min.z < b.max.z && b.min.z < a.max.z && (!withY || (a.min.y < b.max.y && b.min.y < a.max.y));

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
        {
            Vector3 d = direction.normalized;
            foreach (Collider c in Colliders().Where(c => !c.isTrigger))
            {
                var (min, max) = c.Bounds();
                float near = 0, far = maxDistance;
                bool hit = true;
                for (int i = 0; i < 3 && hit; i++)
                {
                    float o = i == 0 ? origin.x : i == 1 ? origin.y : origin.z, v = i == 0 ? d.x : i == 1 ? d.y : d.z;
                    float lo = i == 0 ? min.x : i == 1 ? min.y : min.z, hi = i == 0 ? max.x : i == 1 ? max.y : max.z;
                    if (Mathf.Abs(v) < 1e-8f) { hit = o >= lo && o <= hi; continue; }
                    float t1 = (lo - o) / v, t2 = (hi - o) / v;
                    near = System.Math.Max(near, System.Math.Min(t1, t2));
                    far = System.Math.Min(far, System.Math.Max(t1, t2));
                    hit = near <= far;
                }
                if (hit) return true;
            }
            return false;
        }

        // One physics step: bodies fall and come to rest, agents walk, and new contacts send their messages.
        internal static void Simulate(float dt)
        {
            Collider[] all = Colliders();
            foreach (Rigidbody rb in Engine.Scene().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Rigidbody>()).Where(r => r != null).ToArray())
            {
                if (rb.useGravity) rb.velocity += gravity * dt;
                Collider own = rb.GetComponent<Collider>();
                float before = own != null ? own.Bounds().min.y : rb.transform.position.y;
                rb.transform.position += rb.velocity * dt;
                if (own == null || own.isTrigger || rb.velocity.y > 0) continue;
                foreach (Collider c in all.Where(c => !c.isTrigger && c.Body() != rb))
                {
                    var b = c.Bounds();
                    var mine = own.Bounds();
                    if (Overlap(mine, b, false) && before >= b.max.y - 1e-3f && mine.min.y < b.max.y)
                    {
                        rb.transform.position += new Vector3(0, b.max.y - mine.min.y, 0);
                        rb.velocity = new Vector3(rb.velocity.x, 0, rb.velocity.z);
                    }
                }
            }
            foreach (NavMeshAgent agent in Engine.Scene().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<NavMeshAgent>()).Where(a => a != null).ToArray())
                agent.Walk(dt);

            all = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Length; i++)
                for (int j = i + 1; j < all.Length; j++)
                {
                    Collider a = all[i], b = all[j];
                    Rigidbody ra = a.Body(), rb = b.Body();
                    if ((ra != null && ra == rb) || !Overlap(a.Bounds(), b.Bounds())) continue;
                    now.Add((a, b));
                    if (contacts.Contains((a, b))) continue;
                    Touch(a, b, ra);
                    Touch(b, a, rb);
                }
            contacts.Clear();
            contacts.UnionWith(now);
        }

        // The message goes to the collider's object and to the object of the Rigidbody it moves with.
        static void Touch(Collider self, Collider other, Rigidbody body)
        {
            if (self.Dead || other.Dead) return;
            bool trigger = self.isTrigger || other.isTrigger;
            object arg = trigger ? (object)other : new Collision { collider = other };
            string message = trigger ? "OnTriggerEnter" : "OnCollisionEnter";
            Engine.SendTo(self.gameObject, message, arg);
            if (body != null && body.gameObject != self.gameObject) Engine.SendTo(body.gameObject, message, arg);
        }
    }
}

namespace UnityEngine.AI
{
    // Walks straight toward its destination at its speed, unless stopped.
    public class NavMeshAgent : Behaviour
    {
        bool hasPath;
        Vector3 target;
        public float speed = 3.5f;
        public bool isStopped;

        public Vector3 destination
        {
            get { return hasPath ? target : transform.position; }
            set { target = value; hasPath = true; }
        }

        internal void Walk(float dt)
        {
            if (!enabled || !hasPath || isStopped) return;
            Vector3 d = target - transform.position;
            d.y = 0;
            float step = speed * dt;
            transform.position += d.magnitude <= step ? d : d.normalized * step;
        }
    }
}
