/*
 * Volver has an empty body, so calling it leaves the scene unchanged.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class BotonVolver : MonoBehaviour
{

    public void Volver()
    {
       
    }
}
