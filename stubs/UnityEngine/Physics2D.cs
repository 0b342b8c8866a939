// Stand-in for Unity's 2D physics: rigidbodies, circle and box colliders, distance joints, trigger messages and OverlapCircleAll (no rotation, no solid collisions).
using System;
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
    public enum RigidbodyType2D { Dynamic, Kinematic, Static }

    public enum ForceMode2D { Force, Impulse }

    /// <summary>
    /// Dynamic bodies move by their velocity, forces and gravity; kinematic bodies only by their velocity
    /// and by code; static bodies not at all.
    /// </summary>
    public class Rigidbody2D : Component
    {
        internal RigidbodyType2D bodyType_;
        internal float mass_ = 1f;
        internal float drag_;
        internal float gravityScale_ = 1f;
        [NonSerialized] internal Vector2 velocity_;
        [NonSerialized] internal Vector2 force;

        public bool isKinematic
        {
            get { return bodyType_ == RigidbodyType2D.Kinematic; }
            set { bodyType_ = value ? RigidbodyType2D.Kinematic : RigidbodyType2D.Dynamic; }
        }

        public Vector2 velocity { get { return velocity_; } set { velocity_ = value; } }

        public float mass { get { return mass_; } set { mass_ = Math.Max(value, 0.0001f); } }

        public float drag { get { return drag_; } set { drag_ = Math.Max(value, 0f); } }

        public float gravityScale { get { return gravityScale_; } set { gravityScale_ = value; } }

        public Vector2 position
        {
            get { return transform.position; }
            set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
        }

        internal bool IsDynamic { get { return bodyType_ == RigidbodyType2D.Dynamic; } }

        /// <summary>A force acts over the next step; an impulse changes the velocity at once. Only dynamic bodies respond.</summary>
        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            if (!IsDynamic) return;
            if (mode == ForceMode2D.Impulse) velocity_ += force / mass_;
            else this.force += force;
        }
    }

    public abstract class Collider2D : Behaviour
    {
        internal bool isTrigger_;
        internal Vector2 offset_;

        public bool isTrigger { get { return isTrigger_; } set { isTrigger_ = value; } }

        public Vector2 offset { get { return offset_; } set { offset_ = value; } }

        /// <summary>The Rigidbody2D on this object or the nearest parent, or null.</summary>
        public Rigidbody2D attachedRigidbody { get { return GetComponentInParent<Rigidbody2D>(); } }

        public Bounds bounds
        {
            get
            {
                Shape s = GetShape();
                Vector2 half = s.circle ? new Vector2(s.radius, s.radius) : s.half;
                return new Bounds(new Vector3(s.center.x, s.center.y, transform.position.z), new Vector3(half.x * 2, half.y * 2, 0));
            }
        }

        /// <summary>The world shape: a circle (center, radius) or an axis-aligned box (center, half size).</summary>
        internal struct Shape
        {
            public bool circle;
            public Vector2 center;
            public float radius;
            public Vector2 half;

            public bool Overlaps(Shape o)
            {
                if (circle && o.circle)
                {
                    float r = radius + o.radius;
                    return (center - o.center).sqrMagnitude < r * r;
                }
                if (circle) return o.Overlaps(this);
                if (o.circle)
                {
                    float dx = Math.Max(Math.Abs(o.center.x - center.x) - half.x, 0f);
                    float dy = Math.Max(Math.Abs(o.center.y - center.y) - half.y, 0f);
                    return (dx == 0 && dy == 0) || dx * dx + dy * dy < o.radius * o.radius;
                }
                return Math.Abs(center.x - o.center.x) < half.x + o.half.x && Math.Abs(center.y - o.center.y) < half.y + o.half.y;
            }
        }

        internal abstract Shape GetShape();

        internal Vector2 WorldCenter(Vector3 scale) { Vector3 p = transform.position; return new Vector2(p.x + offset_.x * scale.x, p.y + offset_.y * scale.y); }
    }

    public class CircleCollider2D : Collider2D
    {
        internal float radius_ = 0.5f;

        public float radius { get { return radius_; } set { radius_ = Math.Max(value, 0f); } }

        internal override Shape GetShape()
        {
            Vector3 s = transform.lossyScale;
            return new Shape { circle = true, center = WorldCenter(s), radius = radius_ * Math.Max(Math.Abs(s.x), Math.Abs(s.y)) };
        }
    }

    public class BoxCollider2D : Collider2D
    {
        internal Vector2 size_ = Vector2.one;

        public Vector2 size { get { return size_; } set { size_ = value; } }

        internal override Shape GetShape()
        {
            Vector3 s = transform.lossyScale;
            return new Shape { center = WorldCenter(s), half = new Vector2(Math.Abs(size_.x * s.x) / 2, Math.Abs(size_.y * s.y) / 2) };
        }
    }

    /// <summary>
    /// Keeps this object's body and the connected body (or, without one, the world point connectedAnchor)
    /// at distance apart, or at most that far when maxDistanceOnly. Anchors are in each body's local space.
    /// With autoConfigureDistance the distance is taken from the bodies' positions the first time the joint runs.
    /// </summary>
    public class DistanceJoint2D : Behaviour
    {
        public Rigidbody2D connectedBody;
        public Vector2 anchor;
        public Vector2 connectedAnchor;
        internal float distance_ = 1f;
        public bool maxDistanceOnly;
        public bool autoConfigureDistance = true;
        [NonSerialized] bool configured;

        public float distance { get { return distance_; } set { distance_ = Math.Max(value, 0.005f); } }

        internal void Solve()
        {
            Rigidbody2D a = GetComponent<Rigidbody2D>();
            Rigidbody2D b = connectedBody;
            if (a == null || (!(b is null) && (b == null || !b.gameObject.activeInHierarchy))) return;
            Vector2 pa = a.transform.TransformPoint(anchor);
            Vector2 pb = b != null ? (Vector2)b.transform.TransformPoint(connectedAnchor) : connectedAnchor;
            Vector2 d = pb - pa;
            float length = d.magnitude;
            if (autoConfigureDistance && !configured) distance = length;
            configured = true;

            float error = length - distance_;
            if (length < 1e-6f || (maxDistanceOnly && error <= 0) || Math.Abs(error) < 1e-6f) return;
            float wa = a.IsDynamic ? 1f / a.mass_ : 0f;
            float wb = b != null && b.IsDynamic ? 1f / b.mass_ : 0f;
            if (wa + wb == 0) return;

            // Positions: close the gap along the line between the anchors, shared by inverse mass.
            Vector2 n = d / length;
            if (wa > 0) a.position = a.position + n * (error * wa / (wa + wb));
            if (wb > 0) b.position = b.position - n * (error * wb / (wa + wb));

            // Velocities: drop the part that keeps stretching (or, when too close, squeezing) the joint.
            Vector2 va = a.velocity_, vb = b != null ? b.velocity_ : Vector2.zero;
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
        public static Vector2 gravity = new Vector2(0f, -9.81f);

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
            Collider2D.Shape circle = new Collider2D.Shape { circle = true, center = point, radius = radius };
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
            if (body.bodyType_ == RigidbodyType2D.Static) return;
            if (body.IsDynamic)
            {
                body.velocity_ += (body.force / body.mass_ + gravity * body.gravityScale_) * dt;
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
                float hx = s.circle ? s.radius : s.half.x, hy = s.circle ? s.radius : s.half.y;
                minX[i] = s.center.x - hx;
                maxX[i] = s.center.x + hx;
                minY[i] = s.center.y - hy;
                maxY[i] = s.center.y + hy;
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
