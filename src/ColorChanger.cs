/*
 * Sets one named shader colour property on the material of every listed renderer.
 */
using UnityEngine;

public class ColorChanger : MonoBehaviour {
  public string ColorName = "_TintColor";
  public Renderer[] Renderers;

  public void ChangeColor(Color color) {
    foreach(Renderer renderer in Renderers) {
      renderer.material.SetColor(ColorName, color);
    }
  }
}
