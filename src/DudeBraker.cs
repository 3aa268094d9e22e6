/*
 * Handles each BrakeEvent by applying the brake speed modifier and putting the camera in slow
 * mode, then returning it to fast mode after the modifier's AccelerationTime.
 */
using UnityEngine;
using System.Collections;

public class DudeBraker : MonoBehaviour {
  public SpeedModifier BrakeSpeedModifier;
  public DudePropeller DudePropeller;

  void Start() {
    Events.instance.AddListener<BrakeEvent>(OnBrake);
  }

  /// <summary>
  /// Unsubscribing here keeps the shared event hub from calling a destroyed component.
  /// </summary>
  void OnDestroy() {
    Events.instance.RemoveListener<BrakeEvent>(OnBrake);
  }

	protected void OnBrake(BrakeEvent e) {
    DudePropeller.ModifySpeed(BrakeSpeedModifier);
    CameraDolly.Instance.SlowMode();
    StartCoroutine(WaitThenRevertCamera());
	}

  private IEnumerator WaitThenRevertCamera() {
    yield return new WaitForSeconds(BrakeSpeedModifier.AccelerationTime);
    CameraDolly.Instance.FastMode();
  }
}
