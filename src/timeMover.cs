/*
 * Moves the object along its local y axis and spins it about y, both scaled per second.
 */
using UnityEngine;

public class timeMover : MonoBehaviour {

    public float spinSpeed;
    public float movementSpeed;
   

    void Start()
    {

     

    }

    // Update is called once per frame
    void Update () {

        transform.Translate(0, movementSpeed * Time.deltaTime, 0);
        transform.Rotate(0, spinSpeed * Time.deltaTime, 0);
    }
}
