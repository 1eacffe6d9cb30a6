/*
 * Tracks health as a count of visible heart objects and tallies food and coin pickups into UI
 * texts. Awake makes the first instance the static instancia that Objeto calls, and Start sets
 * vida to the number of hearts. QuitarCorazon hides hearts from the end, or, when nothing would be
 * left, hides the hearts' parent and loads "8_GameOver". PonerCorazon shows the first hidden
 * hearts again.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class UIController : MonoBehaviour
{
    [SerializeField]
    private UnityEngine.UI.Text textoMonedas;
    private int cantidadMonedas;
    [SerializeField]
    private UnityEngine.UI.Text textoComida;
    private int cantidadComida;
    public GameObject[] corazones;
    private int vida;
    public static UIController instancia;

    private void Awake()
    {
        if (instancia == null)
        {
            instancia = this;
            return;
        }
        // Removes only this duplicate component; instancia keeps pointing at the first one.
        Destroy(this);
    }
    // Start is called before the first frame update
    void Start()
    {
        
        vida = corazones.Length;
    }
    public void QuitarCorazon(int cantidad = 1)
    {
        
        // Strictly greater, so with 3 hearts a loss of 3 leads to game over instead of leaving
        // none visible.
        if ((vida - cantidad) > 0)
        {
            vida -= cantidad;
            // After decrementing, vida indexes the first heart to hide, so hearts are hidden from
            // the end.
            for (int i = vida; i < vida + cantidad; i++)
            {
                // With 5 hearts and cantidad 2, vida goes from 5 to 3 and hearts 3 and 4 are
                // hidden.
                corazones[i].gameObject.SetActive(false);
            }
        }
        else
        {
            // Hides every heart at once through the first heart's parent, which the hearts must
            // share.
            corazones[0].gameObject.transform.parent.gameObject.SetActive(false);
            vida = 0;


            SceneManager.LoadScene("8_GameOver");

            

        }
        
    }

    public void PonerCorazon(int cantidad = 1)
    {
        // Scans from the start, so it refills the lowest hidden slots first; vida rises once per
        // heart shown, and nothing changes when all hearts are active.
        for(int i = 0; i < corazones.Length; i++)
        {
            if(corazones[i].gameObject.active== false)
            {
                corazones[i].gameObject.SetActive(true);
                vida += 1;
                cantidad--;
                if(cantidad <= 0)
                {
                    break;
                }
            }
        }
    }
    public void Collectable(string tagName)
    {
        if (tagName == "Corazon")
        {
            PonerCorazon(1);
        }

        if (tagName == "Comida")
        {
            
            cantidadComida += 1;
            textoComida.text = cantidadComida.ToString();
        }

        if (tagName == "Moneda") {
            cantidadMonedas += 1;
            textoMonedas.text = cantidadMonedas.ToString();
            // Copies the count to the persistent score so it outlasts this scene.
            Puntuacion.instancia.monedasPuntos = cantidadMonedas;
        }

    }
}
