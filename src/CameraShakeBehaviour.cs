/*
 * Fires one short camera shake once the player is less than startTime away from this obstacle.
 * Start waits for SetData and then replaces the serialized start time with the data's value.
 * Update polls the player's time distance each frame and disables the component on the first frame
 * it is in range, so the shake fires once until the component is enabled again.
 */
using UnityEngine;

public class CameraShakeBehaviour : ObstacleBehaviour
{
    [SerializeField]
    protected float startTime = 3.0f;

    protected float playerTimeDistance;

    protected override void RegisterDataDependencies()
    {
        // The serialized start time is passed as this dependency's default value.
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
        // Disabling stops Update, which would otherwise raise a new shake every frame the player
        // stays in range.
        enabled = false;

        GlobalEvents.Invoke(new CameraShakeEvent(0.5f, 0.2f));
    }
}
