// Plain stand-in for the Unity engine, not Unity: colliders, Physics.Raycast, Rigidbody, CharacterController
// and NavMeshAgent, with Unity's names and meaning, as far as the scripts under src/ call them.
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
        internal virtual Vector3 boundsSize => Vector3.zero;

        // Axis-aligned bounds: the size times the transform's scale, centred on its position.
        Vector3 Extents()
        {
            Vector3 e = Vector3.Scale(boundsSize, transform.lossyScale) / 2;
            return new Vector3(Math.Abs(e.x), Math.Abs(e.y), Math.Abs(e.z));
        }

        internal bool Overlaps(Collider other) => Within(transform.position - other.transform.position, Extents() + other.Extents());

        internal bool Holds(Vector3 point) => Within(point - transform.position, Extents());

        static bool Within(Vector3 d, Vector3 e) => Math.Abs(d.x) < e.x && Math.Abs(d.y) < e.y && Math.Abs(d.z) < e.z;

        // Where a ray from outside enters the bounds, if it does.
        internal bool Hit(Vector3 origin, Vector3 direction, out float distance)
        {
            Vector3 c = transform.position, e = Extents();
            float near = 0, far = float.MaxValue;
            float[] o = { origin.x - c.x, origin.y - c.y, origin.z - c.z }, d = { direction.x, direction.y, direction.z }, h = { e.x, e.y, e.z };
            for (int i = 0; i < 3; i++)
            {
                if (d[i] == 0)
                {
                    if (Math.Abs(o[i]) > h[i]) { distance = 0; return false; }
                    continue;
                }
                float t1 = (-h[i] - o[i]) / d[i], t2 = (h[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            distance = near;
            return near <= far;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
        internal override Vector3 boundsSize => size;
    }

    public struct RaycastHit
    {
        public float distance;
    }

    public class Collision
    {
        public Collider collider;
    }

    public static class Physics
    {
        // The nearest active collider met within maxDistance, leaving out colliders that hold the origin.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit { distance = float.MaxValue };
            direction = direction.normalized;
            foreach (var c in Engine.Colliders())
                if (!c.Holds(origin) && c.Hit(origin, direction, out float d) && d <= maxDistance && d < hitInfo.distance)
                    hitInfo.distance = d;
            return hitInfo.distance <= maxDistance;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;

        internal void Step()
        {
            if (!isKinematic) transform.position += velocity * Time.deltaTime;
        }
    }

    public class CharacterController : Component
    {
        public bool isGrounded { get; private set; }

        // A collider below, within the downward part of the motion, stops it there.
        public void Move(Vector3 motion)
        {
            transform.position += new Vector3(motion.x, 0, motion.z);
            RaycastHit hit = default;
            isGrounded = motion.y < 0 && Physics.Raycast(transform.position, Vector3.down, out hit, -motion.y);
            transform.position += new Vector3(0, isGrounded ? -hit.distance : motion.y, 0);
        }
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public float acceleration = 8;
        public float baseOffset;
        public Vector3 destination { get; private set; }
        public bool hasPath { get; private set; }

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            hasPath = true;
            return true;
        }

        public void ResetPath() => hasPath = false;

        // Straight toward the destination at speed, stopping there.
        internal void Step()
        {
            if (!hasPath) return;
            Vector3 d = destination - transform.position;
            float step = speed * Time.deltaTime;
            transform.position = d.magnitude <= step ? destination : transform.position + d.normalized * step;
        }
    }
}
