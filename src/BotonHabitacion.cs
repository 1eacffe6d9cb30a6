/*
 * Replaces the current scene with "3_Room" when EscenarioHabitacion is called.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class BotonHabitacion : MonoBehaviour
{
    public void EscenarioHabitacion()
    {
        SceneManager.LoadScene("3_Room");
    }
}
