/*
 * Keeps the coin and time scores in a single instance that survives scene loads, so later scenes
 * can read them. Awake makes the first instance the static instancia and removes later ones.
 */
using UnityEngine;

public class Puntuacion : MonoBehaviour
{
    public int monedasPuntos;
    public int tiempoPuntos;
    public static Puntuacion instancia;

    private void Awake()
    {
        if (instancia == null)
        {
            instancia = this;
            DontDestroyOnLoad(this);
        }
        else
        {
            // Removes only this component, leaving its GameObject in the scene.
            Destroy(this);
        }
        Application.targetFrameRate = 30;
    }
    // Start is called before the first frame update
    void Start()
    {
        monedasPuntos = 0;
        tiempoPuntos = 0;
    }
}
