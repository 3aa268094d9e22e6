/*
 * Tests item pricing and upgrades, the PlayerSettings rules for spending gems, unlocking levels
 * and toggling audio, and inclusive date ranges. Each fact builds its objects through NewItem or
 * the PlayerSettings singleton and checks them in sequence. The order of calls inside a test
 * carries meaning: a purchase comes before an upgrade, and gems are awarded before they are spent.
 */
using System;
using Xunit;

public class ItemTests : EngineTest {
  /// <summary>
  /// An unowned item costs its usefulness times 10; once owned, an upgrade costs that times the
  /// level plus 2. Items are equal by type. A price with no billing inventory is empty.
  /// </summary>
  [Fact]
  public void PricesLevelsAndEquality() {
    var shield = NewItem(ItemType.Shield, 0, 1);
    var wand = NewItem(ItemType.FireWand, 0, 0);
    shield.UnlockedByDefault = false;
    shield.PerceivedUsefulness = 50;
    // A second manifestation gives the shield a level to upgrade into, and after Upgrade it
    // becomes the current one, which is why ModifierValue reads 2.
    shield.Manifestations.Add(new ItemManifestation { ModifierValue = 2 });
    // Unowned: 50 × 10 = 500.
    Assert.Equal(500, shield.Price);
    PlayerSettings.Instance.PurchaseProduct("Shield");
    // Once owned, the price is the base times level plus 2: 500 × (0 + 2) = 1000, and after the
    // upgrade 500 × (1 + 2) = 1500.
    Assert.Equal(1000, shield.Price);
    Assert.True(shield.IsUpgradable);
    shield.Upgrade();
    Assert.Equal(1500, shield.Price);
    Assert.Equal(2, shield.CurrentManifestation.ModifierValue);
    Assert.False(shield.IsUpgradable);
    Assert.False(wand.IsUpgradable);
    // Equality looks only at the type, so a shield with a different last argument still counts as
    // equal.
    Assert.Equal(shield, NewItem(ItemType.Shield, 0, 0));
    Assert.NotEqual(shield, wand);
    Assert.Equal("", new IapInventory().GetPrice("coins.2500"));
  }

  [Fact]
  public void SettingsSpendOnlyWhatIsThereAndKeepSoundAndMusicApart() {
    var settings = PlayerSettings.Instance;
    var spent = "";
    settings.AwardGems(5);
    // Spending 8 with only 5 held runs the failure callback. Spending exactly 5 then succeeds and
    // leaves 0, so the string records the order "noyes".
    settings.SpendGems(8, () => spent += "yes", () => spent += "no");
    settings.SpendGems(5, () => spent += "yes", () => spent += "no");
    Assert.Equal("noyes", spent);
    Assert.Equal(0, settings.Gems);
    settings.UnlockLevel("a");
    Assert.True(settings.IsLevelUnlocked("a"));
    Assert.False(settings.IsLevelUnlocked("b"));
    // After UnlockAllQuests, even level "b", which was never unlocked by name, reports as
    // unlocked.
    settings.UnlockAllQuests();
    Assert.True(settings.IsLevelUnlocked("b"));
    Assert.True(settings.SoundEnabled);
    Assert.True(settings.MusicEnabled);
    // The sound and music flags are independent. Turning sound back on does not restore music.
    settings.SoundEnabled = false;
    Assert.True(settings.MusicEnabled);
    settings.MusicEnabled = false;
    settings.SoundEnabled = true;
    Assert.False(settings.MusicEnabled);
  }

  [Fact]
  public void DateRangeIsInclusive() {
    // The end date is three days from today, written in the sortable "s" format, which the
    // DaysLeft assertion relies on.
    var range = new DateRange { StartTime = new InspectableDateTime("2020-01-01"), EndTime = new InspectableDateTime(DateTime.Today.AddDays(3).ToString("s")) };
    DateTime start = range.StartTime.Value;
    DateTime end = range.EndTime.Value;
    Assert.True(range.Contains(start));
    // Both bounds are inclusive down to a single tick on either side.
    Assert.False(range.Contains(start.AddTicks(-1)));
    Assert.True(range.Contains(end));
    Assert.False(range.Contains(end.AddTicks(1)));
    Assert.Equal(3, range.DaysLeft());
    // Bad text does not fail at construction. It throws only when Value is read.
    Assert.Throws<Exception>(() => new InspectableDateTime("bad").Value);
    System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
    // A DateRange with neither bound set is still expected to contain today under the en-GB
    // culture set just above.
    Assert.True(new DateRange().Contains(DateTime.Today));
  }
}
