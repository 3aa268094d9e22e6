/*
 * Writes the given message into the dialog window's label.
 */
using UnityEngine;

public class DialogWindowInitializer : MonoBehaviour {
  public UILabel UILabel;

  public void Initialize(string message) {
    UILabel.text = message;
  }
}
