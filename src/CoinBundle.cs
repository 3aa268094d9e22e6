/// <summary>
/// Holds a coin count and derives an identifier from it, e.g. 50 coins give "coins.50".
/// </summary>
public class CoinBundle {
  public int CoinAmount;

  public CoinBundle(int coinAmount) {
    CoinAmount = coinAmount;
  }

  public string Sku { get { return "coins." + CoinAmount; } }
}
