/*
 * Counts clue pickups: the constructor subscribes to RunnerClueEvent, each event adds one to
 * Value, and Dispose unsubscribes.
 */
using System;

public class CluePickupTracker : Tracker<int>, IDisposable
{
	public CluePickupTracker()
	{
		GlobalEvents.Subscribe<RunnerClueEvent>(this.OnPickup, false);
	}

	public void Dispose()
	{
		GlobalEvents.Unsubscribe<RunnerClueEvent>(this.OnPickup);
	}

	private void OnPickup(RunnerClueEvent evt)
	{
		this.Value++;
	}
}
