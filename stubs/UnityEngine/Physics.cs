// Stands in for the Unity engine's physics: box colliders, the ray cast and the contacts delivered to a body.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    /// <summary>An axis-aligned box around the object's position.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public class WheelCollider : Collider
    {
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public class Collision
    {
        public GameObject gameObject;

        public Collision(GameObject other)
        {
            gameObject = other;
        }

        public Transform transform { get { return gameObject.transform; } }
    }

    public static class Physics
    {
        internal static List<KeyValuePair<GameObject, Collider>> contacts = new List<KeyValuePair<GameObject, Collider>>();

        /// <summary>The nearest box the ray enters; a box that the ray starts inside is not met.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float nearest = float.MaxValue;
            foreach (BoxCollider box in Object.FindObjectsOfType<BoxCollider>().Where(b => b.enabled))
            {
                Vector3 min = box.transform.position + box.center - box.size / 2f;
                Vector3 max = box.transform.position + box.center + box.size / 2f;
                float enter = 0f, leave = float.MaxValue;
                bool inside = true;
                for (int axis = 0; axis < 3; axis++)
                {
                    float o = ray.origin[axis], d = ray.direction[axis], lo = min[axis], hi = max[axis];
                    inside &= o > lo && o < hi;
                    if (Math.Abs(d) < 1e-6f)
                    {
                        if (o < lo || o > hi)
                        {
                            leave = -1f;
                        }
                        continue;
                    }
                    float t1 = (lo - o) / d, t2 = (hi - o) / d;
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    leave = Math.Min(leave, Math.Max(t1, t2));
                }
                if (!inside && enter <= leave && enter < nearest)
                {
                    nearest = enter;
                    hitInfo = new RaycastHit { collider = box };
                }
            }
            return hitInfo.collider != null;
        }

        /// <summary>The body enters a trigger: OnTriggerEnter now, OnTriggerStay at each physics step until it leaves.</summary>
        public static void Enter(GameObject body, Collider trigger)
        {
            contacts.Add(new KeyValuePair<GameObject, Collider>(body, trigger));
            body.SendMessage("OnTriggerEnter", trigger);
        }

        /// <summary>The body leaves a trigger that it entered: OnTriggerExit now.</summary>
        public static void Exit(GameObject body, Collider trigger)
        {
            contacts.RemoveAll(c => c.Key == body && c.Value == trigger);
            body.SendMessage("OnTriggerExit", trigger);
        }

        /// <summary>The body collides with another: OnCollisionEnter now.</summary>
        public static void Collide(GameObject body, GameObject other)
        {
            body.SendMessage("OnCollisionEnter", new Collision(other));
        }
    }
}
