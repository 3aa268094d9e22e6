/*
 * Each frame sets the dude's local x to its starting x plus the filtered input x, keeping y and z;
 * e.g. a start of (0, 1, 0) with input 2 gives (2, 1, 0).
 */
using UnityEngine;

public class DudeController : MonoBehaviour {
  public InputFilter InputFilter;
  public Transform Dude;

  private Vector3 startingOffset;

  void Start() {
    startingOffset = Dude.localPosition;
  }

  void Update() {
    Dude.localPosition = startingOffset + new Vector3(InputFilter.Input.x, 0, 0);
  }
}
