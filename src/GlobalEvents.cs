using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// Game-wide events, delivered by type in the order of subscription.
/// </summary>
public static class GlobalEvents
{
    private class Subscription
    {
        public Delegate handler;
        public WeakReference target;
        public MethodInfo method;
    }

    private static Dictionary<Type, List<Subscription>> subscriptions = new Dictionary<Type, List<Subscription>>();

    /// <summary>
    /// A weak subscription does not keep its subscriber alive: once the subscriber is collected, it
    /// gets no more events.
    /// </summary>
    public static void Subscribe<T>(Action<T> handler, bool weak = true)
    {
        List<Subscription> list;
        if (!subscriptions.TryGetValue(typeof(T), out list))
        {
            subscriptions[typeof(T)] = list = new List<Subscription>();
        }

        Subscription s = new Subscription { method = handler.Method };
        if (weak && handler.Target != null)
        {
            s.target = new WeakReference(handler.Target);
        }
        else
        {
            s.handler = handler;
        }
        list.Add(s);
    }

    public static void Unsubscribe<T>(Action<T> handler)
    {
        List<Subscription> list;
        if (subscriptions.TryGetValue(typeof(T), out list))
        {
            list.Remove(list.Find(s => s.method == handler.Method && (s.handler != null ? s.handler.Target : s.target.Target) == handler.Target));
        }
    }

    public static void Invoke<T>(T evt)
    {
        List<Subscription> list;
        if (!subscriptions.TryGetValue(typeof(T), out list))
        {
            return;
        }

        foreach (Subscription s in list.ToArray())
        {
            object target = s.target == null ? null : s.target.Target;
            if (s.handler != null)
            {
                ((Action<T>)s.handler)(evt);
            }
            else if (target != null)
            {
                s.method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, new object[] { evt }, null);
            }
            else
            {
                list.Remove(s);
            }
        }
    }
}
