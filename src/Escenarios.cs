/*
 * Gathers in one component the same scene loads as the separate button scripts, each public method
 * calling SceneManager.LoadScene with one fixed scene name. SalirJuego instead ends the
 * application, and Volver does nothing.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class Escenarios : MonoBehaviour
{
    public void EscenarioCastillo()
    {
        SceneManager.LoadScene("7_Castillo");
    }
    public void EscenarioParque()
    {
        SceneManager.LoadScene("1_Parque");
    }
    public void EscenarioMuralla()
    {
        SceneManager.LoadScene("6_Muralla");
    }
   
    public void MenuPrincipal()
    {
        SceneManager.LoadScene("1_Inicio");
    }
    public void AbreEscenarios()
    {
        SceneManager.LoadScene("2_Escenarios");
    }
    public void AbreEscenariosMedievales()
    {
        SceneManager.LoadScene("3_Medieval");
    }
    public void EscenarioHabitacion()
    {
        SceneManager.LoadScene("3_Room");
    }
    public void EscenarioEspacio()
    {
        SceneManager.LoadScene("4_Space");
    }
    public void EscenaCreditos()
    {
        SceneManager.LoadScene("5_Creditos");
    }
    public void EscenaControles()
    {
        SceneManager.LoadScene("4_Controles");
    }
    public void EscenarioCiudad()
    {
        SceneManager.LoadScene("2_City");
    }

    /// <summary>
    /// Empty body, so calling it leaves the scene unchanged.
    /// </summary>
    public void Volver()
    {

    }
    public void SalirJuego()
    {
        // Has no effect in the editor; it ends only a built player.
        Application.Quit();
    }

}
