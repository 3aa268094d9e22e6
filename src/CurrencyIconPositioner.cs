/*
 * Puts the icon left of the label by the label's printed width plus AdditionalOffset. Call
 * Reposition after the label's text changes, since the width is read at that moment.
 */
using UnityEngine;

public class CurrencyIconPositioner : MonoBehaviour {
  public UILabel UILabel;
  public Vector3 AdditionalOffset;

  public void Reposition() {
    transform.localPosition = OffsetFromLabel + AdditionalOffset;
  }

  private Vector3 OffsetFromLabel {
    get { return new Vector3(-UILabel.printedSize.x, 0, 0); }
  }
}
