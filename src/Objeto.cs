/*
 * Handles an item touched by the player: it hides the sprite, reports the item's tag to
 * UIController, plays an optional clip, and for Bomba, Pocion and Roca removes hearts. The object
 * is destroyed after 0.7 s so the clip can play; those three tags also call ApagarAnimacion, which
 * destroys it earlier, at 0.6 s.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class Objeto : MonoBehaviour
{
    [SerializeField]
    private AudioClip sonido;
    private AudioSource _audioSource;
    [SerializeField]
    private UnityEngine.UI.Text textoMonedas;
    private int cantidadMonedas;
    [SerializeField]
    private UnityEngine.UI.Text textoComida;
    private int cantidadComida;
    void Awake()
    {
        _audioSource = GetComponent<AudioSource>();
        // The clip plays only through PlayOneShot on pickup, not when the object appears.
        _audioSource.playOnAwake = false;
    }
    void Start()
    {
        
    }
    private void ApagarAnimacion()
    {
        Destroy(gameObject);
    } 
    
        void OnTriggerEnter2D(Collider2D collision)
        {

            if (collision.CompareTag("Player"))
            {

                // Hides the sprite instead of destroying it at once, so the AudioSource stays
                // alive while the clip plays.
                GetComponent<SpriteRenderer>().enabled = false;
                // Sent for every tag; Collectable acts only on Corazon, Comida and Moneda.
                UIController.instancia.Collectable(gameObject.tag);
                if (_audioSource && sonido)
                {
                    _audioSource.PlayOneShot(sonido);
                }
                if (gameObject.CompareTag("Bomba"))
                {
                    UIController.instancia.QuitarCorazon(1);
                    // Bomba expects a first child object, shown during the 0.6 s before
                    // destruction.
                    gameObject.transform.GetChild(0).gameObject.SetActive(true);
                    Invoke("ApagarAnimacion", 0.6f);
            }
                if (gameObject.CompareTag("Pocion"))
                {
                    UIController.instancia.QuitarCorazon(1);
                    Invoke("ApagarAnimacion", 0.6f);
                }
                if (gameObject.CompareTag("Roca"))
                {
                    // Roca costs 3 hearts; with 3 or fewer left, QuitarCorazon loads the game-over
                    // scene.
                    UIController.instancia.QuitarCorazon(3);
                    Invoke("ApagarAnimacion", 0.6f);
                }
                Destroy(gameObject, 0.7f);
                
            }

        }
    
}
