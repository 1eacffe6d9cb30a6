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
}
