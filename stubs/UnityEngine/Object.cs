// Stand-in for the Unity engine, not the engine: objects and components, with only what src/ and the host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destruido;

        public static void Destroy(Object obj, float t = 0f)
        {
            Motor.destrucciones.Add((obj, Motor.tiempo + t));
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as Component)?.gameObject ?? (GameObject)target).conservar = true;
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copia = Copiar(original);
            copia.transform.position = position;
            Despertar(copia);
            return copia;
        }

        public static T[] FindObjectsOfType<T>()
        {
            return Motor.Vivos<T>().ToArray();
        }

        static GameObject Copiar(GameObject original)
        {
            var copia = new GameObject { tag = original.tag, active = original.active };
            copia.transform.position = original.transform.position;
            foreach (var c in original.componentes)
            {
                var nuevo = (Component)c.MemberwiseClone();
                nuevo.gameObject = copia;
                copia.componentes.Add(nuevo);
            }
            foreach (var hijo in original.transform.hijos)
            {
                Copiar(hijo.gameObject).transform.parent = copia.transform;
            }
            return copia;
        }

        static void Despertar(GameObject objeto)
        {
            if (!objeto.activeInHierarchy)
            {
                return;
            }
            foreach (var c in objeto.componentes.ToList())
            {
                Motor.Llamar(c, "Awake");
            }
            foreach (var hijo in objeto.transform.hijos.ToList())
            {
                Despertar(hijo.gameObject);
            }
        }

        // A destroyed object counts as null, as in Unity.
        public static implicit operator bool(Object o)
        {
            return !ReferenceEquals(o, null) && !o.destruido;
        }

        public static bool operator ==(Object a, Object b)
        {
            return a ? ReferenceEquals(a, b) : !b;
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool active = true;
        public readonly Transform transform;
        internal bool prefab;
        internal bool conservar;
        internal readonly List<Component> componentes = new();

        public GameObject()
        {
            transform = new Transform { gameObject = this };
            Motor.objetos.Add(this);
        }

        public GameObject gameObject => this;

        public bool activeInHierarchy => active && !prefab && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag)
        {
            return Motor.objetos.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
        }

        /// <summary>
        /// Only the flag changes: no Awake, OnEnable or OnDisable runs, unlike Unity, which calls
        /// them when an object is switched on or off.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public T GetComponent<T>()
        {
            return componentes.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        // RequireComponent adds the required component first; an active object runs Awake at once.
        public Component AddComponent(Type tipo)
        {
            foreach (RequireComponent r in tipo.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!componentes.Any(r.tipo.IsInstanceOfType))
                {
                    AddComponent(r.tipo);
                }
            }
            var c = (Component)Activator.CreateInstance(tipo);
            c.gameObject = this;
            componentes.Add(c);
            if (activeInHierarchy)
            {
                Motor.Llamar(c, "Awake");
            }
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public bool CompareTag(string tag)
        {
            return gameObject.CompareTag(tag);
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// position has no link to parent here, so moving a parent leaves its children in place,
        /// unlike Unity's world position.
        /// </summary>
        public Vector3 position;
        internal readonly List<Transform> hijos = new();
        private Transform padre;

        public Transform parent
        {
            get => padre;
            set
            {
                padre?.hijos.Remove(this);
                padre = value;
                value?.hijos.Add(this);
            }
        }

        public Transform GetChild(int index)
        {
            return hijos[index];
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool iniciado;

        public void Invoke(string methodName, float time)
        {
            Motor.invocaciones.Add((this, methodName, Motor.tiempo + time));
        }

        public void StartCoroutine(IEnumerator routine)
        {
            var rutina = new Motor.Rutina { dueno = this, pasos = routine };
            Motor.rutinas.Add(rutina);
            Motor.Avanzar(rutina);
        }
    }
}
