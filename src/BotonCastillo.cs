/*
 * Replaces the current scene with "7_Castillo" when EscenarioCastillo is called.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class BotonCastillo : MonoBehaviour
{
    public void EscenarioCastillo()
    {
        SceneManager.LoadScene("7_Castillo");
    }

}
