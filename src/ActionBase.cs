using UnityEngine;

/// <summary>
/// Base of every action: a component that does one thing when Act runs.
/// </summary>
public abstract class ActionBase : MonoBehaviour {
  public abstract void Act();
}
