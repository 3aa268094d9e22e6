// The host's part of the Unity engine stand-in: what the engine and the scene files do around the
// game's scripts. Frames and time, prefabs (objects kept out of the scene until instantiated),
// scenes loaded by name through the builder registered for them, and the device's tilt.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
  public static class Host {
    internal static List<GameObject> objects = new List<GameObject>();
    internal static double time;
    internal static int frameCount;
    private static bool inFrame;
    private static string pendingScene;
    private static List<KeyValuePair<Object, double>> pendingDestroys = new List<KeyValuePair<Object, double>>();
    private static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
    private static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

    /// <summary>
    /// A prefab: it and the objects put under it stay out of the scene until instantiated.
    /// </summary>
    public static GameObject Prefab(string name) {
      var prefab = new GameObject(name);
      prefab.isPrefab = true;
      return prefab;
    }

    public static void RegisterScene(string name, Action build) { scenes[name] = build; }

    public static Vector3 Acceleration { set { Input.acceleration = value; } }

    public static void Advance(float seconds, float deltaTime = 1f / 60f) {
      for (int i = (int)Math.Round(seconds / deltaTime); i > 0; i--) Frame(deltaTime);
    }

    /// <summary>
    /// One frame: Start for new scripts, Update, coroutines, then the destroys and scene load due.
    /// </summary>
    public static void Frame(float deltaTime = 1f / 60f) {
      inFrame = true;
      Time.deltaTime = deltaTime;
      time += deltaTime;
      frameCount++;
      List<MonoBehaviour> behaviours = Running();
      // Start goes even to a script whose enabled field is false, unlike Unity, which waits until
      // the script is enabled.
      foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started)) {
        behaviour.started = true;
        Send(behaviour, "Start");
      }
      foreach (MonoBehaviour behaviour in behaviours.Where(IsRunning)) {
        if (behaviour.enabled) Send(behaviour, "Update");
      }
      foreach (MonoBehaviour behaviour in behaviours) {
        foreach (Coroutine coroutine in behaviour.coroutines.ToList()) {
          if (IsRunning(behaviour) && !coroutine.done && coroutine.Ready) coroutine.Step();
        }
        behaviour.coroutines.RemoveAll(c => c.done);
      }
      foreach (var due in pendingDestroys.Where(d => d.Value <= time + 1e-4).ToList()) {
        pendingDestroys.Remove(due);
        DestroyNow(due.Key);
      }
      inFrame = false;
      if (pendingScene != null) LoadScene();
    }

    /// <summary>
    /// Destroys every object, prefabs too, and sets time, prefs and input back to the start.
    /// </summary>
    public static void Reset() {
      foreach (GameObject o in objects.Where(o => o.transform.parent == null).ToList()) DestroyNow(o);
      objects.Clear();
      pendingDestroys.Clear();
      pendingScene = null;
      time = 0;
      frameCount = 0;
      Time.deltaTime = 0;
      Input.acceleration = Vector3.zero;
      PlayerPrefs.DeleteAll();
    }

    internal static void LoadLevel(string name) {
      pendingScene = name;
      if (!inFrame) LoadScene();
    }

    private static void LoadScene() {
      string name = pendingScene;
      pendingScene = null;
      foreach (GameObject o in objects.Where(o => o.InScene && o.transform.parent == null).ToList()) DestroyNow(o);
      pendingDestroys.RemoveAll(d => Object.IsNull(d.Key));
      Application.loadedLevelName = name;
      scenes[name]();
    }

    internal static void ScheduleDestroy(Object obj, float seconds) {
      pendingDestroys.Add(new KeyValuePair<Object, double>(obj, time + seconds));
    }

    private static void DestroyNow(Object obj) {
      if (Object.IsNull(obj)) return;
      GameObject o = obj as GameObject;
      if (o == null) {
        var component = (Component)obj;
        Unload(component);
        component.gameObject.components.Remove(component);
        return;
      }
      foreach (Transform child in o.transform) DestroyNow(child.gameObject);
      foreach (Component component in o.components) Unload(component);
      o.transform.Attach(null);
      o.destroyed = true;
      objects.Remove(o);
    }

    private static void Unload(Component component) {
      if (component is MonoBehaviour behaviour && component.gameObject.InScene) {
        if (component.gameObject.activeInHierarchy) Send(behaviour, "OnDisable");
        // OnDestroy goes even to a script that never got Awake because its object was never
        // active; Unity sends it only to objects that were once active.
        Send(behaviour, "OnDestroy");
        behaviour.StopAllCoroutines();
      }
      component.destroyed = true;
    }

    private static bool IsRunning(MonoBehaviour behaviour) {
      return !behaviour.destroyed && behaviour.gameObject.InScene && behaviour.gameObject.activeInHierarchy;
    }

    private static List<MonoBehaviour> Running() {
      return objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(IsRunning).ToList();
    }

    internal static void Awaken(MonoBehaviour behaviour) {
      if (!behaviour.awake) {
        behaviour.awake = true;
        Send(behaviour, "Awake");
      }
      // OnEnable is sent whatever the script's enabled field says; Unity skips it for a disabled
      // script.
      Send(behaviour, "OnEnable");
    }

    internal static void Send(MonoBehaviour behaviour, string message) {
      MethodInfo method = Method(behaviour.GetType(), message);
      // A message method written as an IEnumerator only builds its enumerator here and runs none
      // of its body, while Unity runs an IEnumerator Start as a coroutine.
      if (method != null && method.GetParameters().Length == 0) method.Invoke(behaviour, null);
    }

    internal static MethodInfo Method(Type type, string name) {
      string key = type.FullName + "." + name;
      if (!methods.TryGetValue(key, out MethodInfo method)) {
        for (Type t = type; method == null && t != null; t = t.BaseType) {
          method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
            .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
        }
        methods[key] = method;
      }
      return method;
    }
  }
}
