/*
 * Animates a UILabel counting up from 0 to TargetCount with an iTween ValueTo. Initialize sets the
 * target and shows 0 straight away, and Act runs the tween.
 */
using UnityEngine;
using System.Collections;

public class CountAction : ActionBase {
  public UILabel UILabel;
  public int TargetCount;
  public string EaseType = "easeInOutQuad";
  public float AnimationTime = 1f;

  public void Initialize(int count) {
    TargetCount = count;
    TweenCount(0);
  }

  public override void Act() {
    Hashtable parameters = new Hashtable();
    parameters.Add("from", 0);
    parameters.Add("to", TargetCount);
    parameters.Add("time", AnimationTime);
    parameters.Add("easetype", EaseType);
    parameters.Add("onupdate", "TweenCount");
    parameters.Add("onupdatetarget", gameObject);
    iTween.ValueTo(gameObject, parameters); 
  }

  /// <summary>
  /// Receives each tweened value through the "onupdate" message, so its name must match that
  /// string.
  /// </summary>
  private void TweenCount(int count) {
    UILabel.text = count.ToString();
  }
}
