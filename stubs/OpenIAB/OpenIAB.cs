// Stand-in for the OpenIAB billing plugin (namespace OnePF): it answers unpaid, and its catalogue is
// empty unless a test's own call fills OpenIAB.Catalogue.
using System;
using System.Collections.Generic;

namespace OnePF {
    public class Options {}

    public class SkuDetails {
        public string Sku;
        public string Price;
    }

    public class Inventory {
        private Dictionary<string, SkuDetails> skuMap = new Dictionary<string, SkuDetails>();

        public void AddSkuDetails(SkuDetails skuDetails) {
            skuMap[skuDetails.Sku] = skuDetails;
        }

        public SkuDetails GetSkuDetails(string sku) {
            return skuMap[sku];
        }

        public bool HasDetails(string sku) {
            return skuMap.ContainsKey(sku);
        }
    }

    public static class OpenIABEventManager {
        public static event Action<Inventory> queryInventorySucceededEvent;

        internal static void QueryInventorySucceeded(Inventory inventory) {
            queryInventorySucceededEvent?.Invoke(inventory);
        }
    }

    public static class OpenIAB {
        // The store's products; only tests add to it.
        public static readonly List<SkuDetails> Catalogue = new List<SkuDetails>();

        public static void init(Options options) {}

        /// <summary>
        /// Answers at once with the catalogue entries of the asked skus.
        /// </summary>
        public static void queryInventory(string[] skus) {
            Inventory inventory = new Inventory();
            foreach (SkuDetails skuDetails in Catalogue) {
                if (Array.IndexOf(skus, skuDetails.Sku) >= 0) {
                    inventory.AddSkuDetails(skuDetails);
                }
            }
            OpenIABEventManager.QueryInventorySucceeded(inventory);
        }
    }
}
