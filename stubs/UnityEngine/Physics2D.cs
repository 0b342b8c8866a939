// Stand-in for Unity's 2D physics: rigidbodies, circle colliders, distance joints, trigger messages and OverlapCircleAll (no rotation, no solid collisions).
using System;
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
    public enum RigidbodyType2D { Dynamic, Kinematic }

    /// <summary>
    /// Dynamic bodies move by their velocity and forces; kinematic bodies only by their velocity and by
    /// code.
    /// </summary>
    public class Rigidbody2D : Component
    {
        internal RigidbodyType2D bodyType_;
        internal float drag_;
        [NonSerialized] internal Vector2 velocity_;
        [NonSerialized] internal Vector2 force;

        public bool isKinematic
        {
            get { return bodyType_ == RigidbodyType2D.Kinematic; }
            set { bodyType_ = value ? RigidbodyType2D.Kinematic : RigidbodyType2D.Dynamic; }
        }

        public Vector2 velocity { get { return velocity_; } set { velocity_ = value; } }

        public float drag { get { return drag_; } set { drag_ = Math.Max(value, 0f); } }

        public Vector2 position
        {
            get { return transform.position; }
            set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
        }

        internal bool IsDynamic { get { return bodyType_ == RigidbodyType2D.Dynamic; } }

        /// <summary>A force acts over the next step. Only dynamic bodies respond.</summary>
        public void AddForce(Vector2 force)
        {
            if (!IsDynamic) return;
            this.force += force;
        }
    }

    public abstract class Collider2D : Behaviour
    {
        internal bool isTrigger_;

        public bool isTrigger { get { return isTrigger_; } set { isTrigger_ = value; } }

        /// <summary>The Rigidbody2D on this object or the nearest parent, or null.</summary>
        public Rigidbody2D attachedRigidbody { get { return GetComponentInParent<Rigidbody2D>(); } }

        /// <summary>The world shape: a circle (center, radius).</summary>
        internal struct Shape
        {
            public Vector2 center;
            public float radius;

            public bool Overlaps(Shape o)
            {
                float r = radius + o.radius;
                return (center - o.center).sqrMagnitude < r * r;
            }
        }

        internal abstract Shape GetShape();
    }

    public class CircleCollider2D : Collider2D
    {
        internal float radius_ = 0.5f;

        public float radius { get { return radius_; } set { radius_ = Math.Max(value, 0f); } }

        internal override Shape GetShape()
        {
            Vector3 s = transform.lossyScale;
            return new Shape { center = transform.position, radius = radius_ * Math.Max(Math.Abs(s.x), Math.Abs(s.y)) };
        }
    }

    /// <summary>
    /// Keeps this object's body and the connected body at distance apart, or at most that far when
    /// maxDistanceOnly.
    /// </summary>
    public class DistanceJoint2D : Behaviour
    {
        public Rigidbody2D connectedBody;
        internal float distance_ = 1f;
        public bool maxDistanceOnly;

        public float distance { get { return distance_; } set { distance_ = Math.Max(value, 0.005f); } }

        internal void Solve()
        {
            Rigidbody2D a = GetComponent<Rigidbody2D>();
            Rigidbody2D b = connectedBody;
            if (a == null || b == null || !b.gameObject.activeInHierarchy) return;
            Vector2 d = b.position - a.position;
            float length = d.magnitude;

            float error = length - distance_;
            if (length < 1e-6f || (maxDistanceOnly && error <= 0) || Math.Abs(error) < 1e-6f) return;
            float wa = a.IsDynamic ? 1f : 0f;
            float wb = b.IsDynamic ? 1f : 0f;
            if (wa + wb == 0) return;

            // Positions: close the gap along the line between the bodies, shared between the dynamic ones.
            Vector2 n = d / length;
            if (wa > 0) a.position = a.position + n * (error * wa / (wa + wb));
            if (wb > 0) b.position = b.position - n * (error * wb / (wa + wb));

            // Velocities: drop the part that keeps stretching (or, when too close, squeezing) the joint.
            Vector2 va = a.velocity_, vb = b.velocity_;
            float apart = (vb.x - va.x) * n.x + (vb.y - va.y) * n.y;
            if ((error > 0 && apart > 0) || (error < 0 && apart < 0))
            {
                if (wa > 0) a.velocity_ += n * (apart * wa / (wa + wb));
                if (wb > 0) b.velocity_ -= n * (apart * wb / (wa + wb));
            }
        }
    }

    public static class Physics2D
    {
        /// <summary>Trigger pairs touching after the last step, in the order they began.</summary>
        static readonly List<Contact> contacts = new List<Contact>();

        struct Contact
        {
            public Collider2D a, b;
            public long key;
        }

        /// <summary>Enabled colliders on active objects, triggers included, that overlap the circle.</summary>
        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius)
        {
            Collider2D.Shape circle = new Collider2D.Shape { center = point, radius = radius };
            List<Collider2D> hits = new List<Collider2D>();
            foreach (Collider2D c in Object.FindObjectsOfType<Collider2D>())
                if (c.enabled && c.GetShape().Overlaps(circle)) hits.Add(c);
            return hits.ToArray();
        }

        /// <summary>Forgets the trigger pairs touching, as when a scene is loaded.</summary>
        internal static void Reset() { contacts.Clear(); }

        /// <summary>
        /// One step, run once a frame before Update: moves the bodies, solves the distance joints, then
        /// sends OnTriggerEnter2D / OnTriggerExit2D for trigger pairs that began or stopped touching.
        /// While time stands still (dt 0) nothing steps, as Unity runs no physics step then.
        /// </summary>
        internal static void Simulate(float dt)
        {
            if (dt <= 0) return;
            foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>()) Integrate(body, dt);
            foreach (DistanceJoint2D joint in Object.FindObjectsOfType<DistanceJoint2D>())
                if (joint.enabled) joint.Solve();
            UpdateTriggers(Array.FindAll(Object.FindObjectsOfType<Collider2D>(), c => c.enabled));
        }

        static void Integrate(Rigidbody2D body, float dt)
        {
            if (body.IsDynamic)
            {
                body.velocity_ += body.force * dt;
                body.velocity_ *= 1f / (1f + body.drag_ * dt);
            }
            body.force = Vector2.zero;
            if (body.velocity_.x != 0 || body.velocity_.y != 0) body.position = body.position + body.velocity_ * dt;
        }

        static void UpdateTriggers(Collider2D[] colliders)
        {
            int count = colliders.Length;
            Collider2D.Shape[] shapes = new Collider2D.Shape[count];
            int[] body = new int[count];
            bool[] trigger = new bool[count];
            float[] minX = new float[count], maxX = new float[count], minY = new float[count], maxY = new float[count];
            for (int i = 0; i < count; i++)
            {
                Collider2D.Shape s = shapes[i] = colliders[i].GetShape();
                Rigidbody2D rb = colliders[i].attachedRigidbody;
                body[i] = rb == null ? 0 : rb.GetInstanceID();
                trigger[i] = colliders[i].isTrigger_;
                minX[i] = s.center.x - s.radius;
                maxX[i] = s.center.x + s.radius;
                minY[i] = s.center.y - s.radius;
                maxY[i] = s.center.y + s.radius;
            }

            // Each collider on a body is tested against every other collider (a pair of two bodied
            // colliders once), first by bounding boxes, then by shape.
            List<Contact> now = new List<Contact>();
            HashSet<long> seen = new HashSet<long>();
            for (int i = 0; i < count; i++)
            {
                if (body[i] == 0) continue;
                for (int j = 0; j < count; j++)
                {
                    if (i == j || body[i] == body[j] || (body[j] != 0 && i > j) || (!trigger[i] && !trigger[j])) continue;
                    if (minX[i] >= maxX[j] || minX[j] >= maxX[i] || minY[i] >= maxY[j] || minY[j] >= maxY[i]) continue;
                    if (!shapes[i].Overlaps(shapes[j])) continue;
                    long key = Key(colliders[i], colliders[j]);
                    if (seen.Add(key)) now.Add(new Contact { a = colliders[i], b = colliders[j], key = key });
                }
            }

            HashSet<long> before = new HashSet<long>();
            foreach (Contact c in contacts) before.Add(c.key);
            List<Contact> ended = contacts.FindAll(c => !seen.Contains(c.key));
            List<Contact> begun = now.FindAll(c => !before.Contains(c.key));

            // The list is updated before any message, so a message handler sees a consistent state.
            contacts.RemoveAll(c => !seen.Contains(c.key));
            contacts.AddRange(begun);

            foreach (Contact c in ended)
            {
                Send(c.a, "OnTriggerExit2D", c.b);
                Send(c.b, "OnTriggerExit2D", c.a);
            }
            foreach (Contact c in begun)
            {
                Send(c.a, "OnTriggerEnter2D", c.b);
                Send(c.b, "OnTriggerEnter2D", c.a);
            }
        }

        static long Key(Collider2D a, Collider2D b)
        {
            int x = a.GetInstanceID(), y = b.GetInstanceID();
            return x < y ? ((long)x << 32) | (uint)y : ((long)y << 32) | (uint)x;
        }

        /// <summary>To every script on the collider's object, enabled or not; nothing to a destroyed one.</summary>
        static void Send(Collider2D to, string message, Collider2D other)
        {
            if (to == null || to.gameObject == null) return;
            foreach (MonoBehaviour script in to.gameObject.GetComponents<MonoBehaviour>())
                if (script != null) Host.Send(script, message, other);
        }
    }
}
