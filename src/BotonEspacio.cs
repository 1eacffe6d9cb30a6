/*
 * Replaces the current scene with "4_Space" when EscenarioEspacio is called.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class BotonEspacio : MonoBehaviour
{
    public void EscenarioEspacio()
    {
        SceneManager.LoadScene("4_Space");
    }
}
