/*
 * Sets the indicator's material, schedules its destruction after Lifespan seconds and starts its
 * animation action.
 */
using UnityEngine;

public class CoinIndicatorInitializer : MonoBehaviour {
  public MaterialChanger MaterialChanger;
  public float Lifespan;
  public ActionBase AnimationAction;

  public void Initialize(Material material) {
    MaterialChanger.ChangeMaterial(material);
    Destroy(gameObject, Lifespan);
    AnimationAction.Act();
  }
}
