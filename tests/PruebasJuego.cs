using UnityEngine;
using Xunit;

// One class, so the tests run one at a time: they share the engine's scene and the scripts' static instances.
public class PruebasJuego
{
    [Fact]
    public void J3_AndarMueveAlJugadorYGiraElSpriteAlCambiarDeSentido()
    {
        var jugador = new GameObject();
        var sprite = jugador.AddComponent<SpriteRenderer>();
        var animacion = jugador.AddComponent<Animator>();
        jugador.AddComponent<Control>();
        Motor.Correr(10, KeyCode.D);
        Assert.Equal(1.5f, jugador.transform.position.x, 3);
        Assert.True(sprite.flipX);
        Assert.True(animacion.GetBool("Camina"));
        Motor.Correr(4, KeyCode.LeftArrow);
        Assert.Equal(0.9f, jugador.transform.position.x, 3);
        Assert.False(sprite.flipX);
        Motor.Correr(1);
        Assert.True(animacion.GetBool("Parado"));
        var mestre = new GameObject();
        mestre.AddComponent<Mestre>();
        Motor.Correr(10, KeyCode.A);
        Assert.Equal(-1f, mestre.transform.position.x, 3);
    }

    [Fact]
    public void J1_CadaBotonCargaLaEscenaQueNombra()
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
    public void J2_SalirJuegoTerminaElPrograma()
    {
        Escenas.Cargar("1_Inicio");
        Escenas.Pulsar("SalirJuego");
        Assert.True(Motor.salir);
        Motor.salir = false;
        Escenas.Cargar("3_Pausa");
        Escenas.Pulsar("SalirJuego");
        Assert.True(Motor.salir);
    }
}
