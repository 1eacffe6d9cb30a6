/*
 * Drives the game through the host: each test loads a scene, runs frames with keys held and checks
 * positions, component state, the score singleton or the text Describir prints. Nivel cuts a
 * level's spawner down to one tag dropped over the player, so after caida frames that object has
 * been caught. Frame counts follow from the fixed 1/60 s step, and every test begins with a load,
 * which clears the previous scene except objects kept across loads.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// One class, so the tests run one at a time: they share the engine's scene and the scripts' static instances.
public class PruebasJuego
{
    // Frames from a level's start until the first object that the spawner drops lands on the player.
    const int caida = 190;

    // Loads a level whose spawner drops only the objects with this tag, straight above the player.
    static void Nivel(string tag)
    {
        Escenas.Cargar("1_Parque");
        // The level's scripts exist after Cargar but start only on the next frame, so the list is
        // cut before the first drop.
        var generador = Object.FindObjectsOfType<GeneradorObjetos>()[0];
        generador.sprites = generador.sprites.Where(s => s.CompareTag(tag)).ToArray();
        generador.spawnDistance = 0;
    }

    [Fact]
    public void AndarMueveAlJugadorYGiraElSpriteAlCambiarDeSentido()
    {
        Escenas.Cargar("1_Parque");
        var jugador = GameObject.FindWithTag("Player");
        var sprite = jugador.GetComponent<SpriteRenderer>();
        var animacion = jugador.GetComponent<Animator>();
        // 10 frames of D move 1.5, which is 9 units per second at 1/60 s; 4 frames of LeftArrow
        // then take 0.6 back off.
        Motor.Correr(10, KeyCode.D);
        Assert.Equal(1.5f, jugador.transform.position.x, 3);
        Assert.True(sprite.flipX);
        Assert.True(animacion.GetBool("Camina"));
        Motor.Correr(4, KeyCode.LeftArrow);
        Assert.Equal(0.9f, jugador.transform.position.x, 3);
        Assert.False(sprite.flipX);
        Motor.Correr(1);
        Assert.True(animacion.GetBool("Parado"));
        // Mestre walks slower: 10 frames of A from x = 0 give -1, 6 units per second.
        Escenas.Cargar("6_Muralla");
        Motor.Correr(10, KeyCode.A);
        Assert.Equal(-1f, GameObject.FindWithTag("Player").transform.position.x, 3);
    }

    [Fact]
    public void CadaSpawnDelayCaeUnObjetoDesdeLaAlturaDelGenerador()
    {
        Nivel("Roca");
        // Nothing after 58 frames and one object after 61, so the first drop comes near one
        // second; falling 0.05 a frame, it may be up to 0.15 below 4 by the check.
        Motor.Correr(58);
        Assert.Empty(Object.FindObjectsOfType<Objeto>());
        Motor.Correr(3);
        var roca = Assert.Single(Object.FindObjectsOfType<Objeto>()).transform;
        var y = roca.position.y;
        Assert.InRange(y, 3.85f, 4f);
        Assert.Equal(0f, roca.position.x);
        Motor.Correr(20);
        Assert.Equal(y - 1f, roca.position.y, 3);
    }

    [Fact]
    public void AtraparUnObjetoHaceLoQueDiceSuEtiqueta()
    {
        Nivel("Moneda");
        // caida: the first drop comes near frame 60 at y 4 and overlaps the player's box once
        // below -2.25 (half heights 0.5 plus 0.25), about 6.25 units or 125 frames at 3 per second
        // later, giving about 185.
        Motor.Correr(caida);
        Assert.Contains("corazones=3 | 1 | 0 |", Escenas.Describir());
        Assert.Equal(1, Puntuacion.instancia.monedasPuntos);
        var moneda = Object.FindObjectsOfType<Objeto>()[0];
        Motor.Correr(42);
        Assert.False(moneda);
        Nivel("Comida");
        Motor.Correr(caida);
        Assert.Contains("corazones=3 | 0 | 1 |", Escenas.Describir());
        Nivel("Pocion");
        Motor.Correr(caida);
        Assert.Contains("corazones=2 |", Escenas.Describir());
        Nivel("Corazon");
        // One frame lets the new level's scripts start before a heart is taken; the caught Corazon
        // then makes it 3 again.
        Motor.Correr(1);
        UIController.instancia.QuitarCorazon(1);
        Motor.Correr(caida);
        Assert.Contains("corazones=3 |", Escenas.Describir());
        Nivel("Bomba");
        Motor.Correr(caida);
        var bomba = Object.FindObjectsOfType<Objeto>()[0];
        Assert.Contains("corazones=2 |", Escenas.Describir());
        Assert.False(bomba.GetComponent<SpriteRenderer>().enabled);
        // A bomb costs a heart, hides its sprite and turns on the inactive child every Bomba
        // template has.
        Assert.True(bomba.transform.GetChild(0).gameObject.activeInHierarchy);
    }

    [Fact]
    public void LasVidasSeQuitanDesdeElUltimoCorazonYSinEllasSeAcabaElJuego()
    {
        Nivel("Corazon");
        Motor.Correr(caida);
        UIController.instancia.QuitarCorazon(1);
        UIController.instancia.QuitarCorazon(1);
        Assert.Contains("corazones=1 |", Escenas.Describir());
        Assert.True(UIController.instancia.corazones[0].activeInHierarchy);
        Escenas.Cargar("1_Parque");
        Motor.Correr(1);
        UIController.instancia.QuitarCorazon(2);
        Assert.Contains("corazones=1 |", Escenas.Describir());
        Nivel("Roca");
        Motor.Correr(caida);
        Assert.Equal("8_GameOver", Escenas.escena);
    }

    [Fact]
    public void ElSueloDestruyeLoQueLlegaAEl()
    {
        Nivel("Moneda");
        // 62 frames of D take the player about 9.3 away from x = 0 as the first coin spawns, so it
        // falls onto the ground box instead: from y 4 to below -6.25 is 10.25 units, about 205
        // frames.
        Motor.Correr(62, KeyCode.D);
        var moneda = Object.FindObjectsOfType<Objeto>()[0];
        Motor.Correr(215);
        Assert.False(moneda);
        Assert.Contains("| 0 | 0 |", Escenas.Describir());
    }

    [Fact]
    public void ElTiempoCuentaSegundosEnterosYLosGuardaEnLaPuntuacion()
    {
        Escenas.Cargar("3_Room");
        // 150 frames are 2.5 s, shown and stored as 2 since only whole seconds count.
        Motor.Correr(150);
        Assert.EndsWith("Tiempo: 2", Escenas.Describir());
        Assert.Equal(2, Puntuacion.instancia.tiempoPuntos);
    }

    [Fact]
    public void UnaSolaPuntuacionPasaDeEscenaYCadaNivelLaPoneACero()
    {
        Escenas.Cargar("1_Inicio");
        var puntuacion = Puntuacion.instancia;
        puntuacion.monedasPuntos = 5;
        puntuacion.tiempoPuntos = 7;
        Escenas.Pulsar("AbreEscenarios");
        Assert.Equal(5, Puntuacion.instancia.monedasPuntos);
        Escenas.Pulsar("EscenarioParque");
        Motor.Correr(1);
        Assert.Same(puntuacion, Assert.Single(Object.FindObjectsOfType<Puntuacion>()));
        Assert.Equal(0, puntuacion.monedasPuntos);
        Assert.Equal(0, puntuacion.tiempoPuntos);
    }

    [Fact]
    public void EscapeEnUnNivelPausa()
    {
        Escenas.Cargar("4_Space");
        Motor.Correr(30);
        Assert.Equal("4_Space", Escenas.escena);
        Motor.Correr(1, KeyCode.Escape);
        Assert.Equal("3_Pausa", Escenas.escena);
    }

    [Fact]
    public void ElFinalMuestraMonedasPorSegundos()
    {
        Nivel("Moneda");
        // 250 frames is about 4.17 s, in which two coins are caught; ending the game then shows 2
        // coins times 4 whole seconds, 8 points.
        Motor.Correr(250);
        UIController.instancia.QuitarCorazon(3);
        Motor.Correr(2);
        Assert.Contains("| 2 X 4'' = 8 PUNTOS |", Escenas.Describir());
    }

    [Fact]
    public void CadaBotonCargaLaEscenaQueNombra()
    {
        Escenas.Cargar("1_Inicio");
        var pasos = ("AbreEscenarios 2_Escenarios EscenarioParque 1_Parque Escape 3_Pausa Volver 3_Pausa "
            + "AbreEscenarios 2_Escenarios EscenarioCiudad 2_City Escape 3_Pausa EscenarioParque 1_Parque Escape 3_Pausa "
            + "EscenarioCiudad 2_City Escape 3_Pausa EscenarioHabitacion 3_Room Escape 3_Pausa EscenarioEspacio 4_Space "
            + "Escape 3_Pausa EscenarioMuralla 6_Muralla Escape 3_Pausa EscenarioCastillo 7_Castillo Escape 3_Pausa "
            + "EscenaCreditos 5_Creditos Volver 5_Creditos MenuPrincipal 1_Inicio EscenaCreditos 5_Creditos "
            + "MenuPrincipal 1_Inicio EscenaControles 4_Controles MenuPrincipal 1_Inicio AbreEscenariosMedievales 3_Medieval "
            + "EscenarioMuralla 6_Muralla Escape 3_Pausa AbreEscenariosMedievales 3_Medieval EscenarioCastillo 7_Castillo "
            + "Escape 3_Pausa EscenaControles 4_Controles MenuPrincipal 1_Inicio AbreEscenarios 2_Escenarios "
            + "EscenarioHabitacion 3_Room Escape 3_Pausa AbreEscenarios 2_Escenarios EscenarioEspacio 4_Space "
            + "Escape 3_Pausa MenuPrincipal 1_Inicio").Split(' ');
        // pasos pairs each button, or Escape, with the scene expected after it; a missing button
        // fails with its name as message.
        for (int i = 0; i < pasos.Length; i += 2)
        {
            if (pasos[i] == "Escape")
            {
                Motor.Correr(1, KeyCode.Escape);
            }
            else
            {
                Assert.True(Escenas.Pulsar(pasos[i]), pasos[i]);
            }
            Assert.Equal(pasos[i + 1], Escenas.escena);
        }
    }

    [Fact]
    public void SalirJuegoTerminaElPrograma()
    {
        Escenas.Cargar("1_Inicio");
        Escenas.Pulsar("SalirJuego");
        Assert.True(Motor.salir);
        // salir is static and nothing in the engine clears it, so it is reset before the second
        // check.
        Motor.salir = false;
        Escenas.Cargar("3_Pausa");
        Escenas.Pulsar("SalirJuego");
        Assert.True(Motor.salir);
    }
}
