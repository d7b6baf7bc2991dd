/*
 * Plays the Animation on the parent object when a collider tagged Runner enters this trigger, and
 * on reset returns that animation to its first frame, stopped.
 */
using UnityEngine;

public class AnimationOnTriggerBehaviour : ObstacleBehaviour
{
    protected override void RegisterDataDependencies()
    {
        
    }

    private void OnTriggerEnter(Collider c)
    {
        if (c.tag == "Runner")
            transform.parent.GetComponent<Animation>().Play();
    }

    protected override void OnReset()
    {
        Animation parentAnimation = transform.parent.GetComponent<Animation>();
        // Rewinding, then sampling, then stopping applies the first frame's pose to the object
        // before playback halts, so the object does not stay frozen mid-animation.
        parentAnimation.Rewind();
        parentAnimation.Sample();
        parentAnimation.Stop();
    }
}
