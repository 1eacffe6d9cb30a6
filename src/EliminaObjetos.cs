/*
 * Destroys whatever object's collider enters this object's 2D trigger.
 */
using UnityEngine;

public class EliminaObjetos : MonoBehaviour
{

    public void OnTriggerEnter2D(Collider2D collision)
    {
        
        Destroy(collision.gameObject);


    }
    
}
