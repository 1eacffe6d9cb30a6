using UnityEngine.SceneManagement;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    private void Awake()
    {
        // Zeroing in Awake resets the score at the start of each level; this requires the
        // Puntuacion instance to exist already.
        Puntuacion.instancia.monedasPuntos = 0;
        Puntuacion.instancia.tiempoPuntos = 0;
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKey(KeyCode.Escape))
        {
            // The key is polled with GetKey, so holding Escape keeps requesting the pause scene.
            SceneManager.LoadScene("3_Pausa");
        }
    }
}
