/*
 * Fires one long camera shake once the player is less than startTime away from this obstacle. It
 * uses the same flow as the short shake: wait for data, take the start time from it, poll the time
 * distance in Update and disable itself after the first shake.
 */
using UnityEngine;

public class CameraShakeLongBehaviour : ObstacleBehaviour
{
    [SerializeField]
    protected float startTime = 3.0f;

    protected float playerTimeDistance;

    protected override void RegisterDataDependencies()
    {
        RegisterDependency<ITimedCameraShakeData>(startTime);
        RegisterDependency<ITimedBehaviourData>();
    }

    protected virtual System.Collections.IEnumerator Start()
    {
        while (isInitialized == false)
        {
            yield return null;
        }

        startTime = GetDependencyData<ITimedCameraShakeData>().cameraShakeStartTime;
    }

    void Update()
    {
        if (isInitialized == false)
        {
            return;
        }

        if (GetDependencyData<ITimedBehaviourData>().timeDistanceAvailable)
        {
            playerTimeDistance = GetDependencyData<ITimedBehaviourData>().playerTimeDistance;
            if (playerTimeDistance < startTime)
            {
                OnPlayerInRange();
            }
        }
    }

    protected override void OnReset()
    {
    }

    void OnPlayerInRange()
    {
        // Turning the component off stops Update, so this runs once until it is enabled again.
        enabled = false;

        // Differs from the short shake only in the values passed to the event: 2.0 and 0.03
        // instead of 0.5 and 0.2.
        GlobalEvents.Invoke(new CameraShakeEvent(2.0f, 0.03f));
    }
}
