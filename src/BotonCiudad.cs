/*
 * Replaces the current scene with "2_City" when EscenarioCiudad is called.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class BotonCiudad : MonoBehaviour
{
   
    public void EscenarioCiudad()
    {
        SceneManager.LoadScene("2_City");
    }
}
