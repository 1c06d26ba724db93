// Host side of the engine stand-in: the scene's objects, prefabs, the frame loop and the messages
// found by name, as the engine's player runs them. Own code, not the engine's.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Motor
    {
        public static readonly List<GameObject> Mundo = new List<GameObject>();
        static readonly List<GameObject> porDestruir = new List<GameObject>();
        static double reloj;
        static readonly Dictionary<(Type, string), MethodInfo> mensajes = new Dictionary<(Type, string), MethodInfo>();

        // Empties the world, as loading a new scene does.
        public static void Reiniciar()
        {
            Mundo.Clear();
            porDestruir.Clear();
            reloj = 0;
            Physics.contactos.Clear();
            Time.timeScale = 1;
            Input.Limpiar();
            UnityEngine.SceneManagement.SceneManager.EscenaPedida = null;
        }

        // A template: built inactive and kept out of the scene; Instantiate copies it.
        public static GameObject Prefab(GameObject plantilla)
        {
            Mundo.Remove(plantilla);
            plantilla.SetActive(false);
            return plantilla;
        }

        // One frame: Awake, Start, Update of the active behaviours in creation order, then the
        // physics step, then the objects passed to Destroy are removed. deltaTime is dt times
        // timeScale, read off the game clock as the engine does.
        public static void Fotograma(float dt)
        {
            float antes = (float)reloj;
            reloj += dt * Time.timeScale;
            Time.deltaTime = (float)reloj - antes;
            List<MonoBehaviour> activos = Activos().SelectMany(g => g.componentes.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour b in activos.Where(b => !b.despierto && b.gameObject.activeInHierarchy))
            {
                b.despierto = true;
                Mensaje(b, "Awake");
            }
            foreach (MonoBehaviour b in activos.Where(b => !b.iniciado && b.gameObject.activeInHierarchy))
            {
                b.iniciado = true;
                Mensaje(b, "Start");
            }
            foreach (MonoBehaviour b in activos.Where(b => b.iniciado && b.gameObject.activeInHierarchy))
                Mensaje(b, "Update");
            Physics.Paso(Time.deltaTime);
            foreach (GameObject g in porDestruir) Mundo.Remove(g);
            porDestruir.Clear();
        }

        // The objects active in the scene, in creation order.
        public static IEnumerable<GameObject> Activos() => Mundo.Where(g => g.activeInHierarchy);

        internal static GameObject Instanciar(GameObject original, Vector3 posicion, Quaternion rotacion)
        {
            GameObject copia = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copia.transform.localScale = original.transform.localScale;
            copia.transform.position = posicion;
            copia.transform.rotation = rotacion;
            foreach (Component c in original.componentes) copia.componentes.Add(c.Copiar(copia));
            return copia;
        }

        internal static void Destruir(Object objeto)
        {
            if (objeto is GameObject g && !g.destruido)
            {
                g.destruido = true;
                porDestruir.Add(g);
            }
        }

        // Sends a message to every behaviour of an active object, as SendMessage does.
        internal static void Enviar(GameObject g, string nombre, object argumento)
        {
            if (!g.activeInHierarchy) return;
            foreach (MonoBehaviour b in g.componentes.OfType<MonoBehaviour>().ToList()) Mensaje(b, nombre, argumento);
        }

        static void Mensaje(MonoBehaviour b, string nombre, params object[] argumentos)
        {
            (Type, string) clave = (b.GetType(), nombre + argumentos.Length);
            if (!mensajes.TryGetValue(clave, out MethodInfo metodo))
            {
                metodo = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == nombre && m.GetParameters().Length == argumentos.Length);
                mensajes[clave] = metodo;
            }
            try
            {
                metodo?.Invoke(b, argumentos);
            }
            catch (TargetInvocationException e)
            {
                Exception causa = e.InnerException;
                Console.Error.WriteLine(b.GetType().Name + "." + nombre + " on " + b.name + ": " + causa.GetType().Name + ": " + causa.Message);
            }
        }
    }
}
