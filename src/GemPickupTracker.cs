/*
 * Counts gem pickups: the constructor subscribes to RunnerGemEvent and each event adds one to
 * Value.
 */
using System;

public class GemPickupTracker : Tracker<int>, IDisposable
{
    public GemPickupTracker()
    {
        GlobalEvents.Subscribe<RunnerGemEvent>(this.OnPickup, false);
    }

    public void Dispose()
    {
        // Unsubscribing stops further counting; the accumulated Value is left as it is.
        GlobalEvents.Unsubscribe<RunnerGemEvent>(this.OnPickup);
    }

    private void OnPickup(RunnerGemEvent evt)
    {
        this.Value++;
    }
}
