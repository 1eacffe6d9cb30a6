/*
 * Moves this object 0.1 units per frame left while A or Left Arrow is held and right while D or
 * Right Arrow is held, after Awake caps the frame rate at 60.
 */
using UnityEngine;

public class Mestre : MonoBehaviour
{

    public Transform control;
    

    void Awake()
    {
        Application.targetFrameRate = 60;
        
        
    }

    

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow))
        {
            gameObject.transform.position = new Vector3(gameObject.transform.position.x - 0.1f, gameObject.transform.position.y, gameObject.transform.position.z);
            

        }

        // Checked separately from the left keys, so holding both directions cancels out.
        if(Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
        {
            gameObject.transform.position = new Vector3(gameObject.transform.position.x +0.1f , gameObject.transform.position.y, gameObject.transform.position.z);
            
        }
    }

}
