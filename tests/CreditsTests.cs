using System.Linq;
using UnityEngine;
using Xunit;

public class CreditsTests : EngineTest {
  [Fact]
  public void CreditsStackThenScroll() {
    var s = Add<CreditsScroller>();
    var g = Add<CreditsGenerator>();
    g.CreditsParent = s.transform;
    g.LogoPrefab = Host.Prefab("L");
    (g.HeaderTextPrefab = Host.Prefab("H")).AddComponent<UILabel>().LineHeight = 30;
    (g.RegularTextPrefab = Host.Prefab("R")).AddComponent<UILabel>();
    Host.Frame();
    Assert.Equal("L-47|H-47Programming|R-99The developers|H-166Music|R-218Placeholder|H-285Thanks|R-337Everyone who played",
      string.Join("|", s.transform.Cast<Transform>().Select(t => t.name + t.localPosition.y + t.GetComponent<UILabel>()?.text)));
    Host.Advance(4);
    Assert.Equal(-75, s.transform.localPosition.y, 2);
    Host.Advance(50);
    Assert.InRange(s.transform.localPosition.y, -3599, -3596);
  }
}
