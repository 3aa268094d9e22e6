using System.Linq;
using OnePF;
using UnityEngine;
using Xunit;

public class StoreTests : EngineTest {
  Transform list; InventorySlotRenderer slot; WindowTransitioner inventoryWindow, detailsWindow; NavigationController navigation; InventoryWindowInitializer inventory;

  static UILabel NewLabel(GameObject g) => g.AddComponent<UILabel>();
  static T With<T>(GameObject g) where T : Component => g.AddComponent<T>();
  static string Labels(Component c) => string.Concat(c.gameObject.GetComponents<UILabel>().Select(l => l.text));
  static string Text(Transform t) => string.Join(" ", t.Cast<Transform>().Select(c => c.name + c.localPosition.y + Labels(c) + c.GetComponent<UISprite>()?.spriteName));
  string Shown() => slot.IconSprite.spriteName + string.Concat(new[] { 2, 4 }.SelectMany(i => list.GetChild(i).Cast<Transform>()).Select(c => c.gameObject.activeSelf ? 1 : 0));
  static GameObject State(GameObject p) { var g = new GameObject(); g.transform.parent = p.transform; g.SetActive(false); return g; }

  void Build(params Item[] items) {
    var billing = new Inventory(); billing.AddSkuDetails(new SkuDetails { Sku = "coins.2500", Price = "$1" });
    IapInventory.Instance.UpdateInventory(billing);
    Add<ItemRepository>("ItemRepository").Items = items;
    var header = Host.Prefab("H");
    With<ItemCategoryHeaderInitializer>(header).UILabel = NewLabel(header);
    Add<PrefabRepository>("PrefabRepository").CategoryHeaderPrefab = header;
    var row = Host.Prefab("R");
    var r = With<InventoryRowInitializer>(row);
    r.NameLabel = NewLabel(row);
    (r.MiniLevelIndicatorRefresher = With<MiniLevelIndicatorRefresher>(row)).UILabel = NewLabel(row);
    r.IconSprite = With<UISprite>(row); r.DetailsCallbackAction = With<CallbackAction>(row);
    r.ToggleInventoryItemActions = new[] { With<ToggleInventoryItemAction>(row) };
    var b = r.InventoryItemButtonRefresher = With<InventoryItemButtonRefresher>(row);
    b.MayEquipState = State(row); b.AlreadyEquippedState = State(row); b.CannotEquipState = State(row);
    var buy = Host.Prefab("B");
    var c = With<CoinBundleRowInitializer>(buy);
    c.AmountLabel = NewLabel(buy); c.PriceLabel = NewLabel(buy);
    navigation = Add<NavigationController>();
    var d = (detailsWindow = Add<WindowTransitioner>()).gameObject;
    var levels = With<ItemLevelsDisplayController>(d);
    (levels.MiniLevelIndicatorRefresher = With<MiniLevelIndicatorRefresher>(d)).UILabel = NewLabel(d);
    (levels.MiniLevelDescriptionRefresher = With<MiniLevelDescriptionRefresher>(d)).UILabel = NewLabel(d);
    var t = Add<TransitionToDetailsAction>();
    t.ItemLevelsDisplayController = levels; t.NavigationController = navigation; t.DetailsWindow = detailsWindow;
    var spawner = Add<InventoryListSpawner>();
    spawner.InventorySelectionItemPrefab = row; spawner.BuyCoinsRowPrefab = buy; spawner.TransitionToDetailsAction = t;
    spawner.AdRemovalRowPrefab = Host.Prefab("A"); spawner.NoItemsForSaleLabelPrefab = Host.Prefab("N"); spawner.SpawnBuyCoins = true;
    inventory = With<InventoryWindowInitializer>((inventoryWindow = Add<WindowTransitioner>()).gameObject);
    inventory.InventoryListSpawner = spawner; inventory.Hint = new GameObject();
    list = spawner.ItemsContainer = (inventory.UIScrollView = Add<UIScrollView>()).transform;
    var s = (slot = Add<InventorySlotRenderer>()).gameObject;
    (slot.ButtonTrigger = With<ButtonTrigger>(s)).Action = slot.DeselectInventoryItemAction = With<DeselectInventoryItemAction>(s);
    slot.IconSprite = With<UISprite>(s);
    (inventory.InventorySelectedEquipmentRenderer = Add<InventorySelectedEquipmentRenderer>()).InventorySlotRenderers = new[] { slot };
    navigation.Initialize(inventoryWindow);
    Host.Frame();
  }

  [Fact]
  public void StoreListsAndEquips() {
    var a = NewItem(ItemType.CoinVacuum, 0, 1);
    a.Manifestations[0].IconSpriteName = a.Description = "i";
    a.Manifestations.Add(new ItemManifestation());
    var b = NewItem(ItemType.Shield, 0, 1);
    b.UnlockedByDefault = false; b.Category = ItemCategory.Weapons; b.Manifestations[0].IconSpriteName = "j";
    var equipment = GameOptions.Equipment;
    equipment.Items.AddRange(new[] { b, a });
    Build(b, a);
    Assert.Equal("True B0 H-128Gear R-192CoinVacuum1/2i H-320Weapons R-384Shield1/1j H-512Purchases B-5762500$1 B-70410000 A-832", inventory.Hint.activeSelf + " " + Text(list));
    Transform ownedRow = list.GetChild(2), unownedRow = list.GetChild(4);
    Assert.Equal("i010100", Shown());
    slot.gameObject.SendMessage("OnClick");
    var toggle = unownedRow.GetComponent<ToggleInventoryItemAction>();
    toggle.Act();
    Assert.Equal("j100010", Shown());
    toggle.Act();
    Assert.Empty(equipment.Items);
    equipment.AddItem(b); equipment.AddItem(b); equipment.AddItem(b);
    ownedRow.GetComponent<ToggleInventoryItemAction>().Act();
    Assert.Equal("j001010", Shown());
    ownedRow.GetComponent<CallbackAction>().Act();
    Assert.Equal("False1/2i", inventory.gameObject.activeSelf + Labels(detailsWindow));
    navigation.Initialize(inventoryWindow);
    Assert.False(inventory.Hint.activeSelf);
  }

  [Fact]
  public void EmptyStoreWithoutAds() {
    PlayerSettings.Instance.IsAdsDisabled = true;
    Build();
    Assert.Equal("B0 N-128 H-256Purchases B-3202500$1 B-44810000", Text(list));
  }
}
