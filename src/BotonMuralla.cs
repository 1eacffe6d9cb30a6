/*
 * Replaces the current scene with "6_Muralla" when EscenarioMuralla is called.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class BotonMuralla : MonoBehaviour
{
    public void EscenarioMuralla()
    {
        SceneManager.LoadScene("6_Muralla");
    }
}
