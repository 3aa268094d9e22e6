/*
 * Builds the credits at Start from the "Credits" text resource, spawning one prefab per line and
 * stacking the items downward under CreditsParent. The first character of each line picks the
 * kind: '!' gives a logo, '*' a header and anything else regular text. The offset field tracks the
 * running y position, and only SpawnText moves it, by the label's height plus its top margin.
 */
using UnityEngine;

public class CreditsGenerator : MonoBehaviour {
  public Transform CreditsParent;
  public GameObject HeaderTextPrefab;
  public float HeaderTextTopMargin = 47f;
  public GameObject RegularTextPrefab;
  public float RegularTextTopMargin = 22f;
  public GameObject LogoPrefab;

  private float offset = 0f;

  void Start() {
    TextAsset credits = Resources.Load("Credits") as TextAsset;
    string[] lines = credits.text.SplitOnNewline();
    foreach(string text in lines) {
      switch (text[0])
      {
        case '!':
          Spawn(LogoPrefab, HeaderTextTopMargin);
          break;
        case '*':
          // Substring(2) drops the marker and the character after it, so "* Music" shows as
          // "Music".
          SpawnText(HeaderTextPrefab, text.Substring(2), HeaderTextTopMargin);
          break;
        default:
          SpawnText(RegularTextPrefab, text, RegularTextTopMargin);
          break;
      }
    }
  }

  private GameObject Spawn(GameObject prefab, float topMargin) {
    GameObject item = Instantiate(prefab, Vector3.zero, Quaternion.identity) as GameObject;
    item.transform.parent = CreditsParent;
    item.transform.localPosition = new Vector3(0, offset - topMargin, 0);
    item.transform.localScale = Vector3.one;
    return item;
  }

  private GameObject SpawnText(GameObject prefab, string text, float topMargin) {
    GameObject item = Spawn(prefab, topMargin);
    UILabel label = item.GetComponent<UILabel>();
    label.text = text;
    // For example, from offset 0 a 30-high header sits at y -47 and leaves offset at -77, so the
    // next regular line sits at -99.
    offset -= label.localSize.y;
    offset -= topMargin;
    return item;
  }
}
