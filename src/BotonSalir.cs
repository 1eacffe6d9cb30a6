/*
 * Ends the running application when SalirJuego is called; in the editor this has no effect.
 */
using UnityEngine;

public class BotonSalir : MonoBehaviour
{
    public void SalirJuego()
    {
        Application.Quit();
    }
}
