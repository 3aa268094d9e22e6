using OnePF;
using UnityEngine;

public class OpenIabInitializer : MonoBehaviour {
    // The CoinBundle.Sku of each coin bundle sold in the store.
    private static readonly string[] SKUS = { "coins.2500", "coins.10000" };

    public void Initialize() {
        OpenIAB.init(new Options());
        OpenIAB.queryInventory(SKUS);
    }
}
