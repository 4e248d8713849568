// Stand-in for the Unity engine (not the engine): orthographic cameras, axis-aligned box colliders,
// ray casts, trigger contacts and simple moving bodies.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        internal virtual void Bounds(out Vector3 min, out Vector3 max) { min = max = transform.position; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        // The box is scaled with its object and stays axis-aligned.
        internal override void Bounds(out Vector3 min, out Vector3 max)
        {
            Vector3 s = transform.lossyScale;
            Vector3 c = transform.position + Vector3.Scale(s, center);
            Vector3 h = Vector3.Scale(s, size) / 2;
            h = new Vector3(Math.Abs(h.x), Math.Abs(h.y), Math.Abs(h.z));
            min = c - h;
            max = c + h;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;
        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
        public void AddForce(Vector3 force) { velocity += force / mass * Engine.deltaTime; }
    }

    public class ConstantForce : Component
    {
        public Vector3 force;
    }

    public static class Physics
    {
        static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

        static List<Collider> Live()
        {
            return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>())
                .Where(c => c && c.enabled).ToList();
        }

        public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
        {
            hit = new RaycastHit();
            float best = distance;
            foreach (Collider c in Live())
            {
                c.Bounds(out Vector3 min, out Vector3 max);
                if (Slab(ray.origin.x, ray.direction.x, min.x, max.x, out float n1, out float f1) &&
                    Slab(ray.origin.y, ray.direction.y, min.y, max.y, out float n2, out float f2) &&
                    Slab(ray.origin.z, ray.direction.z, min.z, max.z, out float n3, out float f3))
                {
                    // A box that holds the ray origin is hit at distance 0 here. Unity's ray casts
                    // do not detect colliders the ray starts inside.
                    float near = Math.Max(0, Math.Max(n1, Math.Max(n2, n3))), far = Math.Min(f1, Math.Min(f2, f3));
                    if (near <= far && near <= best && !(hit.collider && near == best))
                    {
                        best = near;
                        hit = new RaycastHit { collider = c, distance = near, point = ray.origin + ray.direction * near };
                    }
                }
            }
            return hit.collider;
        }

        static bool Slab(float o, float d, float min, float max, out float near, out float far)
        {
            if (Math.Abs(d) < 1e-9)
            {
                near = float.NegativeInfinity;
                far = float.PositiveInfinity;
                return o >= min && o <= max;
            }
            float a = (min - o) / d, b = (max - o) / d;
            near = Math.Min(a, b);
            far = Math.Max(a, b);
            return true;
        }

        // Moves the bodies, then tells both objects when two boxes, one of them a trigger, start or
        // stop overlapping.
        internal static void Step(float dt)
        {
            // Velocity changes only through AddForce and ConstantForce, with no gravity; a Unity
            // Rigidbody falls under gravity by default.
            foreach (Rigidbody body in Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.rigidbody).Where(r => r).ToList())
            {
                ConstantForce f = body.constantForce;
                if (f) body.velocity += f.force / body.mass * dt;
                body.transform.position += body.velocity * dt;
            }
            List<Collider> live = Live();
            var now = new HashSet<(Collider, Collider)>();
            // Trigger messages go out for any overlapping pair that includes a trigger, even when
            // neither object has a Rigidbody. Unity sends them only when at least one of the two
            // has one.
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                    if ((live[i].isTrigger || live[j].isTrigger) && live[i].gameObject != live[j].gameObject && Overlap(live[i], live[j]))
                        now.Add((live[i], live[j]));
            foreach (var pair in now.Where(p => !contacts.Contains(p)).ToList()) Tell(pair, "OnTriggerEnter");
            foreach (var pair in contacts.Where(p => !now.Contains(p) && live.Contains(p.Item1) && live.Contains(p.Item2)).ToList()) Tell(pair, "OnTriggerExit");
            contacts = now;
        }

        static bool Overlap(Collider a, Collider b)
        {
            a.Bounds(out Vector3 amin, out Vector3 amax);
            b.Bounds(out Vector3 bmin, out Vector3 bmax);
            return amin.x <= bmax.x && bmin.x <= amax.x && amin.y <= bmax.y && bmin.y <= amax.y && amin.z <= bmax.z && bmin.z <= amax.z;
        }

        static void Tell((Collider, Collider) pair, string message)
        {
            pair.Item1.gameObject.SendMessage(message, pair.Item2);
            pair.Item2.gameObject.SendMessage(message, pair.Item1);
        }
    }

    // An orthographic camera looking along +z: one world unit is one pixel at the default size.
    public class Camera : Behaviour
    {
        public float orthographicSize = Screen.height / 2f;

        public static Camera[] allCameras { get { return Engine.behaviours.OfType<Camera>().Where(c => c.Running).ToArray(); } }

        public static Camera mainCamera
        {
            // With no camera tagged MainCamera this falls back to any running camera, whereas
            // Unity's Camera.main gives null.
            get { return allCameras.FirstOrDefault(c => c.tag == "MainCamera") ?? allCameras.FirstOrDefault(); }
        }

        float UnitsPerPixel { get { return 2 * orthographicSize / Screen.height; } }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / UnitsPerPixel + Screen.width / 2f, (p.y - c.y) / UnitsPerPixel + Screen.height / 2f, p.z - c.z);
        }

        public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), Vector3.forward); }
    }
}
