/*
 * Spawns the 'P' dungeon element at this object's position, under the same parent, with a null
 * theme.
 */
using UnityEngine;

public class ChickenGiftHatcher : MonoBehaviour {
  public void Hatch() {
    DungeonElementFactory.Create('P', gameObject.transform.position, gameObject.transform.parent, null);
  }
}
