/*
 * Holds the most recently supplied OnePF Inventory in one lazily created shared instance and
 * answers price and product queries against it. Until UpdateInventory is called, HasInventory and
 * HasProduct return false and GetPrice returns an empty string.
 */
using OnePF;
 
public class IapInventory {
    private Inventory inventory;
 
    private static IapInventory instance;
    public IapInventory() {}
 
    public static IapInventory Instance {
        get {
            if(instance == null) {
                instance = new IapInventory();
            }
            return instance;
        }
    }
 
    public void UpdateInventory(Inventory inventory) {
        this.inventory = inventory;
    }
 
    public string GetPrice(string sku) {
        if(HasProduct(sku)) {
            return inventory.GetSkuDetails(sku).Price;
        }
        return string.Empty;
    }
 
    public bool HasProduct(string sku) {
        return (inventory != null && inventory.HasDetails(sku));
    }
 
    public bool HasInventory {
        get {
            return (inventory != null);
        }
    }
}
