/*
 * Moves this object sideways from the keyboard and drives its idle and walk animation and its
 * sprite facing. Awake caps the frame rate at 60 and caches the SpriteRenderer and Animator that
 * Update relies on. Each frame Update first sets the animator to idle, then each held direction
 * shifts x by 0.15 units and switches to walking, so walking lasts only for frames with a key
 * down.
 */
using UnityEngine;

public class Control : MonoBehaviour
{

    public Transform control;
    private SpriteRenderer playerSprite;
    private Animator animacion;
    /// <summary>
    /// Facing flag paired with flipX; it starts false, so the first right move flips the sprite and
    /// later moves in the same direction don't.
    /// </summary>
    private bool estaAlFrente;

    void Awake()
    {
        Application.targetFrameRate = 60;
        playerSprite = gameObject.GetComponent<SpriteRenderer>();
        animacion = gameObject.GetComponent<Animator>();
        
    }

    // Update is called once per frame
    void Update()
    {
        
            animacion.SetBool("Parado", true);
            animacion.SetBool("Camina", false);
        if (Input.GetKey(KeyCode.A)|| Input.GetKey(KeyCode.LeftArrow))
        {
            gameObject.transform.position = new Vector3(gameObject.transform.position.x - 0.15f, gameObject.transform.position.y, gameObject.transform.position.z);
            animacion.SetBool("Parado", false);
            animacion.SetBool("Camina", true);
            if (estaAlFrente == true)
            {
                // Toggles rather than sets flipX, so the sprite stays correct only while
                // estaAlFrente matches its current flip; holding both directions flips twice and
                // nets no change.
                playerSprite.flipX = !playerSprite.flipX;
                estaAlFrente = false;
            }
        
        }

        if (Input.GetKey(KeyCode.D)||Input.GetKey(KeyCode.RightArrow))
        {
            gameObject.transform.position = new Vector3(gameObject.transform.position.x + 0.15f, gameObject.transform.position.y, gameObject.transform.position.z);
            animacion.SetBool("Parado", false);
            animacion.SetBool("Camina", true);
            if (estaAlFrente == false)
            {
                playerSprite.flipX = !playerSprite.flipX;
                estaAlFrente = true;
            }
        }
        
    }

    

}
