/*
 * Replaces the current scene with "1_Parque" when EscenarioParque is called.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class BotonParque : MonoBehaviour
{
    public void EscenarioParque()
    {
        SceneManager.LoadScene("1_Parque");
    }
}
