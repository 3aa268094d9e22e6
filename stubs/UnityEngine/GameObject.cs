// Stand-in for the Unity engine's GameObject: components, tag, layer, activation, messages (active objects
// only) and FindWithTag over the active objects of the loaded scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
  public sealed class GameObject : Object {
    internal List<Component> components = new List<Component>();
    internal bool isPrefab;
    private bool active = true;

    public string tag = "Untagged";
    public int layer;
    public Transform transform { get; private set; }

    public GameObject() : this("New Game Object") {}

    public GameObject(string name) {
      this.name = name;
      transform = new Transform { owner = this };
      components.Add(transform);
      Host.objects.Add(this);
    }

    internal bool InScene { get { return !destroyed && !transform.Root.gameObject.isPrefab; } }

    public bool activeSelf { get { return active; } }

    public bool activeInHierarchy {
      get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
    }

    internal void SetActiveQuietly(bool value) { active = value; }

    public void SetActive(bool value) {
      bool was = activeInHierarchy;
      active = value;
      if (was != activeInHierarchy && InScene) {
        foreach (MonoBehaviour behaviour in GetComponentsInChildren<MonoBehaviour>(true).Where(b => b.gameObject.activeInHierarchy == value)) {
          if (value) {
            Host.Awaken(behaviour);
          } else {
            Host.Send(behaviour, "OnDisable");
            behaviour.StopAllCoroutines();
          }
        }
      }
    }

    public T AddComponent<T>() where T : Component {
      var component = (T)Activator.CreateInstance(typeof(T), true);
      component.owner = this;
      components.Add(component);
      if (component is MonoBehaviour behaviour && InScene && activeInHierarchy) Host.Awaken(behaviour);
      return component;
    }

    public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

    public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

    public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

    public T[] GetComponentsInChildren<T>(bool includeInactive) {
      if (!includeInactive && !activeInHierarchy) return new T[0];
      return components.OfType<T>()
        .Concat(transform.Cast<Transform>().SelectMany(child => child.gameObject.GetComponentsInChildren<T>(includeInactive)))
        .ToArray();
    }

    public void SendMessage(string methodName) { SendMessage(methodName, null); }

    public void SendMessage(string methodName, object value) {
      // The engine sends no message to an inactive object.
      if (!activeInHierarchy) return;
      foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) {
        MethodInfo method = Host.Method(behaviour.GetType(), methodName);
        // A missing method is skipped silently here, while Unity's default SendMessage logs an
        // error when no script has a receiver.
        if (method != null) method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
      }
    }

    /// <summary>
    /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
    /// </summary>
    public static GameObject FindWithTag(string tag) {
      return Host.objects.FirstOrDefault(o => o.tag == tag && o.InScene && o.activeInHierarchy);
    }
  }
}
