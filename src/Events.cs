/*
 * One global event bus keyed by exact event type. AddListener chains delegates per type,
 * RemoveListener unchains them, and Raise invokes the chain for the event's runtime type.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Calls the listeners of a raised event's type.
/// </summary>
public class Events {
  public delegate void EventDelegate<T>(T e) where T : GameEvent;

  public static readonly Events instance = new Events();

  private Dictionary<Type, Delegate> delegates = new Dictionary<Type, Delegate>();

  public void AddListener<T>(EventDelegate<T> listener) where T : GameEvent {
    Delegate existing;
    delegates.TryGetValue(typeof(T), out existing);
    delegates[typeof(T)] = Delegate.Combine(existing, listener);
  }

  public void RemoveListener<T>(EventDelegate<T> listener) where T : GameEvent {
    Delegate existing;
    if (delegates.TryGetValue(typeof(T), out existing)) {
      // Removing the last listener leaves a null chain, which Raise skips.
      delegates[typeof(T)] = Delegate.Remove(existing, listener);
    }
  }

  public void Raise(GameEvent e) {
    Delegate listeners;
    // Matching uses GetType, so listeners registered for a base type never hear its subclasses.
    if (delegates.TryGetValue(e.GetType(), out listeners) && listeners != null) {
      listeners.DynamicInvoke(e);
    }
  }
}
