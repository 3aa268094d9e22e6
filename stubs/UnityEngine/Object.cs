// Stand-in for the Unity engine's Object: naming, Instantiate (a deep clone of the hierarchy with its
// inner references pointed at the clone) and Destroy (deferred); a destroyed object equals null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine {
  public class Object {
    private string objectName;
    internal bool destroyed;

    public virtual string name { get { return objectName; } set { objectName = value; } }

    internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

    public static bool operator ==(Object a, Object b) {
      return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
    }

    public static bool operator !=(Object a, Object b) { return !(a == b); }

    public static implicit operator bool(Object o) { return !IsNull(o); }

    public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }

    public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }

    /// <summary>
    /// The components of type T on the active objects of the loaded scene.
    /// </summary>
    public static T[] FindObjectsOfType<T>() where T : Object {
      return Host.objects.Where(o => o.InScene && o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();
    }

    public static void Destroy(Object obj) { Destroy(obj, 0f); }

    public static void Destroy(Object obj, float seconds) {
      if (!IsNull(obj)) Host.ScheduleDestroy(obj, seconds);
    }

    public static Object Instantiate(Object original) {
      GameObject source = original as GameObject ?? ((Component)original).gameObject;
      var map = new Dictionary<object, object>();
      GameObject root = CloneTree(source, map);
      foreach (var pair in map.ToList()) {
        if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
      }
      foreach (GameObject copy in map.Values.OfType<GameObject>()) {
        if (copy.InScene && copy.activeInHierarchy) {
          foreach (MonoBehaviour behaviour in copy.components.OfType<MonoBehaviour>().ToList()) Host.Awaken(behaviour);
        }
      }
      return (Object)map[original];
    }

    /// <summary>
    /// The rotation argument is ignored here and only the position is set, whereas Unity applies
    /// the rotation to the copy's transform.
    /// </summary>
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
      Object copy = Instantiate(original);
      ((copy as GameObject) ?? ((Component)copy).gameObject).transform.position = position;
      return copy;
    }

    private static GameObject CloneTree(GameObject source, Dictionary<object, object> map) {
      // Each copy keeps its source's name, whereas Unity appends "(Clone)" to the name of the
      // instantiated root.
      var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer };
      copy.SetActiveQuietly(source.activeSelf);
      copy.transform.localPosition = source.transform.localPosition;
      copy.transform.localScale = source.transform.localScale;
      map[source] = copy;
      map[source.transform] = copy.transform;
      foreach (Component component in source.components.Where(c => !(c is Transform))) {
        var clone = (Component)Activator.CreateInstance(component.GetType(), true);
        clone.owner = copy;
        copy.components.Add(clone);
        map[component] = clone;
      }
      foreach (Transform child in source.transform) {
        CloneTree(child.gameObject, map).transform.Attach(copy.transform);
      }
      return copy;
    }

    // Copies what Unity serializes: public fields and [SerializeField] ones, through the type's bases.
    private static void CopyFields(object source, object target, Dictionary<object, object> map) {
      for (Type type = source.GetType(); type != null && type != typeof(Component); type = type.BaseType) {
        foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
          if ((field.IsPublic || field.IsDefined(typeof(SerializeField))) && !field.IsNotSerialized) {
            object value = field.GetValue(source);
            if (TryCopy(value, map, out object copy)) field.SetValue(target, copy);
          }
        }
      }
    }

    private static bool TryCopy(object value, Dictionary<object, object> map, out object copy) {
      copy = value;
      if (value == null || value is string || value.GetType().IsValueType) return true;
      if (value is Object o) {
        if (map.TryGetValue(o, out object mapped)) copy = mapped;
        return true;
      }
      if (value is Array array) {
        Array result = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
        for (int i = 0; i < array.Length; i++) {
          TryCopy(array.GetValue(i), map, out object item);
          result.SetValue(item, i);
        }
        copy = result;
        return true;
      }
      Type type = value.GetType();
      if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) {
        var list = (IList)Activator.CreateInstance(type);
        foreach (object element in (IList)value) {
          TryCopy(element, map, out object item);
          list.Add(item);
        }
        copy = list;
        return true;
      }
      if (type.IsSerializable && !(value is Delegate)) {
        copy = RuntimeHelpers.GetUninitializedObject(type);
        foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
          if (TryCopy(field.GetValue(value), map, out object item)) field.SetValue(copy, item);
        }
        return true;
      }
      return false;
    }
  }
}
