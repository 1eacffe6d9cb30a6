/*
 * Replaces the current scene with "1_Inicio" when MenuPrincipal is called.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class BotonMenuPrincipal : MonoBehaviour
{
    public void MenuPrincipal()
    {
        SceneManager.LoadScene("1_Inicio");
    }
}
