// Stand-in for the Unity engine's Transform: position in its parent's space (no rotation or scale
// math), parenting that keeps the world position, and its children.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
  public class Transform : Component, IEnumerable {
    private Transform parentTransform;
    private List<Transform> children = new List<Transform>();

    public Vector3 localPosition;
    public Vector3 localScale = Vector3.one;

    public Vector3 position {
      get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
      // Only the parent's world position is subtracted: a parent at (1, 2, 5) and world (1, 2, 25)
      // give local (0, 0, 20). Unity also undoes the parent's rotation and scale.
      set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
    }

    public Transform parent {
      get { return parentTransform; }
      set {
        Vector3 world = position;
        Attach(value);
        position = world;
      }
    }

    internal void Attach(Transform newParent) {
      if (parentTransform != null) parentTransform.children.Remove(this);
      parentTransform = newParent;
      if (newParent != null) newParent.children.Add(this);
    }

    internal Transform Root { get { return parentTransform == null ? this : parentTransform.Root; } }

    public Vector3 TransformPoint(Vector3 point) { return position + point; }

    public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }

    public int childCount { get { return children.Count; } }

    public Transform GetChild(int index) { return children[index]; }

    public IEnumerator GetEnumerator() { return new List<Transform>(children).GetEnumerator(); }
  }
}
