using UnityEngine;

public class GameObjectRepooler : MonoBehaviour {
    /// <summary>
    /// Set by DungeonElementFactory: the pool this object goes back to.
    /// </summary>
    public char Character;

    /// <summary>
    /// Takes the object out of its parent, so the parent's Destroy spares it.
    /// </summary>
    public void Remove() {
        transform.parent = null;
        gameObject.SetActive(false);
        DungeonElementFactory.Repool(Character, gameObject);
    }
}
