/*
 * Calls Remove on every GameObjectRepooler on this chunk or its active children, then destroys the
 * chunk.
 */
using UnityEngine;

public class ChunkRemover : MonoBehaviour {
  public void Remove() {
    RepoolChildren();
    Destroy(gameObject);
  }

  private void RepoolChildren() {
    GameObjectRepooler[] repoolers = GetComponentsInChildren<GameObjectRepooler>();
    foreach(GameObjectRepooler repooler in repoolers) {
      repooler.Remove();
    }
  }
}
