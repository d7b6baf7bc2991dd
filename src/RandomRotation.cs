/*
 * Gives the object a random roll about its local Z axis once, keeping X and Y.
 */
using UnityEngine;

public class RandomRotation : MonoBehaviour
{
	// Use this for initialization
	void Start () 
    {
        Transform xf = transform;
        xf.localEulerAngles = new Vector3( xf.localEulerAngles.x, xf.localEulerAngles.y, Random.Range( 0f, 360f ) );
	}
}
