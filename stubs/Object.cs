// Stand-in for the engine's object model (Object, GameObject, Component, MonoBehaviour, Transform):
// own code, written from the scripts' calls. Every GameObject made is in the scene (Motor.Mundo)
// unless the host turns it into a prefab.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => Motor.Instanciar(original, position, rotation);

        public static void Destroy(Object obj) => Motor.Destruir(obj);
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> componentes = new List<Component>();
        internal bool destruido;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Motor.Mundo.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// The Transform is not kept in componentes, so GetComponent&lt;Transform&gt;() gives null
        /// in this stub, while Unity returns the object's transform.
        /// </summary>
        public T GetComponent<T>() where T : Component => componentes.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T componente = new T { gameObject = this };
            componentes.Add(componente);
            return componente;
        }

        /// <summary>
        /// Only the whole name is matched here; Unity's Find also takes a path with slashes through
        /// the hierarchy.
        /// </summary>
        public static GameObject Find(string name) => Motor.Activos().FirstOrDefault(g => g.name == name);

        /// <summary>
        /// A tag that was never declared just finds nothing in this stub, while Unity throws for a
        /// tag that is not defined.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Motor.Activos().FirstOrDefault(g => g.tag == tag);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Motor.Activos().Where(g => g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal Component Copiar(GameObject duenio)
        {
            Component copia = (Component)MemberwiseClone();
            copia.gameObject = duenio;
            return copia;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool despierto;
        internal bool iniciado;

        public static void print(object message) => Console.Error.WriteLine(message);
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        // Host side: the local position and rotation are kept when the parent is set.
        public Transform parent { get; set; }

        public Vector3 position
        {
            // The parent's scale is left out here; Unity scales localPosition by the parent's
            // scale before rotating it and adding the parent's position.
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value.Normalizado() : (Quaternion.Inverse(parent.rotation) * value.Normalizado()).Normalizado();
        }

        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 up => rotation * Vector3.up;

        public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = (localRotation * Quaternion.Euler(xAngle, yAngle, zAngle)).Normalizado();

        public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 hacia = worldPosition - position;
            if (hacia.magnitude > 1e-6f) rotation = Quaternion.LookRotation(hacia, Vector3.up);
        }

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
    }
}
