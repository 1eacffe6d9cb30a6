/*
 * Replaces the current scene with "4_Controles" when EscenaControles is called.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class BotonControles : MonoBehaviour
{

    public void EscenaControles()
    {
        SceneManager.LoadScene("4_Controles");
    }
}
