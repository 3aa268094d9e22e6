/*
 * When any collider enters this object's trigger, this pushes Root 20 units forward along z over
 * one second. It then shakes Root and sinks it 20 units down over one second, and finally destroys
 * this component. Each leg is an iTween ValueTo whose onupdate and oncomplete are method names
 * sent back to this gameObject, so renaming MoveBack, Sink, MoveDown or Disappear breaks the
 * chain. Stop sets Stopped and pauses the running tween; Flee and Sink both check the flag, so a
 * stopped chicken starts no further leg.
 */
using UnityEngine;
using System.Collections;

public class ChickenFleer : MonoBehaviour {
  private const float DISTANCE = 20f;
  private const float STOP_TIME = 1f;

  private bool Stopped;

  public GameObjectShaker GameObjectShaker;
  public Transform Root;

  public void OnTriggerEnter(Collider other) {
    Flee();
  }

  private void Flee() {
    if (!Stopped) {
      // For example, Root at z = 100 tweens z from 100 to 120, and MoveBack re-reads x and y on
      // every update.
      float startingZ = CurrentPosition().z;
      Hashtable parameters = new Hashtable();
      parameters.Add("from", startingZ);
      parameters.Add("to",   startingZ + DISTANCE);
      parameters.Add("time", STOP_TIME);
      parameters.Add("easetype", "easeinoutquad");
      parameters.Add("onupdate", "MoveBack");
      parameters.Add("onupdatetarget", gameObject);
      parameters.Add("oncomplete", "Sink");
      parameters.Add("oncompletetarget", gameObject);
      iTween.ValueTo(gameObject, parameters); 
    }
  } 

  private void MoveBack(float z) {
    Vector3 position = CurrentPosition();
    Root.position = new Vector3(position.x, position.y, z);
  }

  private Vector3 CurrentPosition() {
    return Root.position;
  }

  private void Sink() {
    if (!Stopped) {
      GameObjectShaker.Shake();

      Hashtable parameters = new Hashtable();
      parameters.Add("from", CurrentPosition().y);
      parameters.Add("to", CurrentPosition().y - DISTANCE);
      parameters.Add("time", STOP_TIME);
      parameters.Add("easetype", "easeinoutquad");
      parameters.Add("onupdate", "MoveDown");
      parameters.Add("onupdatetarget", gameObject);
      parameters.Add("oncomplete", "Disappear");
      parameters.Add("oncompletetarget", gameObject);
      iTween.ValueTo(gameObject, parameters); 
    }
  }

  private void MoveDown(float y) {
    Vector3 position = CurrentPosition();
    Root.position = new Vector3(position.x, y, position.z);
  }

  private void Disappear() {
    Destroy(this);
  }

  public void Stop() {
    Stopped = true;
    iTween.Pause(gameObject);
  }
}
