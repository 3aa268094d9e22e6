using System.Linq;
using OnePF;
using UnityEngine;
using Xunit;

public class StoreTests : EngineTest {
  Transform list; InventorySlotRenderer slot; WindowTransitioner win, det; NavigationController nav; InventoryWindowInitializer w;

  static UILabel L(GameObject g) => g.AddComponent<UILabel>();
  static T C<T>(GameObject g) where T : Component => g.AddComponent<T>();
  static string Labels(Component c) => string.Concat(c.gameObject.GetComponents<UILabel>().Select(l => l.text));
  static string Text(Transform t) => string.Join(" ", t.Cast<Transform>().Select(c => c.name + c.localPosition.y + Labels(c) + c.GetComponent<UISprite>()?.spriteName));
  string Shown() => slot.IconSprite.spriteName + string.Concat(new[] { 2, 4 }.SelectMany(i => list.GetChild(i).Cast<Transform>()).Select(c => c.gameObject.activeSelf ? 1 : 0));
  static GameObject State(GameObject p) { var g = new GameObject(); g.transform.parent = p.transform; g.SetActive(false); return g; }

  void Build(params Item[] items) {
    var inv = new Inventory(); inv.AddSkuDetails(new SkuDetails { Sku = "coins.2500", Price = "$1" });
    IapInventory.Instance.UpdateInventory(inv);
    Add<ItemRepository>("ItemRepository").Items = items;
    var head = Host.Prefab("H");
    C<ItemCategoryHeaderInitializer>(head).UILabel = L(head);
    Add<PrefabRepository>("PrefabRepository").CategoryHeaderPrefab = head;
    var row = Host.Prefab("R");
    var r = C<InventoryRowInitializer>(row);
    r.NameLabel = L(row);
    (r.MiniLevelIndicatorRefresher = C<MiniLevelIndicatorRefresher>(row)).UILabel = L(row);
    r.IconSprite = C<UISprite>(row); r.DetailsCallbackAction = C<CallbackAction>(row);
    r.ToggleInventoryItemActions = new[] { C<ToggleInventoryItemAction>(row) };
    var b = r.InventoryItemButtonRefresher = C<InventoryItemButtonRefresher>(row);
    b.MayEquipState = State(row); b.AlreadyEquippedState = State(row); b.CannotEquipState = State(row);
    var buy = Host.Prefab("B");
    var c = C<CoinBundleRowInitializer>(buy);
    c.AmountLabel = L(buy); c.PriceLabel = L(buy);
    nav = Add<NavigationController>();
    var d = (det = Add<WindowTransitioner>()).gameObject;
    var lv = C<ItemLevelsDisplayController>(d);
    (lv.MiniLevelIndicatorRefresher = C<MiniLevelIndicatorRefresher>(d)).UILabel = L(d);
    (lv.MiniLevelDescriptionRefresher = C<MiniLevelDescriptionRefresher>(d)).UILabel = L(d);
    var t = Add<TransitionToDetailsAction>();
    t.ItemLevelsDisplayController = lv; t.NavigationController = nav; t.DetailsWindow = det;
    var sp = Add<InventoryListSpawner>();
    sp.InventorySelectionItemPrefab = row; sp.BuyCoinsRowPrefab = buy; sp.TransitionToDetailsAction = t;
    sp.AdRemovalRowPrefab = Host.Prefab("A"); sp.NoItemsForSaleLabelPrefab = Host.Prefab("N"); sp.SpawnBuyCoins = true;
    w = C<InventoryWindowInitializer>((win = Add<WindowTransitioner>()).gameObject);
    w.InventoryListSpawner = sp; w.Hint = new GameObject();
    list = sp.ItemsContainer = (w.UIScrollView = Add<UIScrollView>()).transform;
    var s = (slot = Add<InventorySlotRenderer>()).gameObject;
    (slot.ButtonTrigger = C<ButtonTrigger>(s)).Action = slot.DeselectInventoryItemAction = C<DeselectInventoryItemAction>(s);
    slot.IconSprite = C<UISprite>(s);
    (w.InventorySelectedEquipmentRenderer = Add<InventorySelectedEquipmentRenderer>()).InventorySlotRenderers = new[] { slot };
    nav.Initialize(win);
    Host.Frame();
  }

  [Fact]
  public void StoreListsAndEquips() {
    var a = NewItem(ItemType.CoinVacuum, 0, 1);
    a.Manifestations[0].IconSpriteName = a.Description = "i";
    a.Manifestations.Add(new ItemManifestation());
    var b = NewItem(ItemType.Shield, 0, 1);
    b.UnlockedByDefault = false; b.Category = ItemCategory.Weapons; b.Manifestations[0].IconSpriteName = "j";
    var e = GameOptions.Equipment;
    e.Items.AddRange(new[] { b, a });
    Build(b, a);
    Assert.Equal("True B0 H-128Gear R-192CoinVacuum1/2i H-320Weapons R-384Shield1/1j H-512Purchases B-5762500$1 B-70410000 A-832", w.Hint.activeSelf + " " + Text(list));
    Transform ra = list.GetChild(2), rb = list.GetChild(4);
    Assert.Equal("i010100", Shown());
    slot.gameObject.SendMessage("OnClick");
    var toggle = rb.GetComponent<ToggleInventoryItemAction>();
    toggle.Act();
    Assert.Equal("j100010", Shown());
    toggle.Act();
    Assert.Empty(e.Items);
    e.AddItem(b); e.AddItem(b); e.AddItem(b);
    ra.GetComponent<ToggleInventoryItemAction>().Act();
    Assert.Equal("j001010", Shown());
    ra.GetComponent<CallbackAction>().Act();
    Assert.Equal("False1/2i", w.gameObject.activeSelf + Labels(det));
    nav.Initialize(win);
    Assert.False(w.Hint.activeSelf);
  }

  [Fact]
  public void EmptyStoreWithoutAds() {
    PlayerSettings.Instance.IsAdsDisabled = true;
    Build();
    Assert.Equal("B0 N-128 H-256Purchases B-3202500$1 B-44810000", Text(list));
  }
}
