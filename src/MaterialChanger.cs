/*
 * Gives every renderer in Renderers the same material through each renderer's material property.
 */
using UnityEngine;

public class MaterialChanger : MonoBehaviour {
    public Renderer[] Renderers;

    public void ChangeMaterial(Material material) {
        foreach (Renderer renderer in Renderers) {
            renderer.material = material;
        }
    }
}
