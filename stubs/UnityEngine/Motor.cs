// Stand-in for the Unity engine, not the engine: the frame loop. Motor is the host's alone, not Unity's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Motor
    {
        // Host-only: builds the scene that SceneManager.LoadScene names.
        public static Action<string> construirEscena;
        // Host-only: set by Application.Quit.
        public static bool salir;
        internal static readonly HashSet<KeyCode> teclas = new();
        internal static readonly List<GameObject> objetos = new();
        internal static readonly List<(MonoBehaviour dueno, string metodo, double hora)> invocaciones = new();
        internal static readonly List<Rutina> rutinas = new();
        internal static readonly List<(Object objeto, double hora)> destrucciones = new();
        internal static double tiempo;
        internal static string escenaPendiente;
        private static HashSet<(Collider2D, Collider2D)> solapados = new();

        internal class Rutina
        {
            public MonoBehaviour dueno;
            public IEnumerator pasos;
            public double hora;
        }

        // Host-only: a prefab is not live in the scene (no Awake, Update or triggers) until it is instantiated.
        public static GameObject Prefab()
        {
            return new GameObject { prefab = true };
        }

        // Host-only: runs frames with these keys held.
        public static void Correr(int fotogramas, params KeyCode[] pulsadas)
        {
            teclas.UnionWith(pulsadas);
            for (int i = 0; i < fotogramas; i++)
            {
                Fotograma();
            }
            teclas.Clear();
        }

        internal static List<T> Vivos<T>()
        {
            return objetos.Where(o => o.activeInHierarchy).SelectMany(o => o.componentes.OfType<T>()).ToList();
        }

        internal static void Llamar(object destino, string metodo, params object[] argumentos)
        {
            destino.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(destino, argumentos);
        }

        internal static void Avanzar(Rutina rutina)
        {
            if (!rutina.dueno || !rutina.pasos.MoveNext())
            {
                rutinas.Remove(rutina);
                return;
            }
            rutina.hora = tiempo + (rutina.pasos.Current is WaitForSeconds espera ? espera.segundos : 0);
        }

        static void Fotograma()
        {
            // FixedUpdate, LateUpdate, OnEnable and OnTriggerExit2D are never called here, unlike
            // Unity.
            tiempo += Time.deltaTime;
            foreach (var script in Vivos<MonoBehaviour>().Where(s => s.enabled))
            {
                if (!script.iniciado)
                {
                    script.iniciado = true;
                    Llamar(script, "Start");
                }
                Llamar(script, "Update");
            }
            foreach (var invocacion in invocaciones.Where(i => i.hora <= tiempo).ToList())
            {
                invocaciones.Remove(invocacion);
                if (invocacion.dueno)
                {
                    Llamar(invocacion.dueno, invocacion.metodo);
                }
            }
            foreach (var rutina in rutinas.Where(r => r.hora <= tiempo).ToList())
            {
                Avanzar(rutina);
            }
            // Bodies move only by their velocity: no gravity, mass or collision response, unlike a
            // dynamic Rigidbody2D in Unity.
            foreach (var cuerpo in Vivos<Rigidbody2D>())
            {
                var p = cuerpo.transform.position;
                cuerpo.transform.position = new Vector3(p.x + cuerpo.velocity.x * Time.deltaTime, p.y + cuerpo.velocity.y * Time.deltaTime, p.z);
            }
            // Each ordered pair (a, b) that began to overlap calls OnTriggerEnter2D(b) on a's scripts.
            var cajas = Vivos<Collider2D>();
            var ahora = new HashSet<(Collider2D, Collider2D)>();
            // Unlike Unity, neither isTrigger nor a Rigidbody2D is needed: any two live boxes that
            // start to overlap send the call, and the scripts on both objects get it.
            foreach (var a in cajas)
            {
                foreach (var b in cajas.Where(b => b.gameObject != a.gameObject && Solapan(a, b)))
                {
                    if (ahora.Add((a, b)) && !solapados.Contains((a, b)))
                    {
                        foreach (var script in a.gameObject.componentes.OfType<MonoBehaviour>().ToList())
                        {
                            Llamar(script, "OnTriggerEnter2D", b);
                        }
                    }
                }
            }
            solapados = ahora;
            foreach (var destruccion in destrucciones.Where(d => d.hora <= tiempo).ToList())
            {
                destrucciones.Remove(destruccion);
                Quitar(destruccion.objeto);
            }
            if (escenaPendiente != null)
            {
                var nombre = escenaPendiente;
                escenaPendiente = null;
                foreach (var objeto in objetos.Where(o => !o.conservar).ToList())
                {
                    Quitar(objeto);
                }
                construirEscena(nombre);
            }
        }

        static bool Solapan(Collider2D a, Collider2D b)
        {
            Vector3 p = a.transform.position, q = b.transform.position;
            return Math.Abs(p.x - q.x) * 2 < a.size.x + b.size.x && Math.Abs(p.y - q.y) * 2 < a.size.y + b.size.y;
        }

        /// <summary>
        /// Scripts get no OnDestroy call here, unlike Unity.
        /// </summary>
        static void Quitar(Object objeto)
        {
            objeto.destruido = true;
            if (objeto is Component componente)
            {
                componente.gameObject.componentes.Remove(componente);
            }
            if (objeto is GameObject juego)
            {
                objetos.Remove(juego);
                juego.componentes.ForEach(c => c.destruido = true);
                juego.transform.hijos.ForEach(h => Quitar(h.gameObject));
            }
        }
    }
}
