/*
 * Counts whole seconds from Start in a coroutine, shows them on this object's Text as "Tiempo: n",
 * and copies the count into Puntuacion.instancia every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tiempo : MonoBehaviour
{
    private IEnumerator coroutine;
    private int segundos;
    private UnityEngine.UI.Text tiempo;
    IEnumerator Contador()
    {

        while (true)
        {
            // Waits in scaled time, so the first update shows "Tiempo: 1" after one second.
            yield return new WaitForSeconds(1);
            segundos++;
            tiempo.text = ("Tiempo: "+segundos.ToString());
        }
    }
    void Start()
    {
        tiempo = GetComponent<UnityEngine.UI.Text>();
        coroutine = Contador();
        StartCoroutine(coroutine);

    }


    void Update()
    {
        // Needs a Puntuacion instance to exist before this first runs.
        Puntuacion.instancia.tiempoPuntos = segundos;

    }
}
