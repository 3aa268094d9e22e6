/*
 * Builds the store screen by hand and checks the rows it lists, the equip toggles, and the move to
 * an item's details window. Build registers a billing price, the item repository, the row prefabs,
 * the details window and the navigation. It then runs one frame, during which the spawner fills
 * list. ListText and Shown flatten that list into strings for the assertions. Items and equipment
 * must be set up before Build is called, because the frame inside Build spawns from them.
 */
using System.Linq;
using OnePF;
using UnityEngine;
using Xunit;

public class StoreTests : EngineTest {
  /// <summary>
  /// This is the container the spawner parents every row to. It is assigned in Build.
  /// </summary>
  Transform list;
  InventorySlotRenderer slot;
  WindowTransitioner inventoryWindow;
  WindowTransitioner detailsWindow;
  NavigationController navigation;
  InventoryWindowInitializer inventory;

  /// <summary>
  /// Concatenates the text of every UILabel on the component's object, in component order.
  /// </summary>
  static string Labels(Component component) {
    return string.Concat(component.gameObject.GetComponents<UILabel>().Select(label => label.text));
  }

  string ListText() {
    // Each row is encoded as name, local y, label texts and sprite name, with rows separated by
    // spaces. A row without a UISprite adds no sprite part.
    return string.Join(" ", list.Cast<Transform>().Select(row => row.name + row.localPosition.y + Labels(row) + row.GetComponent<UISprite>()?.spriteName));
  }

  /// <summary>
  /// The slot's icon, then which of the may-equip, equipped and cannot-equip states each item row shows.
  /// </summary>
  string Shown() {
    // Children 2 and 4 are the two item rows in StoreListsAndEquips. Each row's children are the
    // three states in the order Build creates them.
    var states = new[] { 2, 4 }.SelectMany(row => list.GetChild(row).Cast<Transform>());
    // The result is the slot icon followed by six 0/1 digits, three for each row.
    return slot.IconSprite.spriteName + string.Concat(states.Select(state => state.gameObject.activeSelf ? 1 : 0));
  }

  static GameObject State(GameObject row) {
    var state = new GameObject();
    state.transform.parent = row.transform;
    // Each state starts inactive, so a 1 appears only where the button refresher switched that
    // state on.
    state.SetActive(false);
    return state;
  }

  void Build(params Item[] items) {
    var billing = new Inventory();
    // This single SKU supplies the "2500$1" row. The 10000 bundle gets no price.
    billing.AddSkuDetails(new SkuDetails { Sku = "coins.2500", Price = "$1" });
    IapInventory.Instance.UpdateInventory(billing);
    Add<ItemRepository>("ItemRepository").Items = items;
    // The prefab names H, R, B, A and N are the row letters that ListText shows.
    var header = Host.Prefab("H");
    header.AddComponent<ItemCategoryHeaderInitializer>().UILabel = header.AddComponent<UILabel>();
    Add<PrefabRepository>("PrefabRepository").CategoryHeaderPrefab = header;
    var row = Host.Prefab("R");
    var rowInitializer = row.AddComponent<InventoryRowInitializer>();
    rowInitializer.NameLabel = row.AddComponent<UILabel>();
    rowInitializer.MiniLevelIndicatorRefresher = row.AddComponent<MiniLevelIndicatorRefresher>();
    rowInitializer.MiniLevelIndicatorRefresher.UILabel = row.AddComponent<UILabel>();
    rowInitializer.IconSprite = row.AddComponent<UISprite>();
    rowInitializer.DetailsCallbackAction = row.AddComponent<CallbackAction>();
    rowInitializer.ToggleInventoryItemActions = new[] { row.AddComponent<ToggleInventoryItemAction>() };
    var buttons = rowInitializer.InventoryItemButtonRefresher = row.AddComponent<InventoryItemButtonRefresher>();
    buttons.MayEquipState = State(row);
    buttons.AlreadyEquippedState = State(row);
    buttons.CannotEquipState = State(row);
    var coinsRow = Host.Prefab("B");
    var coins = coinsRow.AddComponent<CoinBundleRowInitializer>();
    coins.AmountLabel = coinsRow.AddComponent<UILabel>();
    coins.PriceLabel = coinsRow.AddComponent<UILabel>();
    navigation = Add<NavigationController>();
    detailsWindow = Add<WindowTransitioner>();
    var details = detailsWindow.gameObject;
    var levels = details.AddComponent<ItemLevelsDisplayController>();
    levels.MiniLevelIndicatorRefresher = details.AddComponent<MiniLevelIndicatorRefresher>();
    levels.MiniLevelIndicatorRefresher.UILabel = details.AddComponent<UILabel>();
    levels.MiniLevelDescriptionRefresher = details.AddComponent<MiniLevelDescriptionRefresher>();
    levels.MiniLevelDescriptionRefresher.UILabel = details.AddComponent<UILabel>();
    var toDetails = Add<TransitionToDetailsAction>();
    toDetails.ItemLevelsDisplayController = levels;
    toDetails.NavigationController = navigation;
    toDetails.DetailsWindow = detailsWindow;
    var spawner = Add<InventoryListSpawner>();
    spawner.InventorySelectionItemPrefab = row;
    spawner.BuyCoinsRowPrefab = coinsRow;
    spawner.TransitionToDetailsAction = toDetails;
    spawner.AdRemovalRowPrefab = Host.Prefab("A");
    spawner.NoItemsForSaleLabelPrefab = Host.Prefab("N");
    // This setting adds the two coin bundle rows under "Purchases".
    spawner.SpawnBuyCoins = true;
    inventoryWindow = Add<WindowTransitioner>();
    inventory = inventoryWindow.gameObject.AddComponent<InventoryWindowInitializer>();
    inventory.InventoryListSpawner = spawner;
    inventory.Hint = new GameObject();
    inventory.UIScrollView = Add<UIScrollView>();
    list = spawner.ItemsContainer = inventory.UIScrollView.transform;
    slot = Add<InventorySlotRenderer>();
    slot.ButtonTrigger = slot.gameObject.AddComponent<ButtonTrigger>();
    slot.ButtonTrigger.Action = slot.DeselectInventoryItemAction = slot.gameObject.AddComponent<DeselectInventoryItemAction>();
    slot.IconSprite = slot.gameObject.AddComponent<UISprite>();
    inventory.InventorySelectedEquipmentRenderer = Add<InventorySelectedEquipmentRenderer>();
    inventory.InventorySelectedEquipmentRenderer.InventorySlotRenderers = new[] { slot };
    navigation.Initialize(inventoryWindow);
    // This frame lets the navigation show the inventory window and the spawner fill the list.
    Host.Frame();
  }

  [Fact]
  public void StoreListsAndEquips() {
    var vacuum = NewItem(ItemType.CoinVacuum, 0, 1);
    vacuum.Manifestations[0].IconSpriteName = vacuum.Description = "i";
    vacuum.Manifestations.Add(new ItemManifestation());
    var shield = NewItem(ItemType.Shield, 0, 1);
    shield.UnlockedByDefault = false;
    shield.Category = ItemCategory.Weapons;
    shield.Manifestations[0].IconSpriteName = "j";
    var equipment = GameOptions.Equipment;
    equipment.Items.AddRange(new[] { shield, vacuum });
    Build(shield, vacuum);
    Assert.True(inventory.Hint.activeSelf);
    // A row right after a header sits 64 below it, and every other row sits 128 below the previous
    // one. The vacuum shows level 1/2 because it has two manifestations.
    Assert.Equal("B0 H-128Gear R-192CoinVacuum1/2i H-320Weapons R-384Shield1/1j H-512Purchases B-5762500$1 B-70410000 A-832", ListText());
    Transform ownedRow = list.GetChild(2);
    Transform unownedRow = list.GetChild(4);
    // The equipped vacuum shows equipped (010). The unowned shield still shows may-equip (100).
    Assert.Equal("i010100", Shown());
    slot.gameObject.SendMessage("OnClick");
    var toggle = unownedRow.GetComponent<ToggleInventoryItemAction>();
    toggle.Act();
    // After the slot is cleared by its click, toggling the shield makes it equipped and the vacuum
    // may-equip.
    Assert.Equal("j100010", Shown());
    toggle.Act();
    Assert.Empty(equipment.Items);
    equipment.AddItem(shield);
    equipment.AddItem(shield);
    equipment.AddItem(shield);
    ownedRow.GetComponent<ToggleInventoryItemAction>().Act();
    // With the shield in equipment, toggling the vacuum leaves the slot on the shield and marks
    // the vacuum cannot-equip.
    Assert.Equal("j001010", Shown());
    // The details callback hides the inventory and fills the details labels with the vacuum's
    // level, 1/2, and its description, i.
    ownedRow.GetComponent<CallbackAction>().Act();
    Assert.False(inventory.gameObject.activeSelf);
    Assert.Equal("1/2i", Labels(detailsWindow));
    navigation.Initialize(inventoryWindow);
    // After a details visit, showing the inventory again keeps the hint hidden.
    Assert.False(inventory.Hint.activeSelf);
  }

  [Fact]
  public void EmptyStoreWithoutAds() {
    PlayerSettings.Instance.IsAdsDisabled = true;
    Build();
    // With no items, the N label takes the place of the item sections. No A row appears because
    // ads are disabled.
    Assert.Equal("B0 N-128 H-256Purchases B-3202500$1 B-44810000", ListText());
  }
}
