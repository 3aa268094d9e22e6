/*
 * Spawns a coin indicator at this object, picking its material from the coin amount; only amounts
 * of 1 and 10 have a material. The instance is looked up by the "CoinIndicatorSpawner" tag and
 * then cached.
 */
using UnityEngine;

public class CoinIndicatorSpawner : MonoBehaviour {
  public Material CoinIndicator1Material;
  public Material CoinIndicator10Material;

  private static CoinIndicatorSpawner instance;

  public static CoinIndicatorSpawner Instance {
    get {
      if (instance == null) {
        instance = GameObject.FindWithTag("CoinIndicatorSpawner").GetComponent<CoinIndicatorSpawner>();
      }
      return instance;
    }
  }

  public void Spawn(int coins) {
    Material material = Material(coins);
    CoinIndicatorFactory.Create(material, transform);
  }

  private Material Material(int coins) {
    switch (coins) {
    case 1:
      return CoinIndicator1Material;
    case 10:
      return CoinIndicator10Material;
    default:
      // For example, Spawn(5) throws here before any indicator is created.
      throw new System.Exception(coins + " coins is not a valid number for the coin indicator");
    }
  }
}
