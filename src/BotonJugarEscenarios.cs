/*
 * Two public methods, each replacing the current scene: AbreEscenarios loads "2_Escenarios" and
 * AbreEscenariosMedievales loads "3_Medieval".
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class BotonJugarEscenarios : MonoBehaviour
{
    
    public void AbreEscenarios()
    {
        SceneManager.LoadScene("2_Escenarios");
    }
    public void AbreEscenariosMedievales()
    {
        SceneManager.LoadScene("3_Medieval");
    }

}
