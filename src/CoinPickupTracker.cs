/*
 * Counts coin pickups: the constructor subscribes to RunnerCoinEvent and each event adds one to
 * Value.
 */
using System;

public class CoinPickupTracker : Tracker<int>, IDisposable
{
    public CoinPickupTracker()
    {
        GlobalEvents.Subscribe<RunnerCoinEvent>(this.OnPickup, false);
    }

    public void Dispose()
    {
        // Unsubscribing stops further counting; the accumulated Value is left as it is.
        GlobalEvents.Unsubscribe<RunnerCoinEvent>(this.OnPickup);
    }

    private void OnPickup(RunnerCoinEvent evt)
    {
        this.Value++;
    }
}
