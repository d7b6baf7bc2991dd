using UnityEngine;

public class DestroyOnWake : MonoBehaviour
{
    // Use this for initialization
    void Awake()
    {
	    // Destroy takes effect at the end of this frame, so the object never reaches Start or
	    // Update.
	    Destroy( gameObject );
	}
}
