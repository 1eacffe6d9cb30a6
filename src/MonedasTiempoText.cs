using UnityEngine.UI;
using UnityEngine;

public class MonedasTiempoText : MonoBehaviour
{
    [SerializeField]
    private Text monedasFinal;
    [SerializeField]
    private Text tiempoFinal;

    // Start is called before the first frame update
    void Start()
    {
        // Shows coins × seconds = score, e.g. 12 coins over 45 seconds prints "12 X 45'' = 540
        // PUNTOS". The int product can overflow for extreme values.
        monedasFinal.text = Puntuacion.instancia.monedasPuntos.ToString()+ " X "+Puntuacion.instancia.tiempoPuntos.ToString()+"'' = "+(Puntuacion.instancia.monedasPuntos*Puntuacion.instancia.tiempoPuntos).ToString() + " PUNTOS";
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
