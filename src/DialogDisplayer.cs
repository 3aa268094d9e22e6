/*
 * Finds its instance by the "DialogDisplayer" tag and caches it. Display writes the message into
 * the dialog window before showing it, so the window opens with the new text.
 */
using UnityEngine;

public class DialogDisplayer : MonoBehaviour {
  public DialogWindowInitializer DialogWindowInitializer;
  public WindowTransitioner WindowTransitioner;

  private static DialogDisplayer instance;

  public static DialogDisplayer Instance {
    get {
      if (instance == null) {
        instance = GameObject.FindWithTag("DialogDisplayer").GetComponent<DialogDisplayer>();
      }
      return instance;
    }
  }

  public void Display(string message) {
    DialogWindowInitializer.Initialize(message);
    WindowTransitioner.Show();
  }
}
