using System;
using Xunit;

public class ItemTests : EngineTest {
  [Fact]
  public void PricesLevelsAndEquality() {
    var i = NewItem(ItemType.Shield, 0, 1);
    var w = NewItem(ItemType.FireWand, 0, 0);
    i.UnlockedByDefault = false; i.PerceivedUsefulness = 50;
    i.Manifestations.Add(new ItemManifestation { ModifierValue = 2 });
    string s = i.Price + " ";
    PlayerSettings.Instance.PurchaseProduct("Shield");
    s += $"{i.Price} {i.IsUpgradable} ";
    i.Upgrade();
    Assert.Equal("500 1000 True 1500 2 False False", s + $"{i.Price} {i.CurrentManifestation.ModifierValue} {i.IsUpgradable} {w.IsUpgradable}");
    Assert.Equal(i, NewItem(ItemType.Shield, 0, 0));
    Assert.NotEqual(i, w);
    Assert.Equal("", new IapInventory().GetPrice("coins.2500"));
  }

  [Fact]
  public void SettingsKeepProgress() {
    var p = PlayerSettings.Instance;
    string r = "";
    p.PickupCoins(30); p.SpendCoins(-10); p.AwardGems(5);
    p.SpendGems(8, () => r += "y", () => r += "n");
    p.SpendGems(5, () => r += "y", () => r += "n");
    p.IncrementNumberOfPlays(); p.IncrementNumberOfPlays();
    p.UnlockLevel("a"); p.SetHighScore("a", 7);
    Assert.Equal("ny 20 0 2 True False 7", $"{r} {p.Coins} {p.Gems} {p.NumberOfPlays} {p.IsLevelUnlocked("a")} {p.IsLevelUnlocked("b")} {p.GetHighScore("a")}");
    p.UnlockAllQuests();
    Assert.True(p.IsLevelUnlocked("b") && p.SoundEnabled && p.MusicEnabled);
    p.SoundEnabled = false;
    Assert.Equal("FalseTrue", $"{p.SoundEnabled}{p.MusicEnabled}");
    p.MusicEnabled = false; p.SoundEnabled = true;
    Assert.Equal("TrueFalse", $"{p.SoundEnabled}{p.MusicEnabled}");
  }

  [Fact]
  public void DateRangeIsInclusive() {
    var r = new DateRange { StartTime = new InspectableDateTime("2020-01-01"), EndTime = new InspectableDateTime(DateTime.Today.AddDays(3).ToString("s")) };
    DateTime s = r.StartTime.Value, e = r.EndTime.Value;
    Assert.Equal("TrueFalseTrueFalse3", $"{r.Contains(s)}{r.Contains(s.AddTicks(-1))}{r.Contains(e)}{r.Contains(e.AddTicks(1))}{r.DaysLeft()}");
    Assert.Throws<Exception>(() => new InspectableDateTime("x").Value);
  }
}
