/*
 * Base for obstacles that act once the player is within startTime of them. Start waits for data,
 * then takes the start time and sprint mode from the data unless the editor values are forced. It
 * waits until a time distance is available, polls each frame until that distance drops to
 * startTime or below, and calls OnPlayerInRange once with the share of the window already covered.
 * OnReset clears wasTriggered and runs the same coroutine again.
 */
using UnityEngine;

public abstract class PlayerTimedBehaviour : ObstacleBehaviour
{
    [SerializeField]
    protected bool useNoSprintTime = false;

    [SerializeField]
    bool forceEditorStartTime = false;

    [SerializeField]
    protected float startTime = 3.0f;

    protected float playerTimeDistance;
    protected bool wasTriggered = false;

    protected abstract void OnPlayerInRange(float percentageOfDistanceCovered);

    protected override void RegisterDataDependencies()
    {
        RegisterDependency<ITimedAnimationData>(startTime);
        RegisterDependency<ITimedBehaviourData>();
        // The bool is boxed, so this dependency always has a value, even when the flag is false.
        RegisterDependency<INoSprintTimeData>(useNoSprintTime);
    }

    protected virtual System.Collections.IEnumerator Start()
    {
        while (isInitialized == false)
        {
            yield return null;
        }

        ITimedBehaviourData timeData = GetDependencyData<ITimedBehaviourData>();
        if (!forceEditorStartTime)
        {
            startTime = GetDependencyData<ITimedAnimationData>().animationStartTime;
            useNoSprintTime = GetDependencyData<INoSprintTimeData>().useNoSprintTiming;
        }

        while (timeData.timeDistanceAvailable == false)
        {
            yield return null;
        }

        if (useNoSprintTime == false)
        {
            playerTimeDistance = timeData.playerTimeDistance;
        }else
        {
            playerTimeDistance = timeData.playerTimeDistanceWithoutSprint;
        }

        // Exits on the first frame the distance is at most startTime, which may already be the
        // first check.
        while (playerTimeDistance > startTime)
        {
            yield return null;
            if (useNoSprintTime == false)
            {
                playerTimeDistance = timeData.playerTimeDistance;
            }else
            {
                playerTimeDistance = timeData.playerTimeDistanceWithoutSprint;
            }
        }

        wasTriggered = true;

        // With startTime 3 and distance 1.5 this passes 1 − 0.5 = 0.5; a distance at or below zero
        // passes 1; a start time of zero also passes 1 and avoids dividing by zero.
        OnPlayerInRange( 1 - (Mathf.Approximately(startTime, 0.0f) ? 0.0f : Mathf.Clamp01(playerTimeDistance / startTime)) );
    }

    /// <summary>
    /// Returns the time elapsed since the window opened divided by duration, clamped to 0–1:
    /// startTime 3, startPercentage 0.5 and duration 2 give startx 1.5, endx 1, result 0.75.
    /// </summary>
    protected float CalculateRealPercentage(float startPercentage, float duration)
    {
        float endx = startTime - duration;
        float startx = (1.0f - startPercentage) * startTime;

        return Mathf.Clamp01(Mathf.InverseLerp(startTime, endx, startx));
    }

    protected override void OnReset()
    {
        wasTriggered = false;
        // Start() returns a new enumerator, so the restarted coroutine waits for data and distance
        // again from the top.
        StartCoroutine(Start());
    }
}
