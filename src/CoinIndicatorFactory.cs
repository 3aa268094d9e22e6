/*
 * Creates a coin indicator at the given transform's position and initializes it with the material,
 * which schedules its destruction and starts its animation. It then parents the indicator to that
 * transform.
 */
using UnityEngine;

public class CoinIndicatorFactory {
  public static GameObject Create(Material material, Transform transform) {
    GameObject coinIndicator =
      Object.Instantiate(CoinIndicatorPrefab, transform.position, Quaternion.identity) as GameObject;
    coinIndicator.GetComponent<CoinIndicatorInitializer>().Initialize(material);
    coinIndicator.transform.parent = transform;
    return coinIndicator;
  }

  private static GameObject CoinIndicatorPrefab {
    get { return PrefabRepository.Instance.CoinIndicatorPrefab; }
  }
}
