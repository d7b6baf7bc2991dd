/*
 * Immutable event payload that carries a trigger state and a time, both fixed at construction.
 */
using UnityEngine;

public class SwitchTriggeredEvent
{
    public readonly TriggerState state;
    public readonly float time;

    public SwitchTriggeredEvent(TriggerState state, float time)
    {
        this.state = state;
        this.time = time;
    }
}
