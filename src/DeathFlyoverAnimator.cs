/*
 * Plays the death flyover: a dedicated camera replaces the main one and flies from
 * CameraStartPosition to a point offset from the player, with a flash and a reversed sound.
 * Initialize must run first, since Animate uses the stored player and callback. The stop point
 * uses the flyover camera's own local position as the offset. Completion, through iTween's
 * oncomplete message or through Skip, runs the stored callback.
 */
using UnityEngine;
using System.Collections;

public class DeathFlyoverAnimator : MonoBehaviour {
  private const float SKIP_SOUND_FADE_OUT_TIME = 0.33f;

  public Camera FlyoverCamera;
  public ScreenFlasher ScreenFlasher;
  public CameraObstructionRemover CameraObstructionRemover;
  public SoundEffectPlayer ReverseSoundEffectPlayer;
  public iTween.EaseType EaseType;
  public float AnimationTime = 3.5f;
  public Vector3 CameraStartPosition;

  private System.Action onComplete;
  private Transform player;
  private Vector3 cameraStopPosition;

  public void Initialize(Transform player, System.Action onComplete) {
    this.onComplete = onComplete;
    this.player = player;
  }

  public void Animate() {
    // This is computed before the camera moves; reading CameraOffset after the tween starts would
    // give a different point.
    cameraStopPosition = player.position + CameraOffset;

    SwitchCameras();
    RemoveCameraObstructions();
    AnimateCameraMovement();
    ScreenFlasher.Flash();
    ReverseSoundEffectPlayer.Play();
  }

  private void SwitchCameras() {
    FlyoverCamera.gameObject.SetActive(true);
    Camera.main.gameObject.SetActive(false);
  }

  private void RemoveCameraObstructions() {
    CameraObstructionRemover.Remove(cameraStopPosition, player.position);
  }

  private Vector3 CameraOffset { get { return FlyoverCamera.transform.localPosition; } }

  private void AnimateCameraMovement() {
    Hashtable parameters = new Hashtable();
    parameters.Add("path", new Vector3[] { CameraStartPosition, cameraStopPosition });
    // With movetopath false, the camera starts at the path's first point instead of travelling
    // there from where it is.
    parameters.Add("movetopath", false);
    parameters.Add("time", AnimationTime);
    parameters.Add("easetype", EaseType);
    parameters.Add("islocal", false);
    parameters.Add("oncomplete", "OnComplete");
    parameters.Add("oncompletetarget", gameObject);
    iTween.MoveTo(FlyoverCamera.gameObject, parameters);
  }

  private void OnComplete() {
    onComplete();
  }

  /// <summary>
  /// Stopping the tween first keeps its oncomplete from also firing, so the callback runs once
  /// after the camera snaps to the end point.
  /// </summary>
  public void Skip() {
    ReverseSoundEffectPlayer.FadeOut(SKIP_SOUND_FADE_OUT_TIME);
    iTween.Stop(FlyoverCamera.gameObject);
    FlyoverCamera.transform.position = cameraStopPosition;
    OnComplete();
  }
}
