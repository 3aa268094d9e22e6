// Stand-in for the rest of the Unity engine's API that the game calls: assets and Resources,
// PlayerPrefs (in memory), time, input, physics queries, layers, scene loading and attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
  public class Material : Object {
    private Dictionary<string, Color> colors = new Dictionary<string, Color>();

    public Material(string name) { this.name = name; }

    public Material(Material source) {
      name = source.name;
      colors = new Dictionary<string, Color>(source.colors);
    }

    public void SetColor(string property, Color color) { colors[property] = color; }
    public Color GetColor(string property) { return colors.TryGetValue(property, out Color c) ? c : Color.white; }
  }

  public class Sprite : Object {}

  public class TextAsset : Object {
    public string text;
  }

  public static class Resources {
    private static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

    public static Object Load(string path) {
      string folder = Path.Combine(Root, Path.GetDirectoryName(path));
      string file = Directory.Exists(folder)
        ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
      return file == null ? null : Asset(file);
    }

    public static T[] LoadAll<T>(string path) where T : Object {
      string folder = Path.Combine(Root, path);
      if (!Directory.Exists(folder)) return new T[0];
      return Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal).Select(Asset).OfType<T>().ToArray();
    }

    private static Object Asset(string file) {
      string name = Path.GetFileNameWithoutExtension(file);
      if (Path.GetExtension(file) == ".png") return new Sprite { name = name };
      return new TextAsset { name = name, text = File.ReadAllText(file) };
    }
  }

  public static class PlayerPrefs {
    private static Dictionary<string, object> values = new Dictionary<string, object>();

    public static bool HasKey(string key) { return values.ContainsKey(key); }
    public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
    public static void SetInt(string key, int value) { values[key] = value; }
    public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
    public static void SetString(string key, string value) { values[key] = value; }
    public static void DeleteKey(string key) { values.Remove(key); }
    public static void DeleteAll() { values.Clear(); }
  }

  public static class Time {
    public static float deltaTime { get; internal set; }
    public static float time { get { return (float)Host.time; } }
  }

  public static class Input {
    public static Vector3 acceleration { get; internal set; }
  }

  public struct LayerMask {
    private static List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };

    public int value;

    public static implicit operator int(LayerMask mask) { return mask.value; }
    public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }

    /// <summary>
    /// The project's own layers take the free slots from 8 on, in the order they are first named.
    /// </summary>
    public static int NameToLayer(string name) {
      // An unknown name gets a new slot in this stub, while Unity gives -1 for a layer the project
      // does not define.
      if (!names.Contains(name)) names.Add(name);
      return names.IndexOf(name);
    }

    public static int GetMask(params string[] layerNames) {
      return layerNames.Aggregate(0, (mask, name) => mask | 1 << NameToLayer(name));
    }
  }

  public static class Physics {
    /// <summary>
    /// The enabled colliders of active scene objects on the mask's layers whose centre lies within
    /// radius of the point (a sphere collider's own radius reaches out too).
    /// </summary>
    public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = -1) {
      // Every collider that is not a sphere counts as a point, and a sphere's radius is not scaled
      // by its transform. Unity instead tests the collider shapes at world scale.
      return Host.objects.Where(o => o.InScene && o.activeInHierarchy && (layerMask & 1 << o.layer) != 0)
        .SelectMany(o => o.components.OfType<Collider>())
        .Where(c => c.enabled && Vector3.Distance(c.transform.position, position) <= radius + ((c as SphereCollider)?.radius ?? 0))
        .ToArray();
    }
  }

  public static class Application {
    public static string loadedLevelName { get; internal set; }
    public static string persistentDataPath { get { return Path.Combine(AppContext.BaseDirectory, "persistent"); } }
    public static List<string> CapturedScreenshots = new List<string>();

    public static void LoadLevel(string name) { Host.LoadLevel(name); }

    /// <summary>
    /// This stub only records the file name; Unity writes a PNG file.
    /// </summary>
    public static void CaptureScreenshot(string fileName) { CapturedScreenshots.Add(fileName); }
  }

  public class WaitForSeconds {
    internal float seconds;
    public WaitForSeconds(float seconds) { this.seconds = seconds; }
  }

  public class SerializeField : Attribute {}
  public class MultilineAttribute : Attribute {}
  public class HeaderAttribute : Attribute { public HeaderAttribute(string header) {} }
  public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) {} }
}
