// The host's scenes: Unity's part, built in code when SceneManager.LoadScene names them. Art is blank.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Construir builds each scene by name when the engine asks; buttons and the printed view come by
/// reflection over the live scripts.
/// </summary>
public static class Escenas
{
    /// <summary>
    /// Name of the scene last built; it changes only in the frame after LoadScene, when Construir
    /// runs, and Describir prints it first.
    /// </summary>
    public static string escena;

    /// <summary>
    /// The hook is set first because LoadScene only records the name; the frame run here drops
    /// every object not kept across loads, then builds the new scene, whose scripts have had Awake
    /// but not Start.
    /// </summary>
    public static void Cargar(string nombre)
    {
        Motor.construirEscena = Construir;
        SceneManager.LoadScene(nombre);
        Motor.Correr(1);
    }

    static void Construir(string nombre)
    {
        escena = nombre;
        switch (nombre)
        {
            case "1_Inicio":
                Crear(typeof(Puntuacion), typeof(BotonJugarEscenarios), typeof(BotonControles), typeof(BotonCreditos), typeof(BotonSalir));
                break;
            case "2_Escenarios":
                Crear(typeof(BotonParque), typeof(BotonCiudad), typeof(BotonHabitacion), typeof(BotonEspacio), typeof(BotonMenuPrincipal));
                break;
            case "3_Medieval":
                Crear(typeof(BotonMuralla), typeof(BotonCastillo), typeof(BotonMenuPrincipal));
                break;
            case "4_Controles":
            case "5_Creditos":
                Crear(typeof(BotonVolver), typeof(BotonMenuPrincipal));
                break;
            case "3_Pausa":
                Crear(typeof(Escenarios));
                break;
            case "8_GameOver":
                Crear(typeof(Escenarios));
                var final = new GameObject().AddComponent<MonedasTiempoText>();
                Poner(final, "monedasFinal", Texto(""));
                Poner(final, "tiempoFinal", Texto("PUNTUACION"));
                break;
            case "1_Parque":
            case "2_City":
            case "3_Room":
            case "4_Space":
                Nivel(typeof(Control));
                break;
            case "6_Muralla":
            case "7_Castillo":
                Nivel(typeof(Mestre));
                break;
        }
    }

    static void Nivel(Type andar)
    {
        Crear(typeof(Puntuacion), typeof(GameManager));
        // FindWithTag and Describir find the player by this tag; its 1 by 1 box at y = -3 spans y
        // -3.5 to -2.5.
        var jugador = Caja(new GameObject { tag = "Player" }, -3, 1, 1);
        jugador.AddComponent<SpriteRenderer>();
        jugador.AddComponent<Animator>();
        jugador.AddComponent(andar);
        var generador = new GameObject().AddComponent<GeneradorObjetos>();
        generador.transform.position = new Vector3(0, 4, 0);
        generador.fallSpeed = 3;
        generador.spawnDistance = 3;
        // Each tag goes through Prefab, so the spawner holds inert templates that come alive only
        // as instantiated copies.
        generador.sprites = new[] { "Moneda", "Comida", "Corazon", "Bomba", "Pocion", "Roca" }.Select(Prefab).ToArray();
        Caja(new GameObject(), -7, 40, 1).AddComponent<EliminaObjetos>();
        var ui = new GameObject().AddComponent<UIController>();
        Poner(ui, "textoMonedas", Texto("0"));
        Poner(ui, "textoComida", Texto("0"));
        var corazones = new GameObject();
        ui.corazones = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            ui.corazones[i] = new GameObject();
            ui.corazones[i].transform.parent = corazones.transform;
        }
        // Created after the other texts, and Describir lists texts in the order their objects were
        // created, so the time comes last.
        Texto("Tiempo: 0").gameObject.AddComponent<Tiempo>();
    }

    static GameObject Prefab(string tag)
    {
        var objeto = Caja(Motor.Prefab(), 0, 0.5f, 0.5f);
        objeto.tag = tag;
        objeto.AddComponent<SpriteRenderer>();
        objeto.AddComponent<Rigidbody2D>();
        Poner(objeto.AddComponent<Objeto>(), "sonido", new AudioClip());
        if (tag == "Bomba")
        {
            // Only Bomba gets an inactive child; the tests expect it active after a bomb is
            // caught, and copies keep its active flag.
            new GameObject { active = false }.transform.parent = objeto.transform;
        }
        return objeto;
    }

    /// <summary>
    /// The box is centred on the object at x = 0, so ancho and alto are full width and height: a
    /// width of 1 reaches 0.5 each side.
    /// </summary>
    static GameObject Caja(GameObject objeto, float y, float ancho, float alto)
    {
        objeto.transform.position = new Vector3(0, y, 0);
        objeto.AddComponent<Collider2D>().size = new Vector2(ancho, alto);
        return objeto;
    }

    static Text Texto(string texto)
    {
        var t = new GameObject().AddComponent<Text>();
        t.text = texto;
        return t;
    }

    static void Crear(params Type[] scripts)
    {
        foreach (var script in scripts)
        {
            // A new object is active, so AddComponent runs the script's Awake at once, in the
            // order the types are listed.
            new GameObject().AddComponent(script);
        }
    }

    // Private [SerializeField] fields, set as a scene file would set them.
    static void Poner(object script, string campo, object valor)
    {
        // GetField finds only fields declared on the script's own type, not private ones of a base
        // class; a wrong name gives null and SetValue then throws.
        script.GetType().GetField(campo, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, valor);
    }

    // A button is a public method with no parameters that a script of the scene declares.
    static List<(MonoBehaviour script, MethodInfo metodo)> Botones()
    {
        // Only scripts on live objects count, and DeclaredOnly leaves out what MonoBehaviour
        // itself declares, such as Invoke or StartCoroutine.
        return Object.FindObjectsOfType<MonoBehaviour>().SelectMany(s => s.GetType()
            .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)
            .Where(m => m.GetParameters().Length == 0).Select(m => (s, m))).ToList();
    }

    // Calls the button as a Unity Button does, then runs a frame; false when the scene has no such button.
    public static bool Pulsar(string boton)
    {
        var pulsado = Botones().FirstOrDefault(b => b.metodo.Name == boton);
        if (pulsado.metodo == null)
        {
            return false;
        }
        pulsado.metodo.Invoke(pulsado.script, null);
        // This frame is what carries out any LoadScene the button asked for, so escena names the
        // new scene on return.
        Motor.Correr(1);
        return true;
    }

    public static string Describir()
    {
        var partes = new List<string> { escena };
        var jugador = GameObject.FindWithTag("Player");
        if (jugador != null)
        {
            partes.Add($"x={jugador.transform.position.x:0.00}");
            partes.Add("corazones=" + UIController.instancia.corazones.Count(c => c.activeInHierarchy));
        }
        partes.AddRange(Object.FindObjectsOfType<Text>().Select(t => t.text));
        var botones = Botones().Select(b => b.metodo.Name).Distinct().ToList();
        if (botones.Count > 0)
        {
            partes.Add("botones: " + string.Join(" ", botones));
        }
        return string.Join(" | ", partes);
    }
}
