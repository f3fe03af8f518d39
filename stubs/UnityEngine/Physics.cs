// Stand-in for the Unity engine, which can't be had here: sphere colliders and rays, rigid
// bodies, animation clips and state, and renderers.
using System.Collections.Generic;

namespace UnityEngine
{
    // A sphere round its object's position.
    public class Collider : Component
    {
        public float radius = 0.5f;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point, normal;
    }

    public static class Physics
    {
        // The nearest collider of an active object along the ray, passing over one that holds the origin.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
        {
            hit = new RaycastHit();
            var d = direction.normalized;
            float nearest = float.MaxValue;
            foreach (var o in Engine.objects)
            {
                var c = o.GetComponent<Collider>();
                if (c == null || !o.activeSelf) continue;
                var toCentre = o.transform.position - origin;
                float along = Vector3.Dot(toCentre, d), r2 = c.radius * c.radius;
                float miss = toCentre.sqrMagnitude - along * along;
                if (toCentre.sqrMagnitude <= r2 || along < 0 || miss > r2) continue;
                float distance = along - System.MathF.Sqrt(r2 - miss);
                if (distance >= nearest) continue;
                nearest = distance;
                hit.collider = c;
                hit.point = origin + d * distance;
                hit.normal = (hit.point - o.transform.position).normalized;
            }
            return hit.collider != null;
        }
    }

    [System.Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotation = 112, FreezeAll = 126
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public RigidbodyConstraints constraints;
        public Vector3 velocity;
        Vector3? move;

        public Vector3 position => transform.position;
        // Takes effect at the next fixed step, not at once.
        public void MovePosition(Vector3 position) => move = position;
        public void AddForce(Vector3 force) => velocity += force * Engine.FixedStep;

        internal void Step()
        {
            // Step itself moves only by velocity and reads no constraints, unlike Unity, which
            // also pulls a non-kinematic body down by gravity by default and honours frozen axes.
            if (move is Vector3 target) transform.position = target;
            else if (!isKinematic) transform.position += velocity * Engine.FixedStep;
            move = null;
        }
    }

    public class Animation : Component
    {
        string playing;
        public void Play(string clip) => playing = clip;
        /// <summary>
        /// Stays true until another clip is played, unlike Unity, where IsPlaying turns false once
        /// the clip ends.
        /// </summary>
        public bool IsPlaying(string clip) => playing == clip;
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> values = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => values[name] = value;
        public bool GetBool(string name) => values.TryGetValue(name, out var v) && v;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class LineRenderer : Renderer
    {
        readonly Vector3[] points = new Vector3[2];
        public void SetPosition(int index, Vector3 position) => points[index] = position;
        public Vector3 GetPosition(int index) => points[index];
    }
}
