/*
 * Checks GlobalEvents, a hub keyed by event type. Handlers must run in the order they subscribed.
 * A default subscription must not keep its handler alive, while passing false keeps it. The three
 * pickup trackers must each count only their own event type until disposed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Xunit;

public class EventTests : SceneTest
{
    private class Ping
    {
    }

    [Fact]
    public void SubscribersHearEventsInOrderUntilUnsubscribed()
    {
        List<string> log = new List<string>();
        // Each handler logs its own letter, so the log shows the order of delivery.
        Action<Ping> a = p => log.Add("a"), b = p => log.Add("b"), c = p => log.Add("c");
        GlobalEvents.Subscribe(a);
        GlobalEvents.Subscribe(b, false);
        GlobalEvents.Subscribe(c);
        GlobalEvents.Invoke(new Ping());
        GlobalEvents.Unsubscribe(b);
        GlobalEvents.Invoke(new Ping());
        GlobalEvents.Unsubscribe(a);
        GlobalEvents.Unsubscribe(c);
        // The first Invoke reaches a, b and c in subscription order; after b is removed the second
        // reaches a and c, giving abcac.
        Assert.Equal("abcac", string.Concat(log));
    }

    /// <summary>
    /// Without inlining, the handler is referenced only from this method's frame, so once it
    /// returns nothing on the caller's stack keeps the delegate alive.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static WeakReference Throwaway(List<string> log, string name, bool byDefault)
    {
        Action<Ping> handler = p => log.Add(name);
        if (byDefault)
        {
            GlobalEvents.Subscribe(handler);
        }
        else
        {
            GlobalEvents.Subscribe(handler, false);
        }
        // Only a weak reference goes back, so the caller can reach the handler without holding it.
        return new WeakReference(handler);
    }

    [Fact]
    public void DefaultSubscriptionLetsItsSubscriberGo()
    {
        List<string> log = new List<string>();
        Throwaway(log, "weak", true);
        WeakReference held = Throwaway(log, "held", false);
        // Collect, wait for finalizers and collect again, so a handler that nothing strongly holds
        // is gone before Invoke.
        GC.Collect();
        GC.WaitForPendingFinalizers();
        GC.Collect();
        GlobalEvents.Invoke(new Ping());
        // held.Target is still alive because the false subscription held it; unsubscribing keeps
        // it from hearing Ping after this test.
        GlobalEvents.Unsubscribe((Action<Ping>)held.Target);
        // Only held is logged, since the default subscription lost its handler to the collection.
        Assert.Equal(new[] { "held" }, log);
    }

    [Fact]
    public void TrackersCountTheirOwnPickupsUntilDisposed()
    {
        CoinPickupTracker coins = new CoinPickupTracker();
        GemPickupTracker gems = new GemPickupTracker();
        CluePickupTracker clues = new CluePickupTracker();
        GlobalEvents.Invoke(new RunnerCoinEvent());
        GlobalEvents.Invoke(new RunnerGemEvent());
        GlobalEvents.Invoke(new RunnerClueEvent());
        coins.Dispose();
        gems.Dispose();
        clues.Dispose();
        GlobalEvents.Invoke(new RunnerCoinEvent());
        GlobalEvents.Invoke(new RunnerGemEvent());
        GlobalEvents.Invoke(new RunnerClueEvent());
        // Each tracker counts one event, its own, and nothing raised after Dispose.
        Assert.Equal((1, 1, 1), (coins.Value, gems.Value, clues.Value));
    }
}
