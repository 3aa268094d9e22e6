/*
 * Shows or hides its GameObject, and when showing it, passes the given material to
 * MaterialChanger.
 */
using UnityEngine;

public class CubeActivator : MonoBehaviour 
{
    public MaterialChanger MaterialChanger;

    public void Activate(Material material)
    {
        gameObject.SetActive(true);
        MaterialChanger.ChangeMaterial(material);
    }

    public void Deactivate()
    {
        gameObject.SetActive(false);
    }
}
