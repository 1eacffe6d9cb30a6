/*
 * Replaces the current scene with "5_Creditos" when EscenaCreditos is called.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class BotonCreditos : MonoBehaviour
{
    public void EscenaCreditos()
    {
        SceneManager.LoadScene("5_Creditos");
    }
}
