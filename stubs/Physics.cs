// Stand-in for the engine's physics (Collider, CharacterController, Rigidbody, Physics.Raycast,
// collisions and triggers): own code, written from the scripts' calls. Every collider is an
// axis-aligned box centred on its object, size times localScale, rotation ignored.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Vector3 size = new Vector3(1, 1, 1);

        internal Vector3 Medio => new Vector3(size.x * transform.localScale.x, size.y * transform.localScale.y, size.z * transform.localScale.z) / 2;

        // Boxes that only touch do not overlap.
        internal bool Solapa(Collider otro)
        {
            Vector3 d = transform.position - otro.transform.position, a = Medio, b = otro.Medio;
            return Math.Abs(d.x) < a.x + b.x - 1e-4f && Math.Abs(d.y) < a.y + b.y - 1e-4f && Math.Abs(d.z) < a.z + b.z - 1e-4f;
        }
    }

    public class CharacterController : Collider
    {
        public bool isGrounded;

        public CharacterController()
        {
            size = new Vector3(0.6f, 2, 0.6f);
        }

        // The horizontal part, then the vertical part, each undone if it runs into a solid collider.
        public void Move(Vector3 motion)
        {
            Physics.Mover(this, new Vector3(motion.x, 0, motion.z), out _);
            isGrounded = !Physics.Mover(this, new Vector3(0, motion.y, 0), out _) && motion.y < 0;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        public bool useGravity = true;

        // Mass 1, one physics step of 0.02 s.
        public void AddForce(Vector3 force) => velocity += force * 0.02f;
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Transform transform => collider.transform;
    }

    public static class Physics
    {
        internal static HashSet<(Collider, Collider)> contactos = new HashSet<(Collider, Collider)>();

        // The nearest enabled collider that the ray enters within maxDistance; a collider that
        // holds the origin is skipped.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            Vector3 dir = direction.normalized;
            float mejor = maxDistance;
            foreach (Collider c in Colliders())
            {
                Vector3 centro = c.transform.position, medio = c.Medio;
                float entrada = float.NegativeInfinity, salida = float.PositiveInfinity;
                for (int k = 0; k < 3; k++)
                {
                    float desde = origin[k] - centro[k];
                    if (Math.Abs(dir[k]) < 1e-8f)
                    {
                        if (Math.Abs(desde) > medio[k]) salida = float.NegativeInfinity;
                        continue;
                    }
                    float t1 = (-medio[k] - desde) / dir[k], t2 = (medio[k] - desde) / dir[k];
                    entrada = Math.Max(entrada, Math.Min(t1, t2));
                    salida = Math.Min(salida, Math.Max(t1, t2));
                }
                if (entrada <= salida && entrada >= 0 && entrada <= mejor)
                {
                    mejor = entrada;
                    hitInfo.collider = c;
                }
            }
            return hitInfo.collider != null;
        }

        static IEnumerable<Collider> Colliders() => Motor.Activos().SelectMany(g => g.componentes.OfType<Collider>()).Where(c => c.enabled);

        static bool Cuerpo(GameObject g) => g.GetComponent<Rigidbody>() != null || g.GetComponent<CharacterController>() != null;

        // Moves a collider's object; the move is undone if it makes a new overlap with a solid
        // collider of another object, which is handed back.
        internal static bool Mover(Collider c, Vector3 d, out Collider choque)
        {
            List<Collider> solidos = Colliders().Where(o => !o.isTrigger && o.gameObject != c.gameObject).ToList();
            List<Collider> antes = solidos.Where(c.Solapa).ToList();
            c.transform.position += d;
            choque = solidos.FirstOrDefault(o => c.Solapa(o) && !antes.Contains(o));
            if (choque == null) return true;
            c.transform.position -= d;
            return false;
        }

        // The physics step: gravity and velocity for non-kinematic bodies, then the trigger pairs.
        internal static void Paso(float dt)
        {
            if (dt <= 0) return;
            foreach (Rigidbody rb in Motor.Activos().Select(g => g.GetComponent<Rigidbody>()).Where(rb => rb != null && !rb.isKinematic).ToList())
            {
                if (rb.useGravity) rb.velocity.y -= 9.81f * dt;
                Collider propio = rb.gameObject.componentes.OfType<Collider>().FirstOrDefault(c => c.enabled && !c.isTrigger);
                if (propio == null)
                    rb.transform.position += rb.velocity * dt;
                else if (!Mover(propio, rb.velocity * dt, out Collider otro))
                {
                    // A blocked move zeroes all three axes, so a body that lands on a box also
                    // loses its sideways speed; Unity's solver keeps the motion along the contact
                    // surface.
                    rb.velocity = Vector3.zero;
                    // OnCollisionStay is the only collision message here, sent only on a step
                    // whose move was blocked; Unity also sends OnCollisionEnter and
                    // OnCollisionExit.
                    Motor.Enviar(rb.gameObject, "OnCollisionStay", new Collision { gameObject = otro.gameObject });
                    Motor.Enviar(otro.gameObject, "OnCollisionStay", new Collision { gameObject = rb.gameObject });
                }
            }
            List<Collider> todos = Colliders().ToList();
            HashSet<(Collider, Collider)> ahora = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < todos.Count; i++)
                for (int j = i + 1; j < todos.Count; j++)
                {
                    Collider a = todos[i], b = todos[j];
                    if (a.gameObject != b.gameObject && (a.isTrigger || b.isTrigger) && (Cuerpo(a.gameObject) || Cuerpo(b.gameObject)) && a.Solapa(b))
                        ahora.Add((a, b));
                }
            // Enter and Exit are the only trigger messages in this stub; Unity also sends
            // OnTriggerStay on every step that a pair stays inside.
            foreach ((Collider a, Collider b) in ahora.Where(p => !contactos.Contains(p)).ToList())
            {
                Motor.Enviar(a.gameObject, "OnTriggerEnter", b);
                Motor.Enviar(b.gameObject, "OnTriggerEnter", a);
            }
            foreach ((Collider a, Collider b) in contactos.Where(p => !ahora.Contains(p) && todos.Contains(p.Item1) && todos.Contains(p.Item2)).ToList())
            {
                Motor.Enviar(a.gameObject, "OnTriggerExit", b);
                Motor.Enviar(b.gameObject, "OnTriggerExit", a);
            }
            contactos = ahora;
        }
    }
}
