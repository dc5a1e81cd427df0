// Stand-in for the Unity engine: plain 2D physics. Bodies move by velocity or MovePosition; boxes
// that start to overlap get OnTriggerEnter2D (if either is a trigger) or OnCollisionEnter2D, and
// OnTriggerExit2D when a trigger overlap ends. A child's box is part of its root's body.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        internal Vector2? moveTarget;
        public Vector2 position { get => transform.position; set => transform.position = new Vector3(value.x, value.y, transform.position.z); }
        public void MovePosition(Vector2 target) => moveTarget = target;
    }

    /// <summary>Only looked up by the scripts; no 3D physics runs.</summary>
    public class Rigidbody : Component { }

    /// <summary>A box of the given size centred on its object's position.</summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
        public bool isTrigger;

        internal bool Overlaps(Collider2D o)
        {
            Vector3 a = transform.position, b = o.transform.position;
            return System.Math.Abs(a.x - b.x) * 2 < size.x + o.size.x && System.Math.Abs(a.y - b.y) * 2 < size.y + o.size.y;
        }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
        public Collider2D collider { get; internal set; }
    }

    internal static class Physics2D
    {
        // Body pairs that touch, with whether the contact is a trigger one.
        static Dictionary<(GameObject, GameObject), bool> touching = new Dictionary<(GameObject, GameObject), bool>();

        internal static void Reset() => touching.Clear();

        internal static void Step()
        {
            foreach (var go in Engine.objects.ToList())
            {
                var rb = go.GetComponent<Rigidbody2D>();
                if (rb == null || !go.activeInHierarchy) continue;
                if (rb.moveTarget is Vector2 target) { rb.position = target; rb.moveTarget = null; }
                else rb.position = rb.position + rb.velocity * Time.fixedDeltaTime;
            }

            var bodies = new Dictionary<GameObject, List<Collider2D>>();
            foreach (var go in Engine.objects)
            {
                if (!go.activeInHierarchy) continue;
                var col = go.GetComponent<Collider2D>();
                if (col == null) continue;
                var root = go.transform.root.gameObject;
                if (!bodies.TryGetValue(root, out var list)) bodies[root] = list = new List<Collider2D>();
                list.Add(col);
            }
            var roots = bodies.Keys.ToList();
            var now = new Dictionary<(GameObject, GameObject), bool>();
            var entered = new List<((GameObject, GameObject) pair, bool trigger)>();
            for (int i = 0; i < roots.Count; i++)
                for (int j = i + 1; j < roots.Count; j++)
                {
                    GameObject a = roots[i], b = roots[j];
                    if (a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null) continue;
                    var key = (a, b);
                    bool was = touching.TryGetValue(key, out bool wasTrigger);
                    bool overlapEnabled = false, trigger = false, overlapAny = false;
                    foreach (var ca in bodies[a])
                        foreach (var cb in bodies[b])
                        {
                            if (!ca.Overlaps(cb)) continue;
                            overlapAny = true;
                            if (!ca.enabled || !cb.enabled) continue;
                            overlapEnabled = true;
                            trigger |= ca.isTrigger || cb.isTrigger;
                        }
                    // A contact goes on while the boxes overlap, even if one is switched off for a
                    // while; it starts only between enabled boxes.
                    if (was && overlapAny) now[key] = wasTrigger;
                    else if (overlapEnabled) { now[key] = trigger; entered.Add((key, trigger)); }
                }
            var ended = touching.Where(p => p.Value && !now.ContainsKey(p.Key)).Select(p => p.Key).ToList();
            touching = now;

            foreach (var (pair, trigger) in entered)
            {
                var (a, b) = pair;
                if (trigger)
                {
                    Deliver(a, "OnTriggerEnter2D", Face(b, bodies));
                    Deliver(b, "OnTriggerEnter2D", Face(a, bodies));
                }
                else
                {
                    Deliver(a, "OnCollisionEnter2D", new Collision2D { gameObject = b, collider = Face(b, bodies) });
                    Deliver(b, "OnCollisionEnter2D", new Collision2D { gameObject = a, collider = Face(a, bodies) });
                }
            }
            foreach (var (a, b) in ended)
            {
                if (!a.activeInHierarchy || !b.activeInHierarchy) continue;
                Deliver(a, "OnTriggerExit2D", Face(b, bodies));
                Deliver(b, "OnTriggerExit2D", Face(a, bodies));
            }
        }

        // The other side sees a body as its root: the root's own box if it has one.
        static Collider2D Face(GameObject root, Dictionary<GameObject, List<Collider2D>> bodies) =>
            root.GetComponent<Collider2D>() ?? bodies[root][0];

        static void Deliver(GameObject root, string message, object arg)
        {
            if (!root.activeInHierarchy) return;
            foreach (var mb in root.components.OfType<MonoBehaviour>().ToList())
                if (mb.enabled) Engine.Send(mb, message, arg);
        }
    }
}
