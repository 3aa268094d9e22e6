/*
 * Fills a coin bundle row's labels with the bundle's coin amount and a preformatted price string.
 */
using UnityEngine;

public class CoinBundleRowInitializer : MonoBehaviour {
    public UILabel AmountLabel;
    public UILabel PriceLabel;

    public void Initialize(CoinBundle coinBundle, string price) {
        AmountLabel.text = coinBundle.CoinAmount.ToString();
        PriceLabel.text = price;
    }
}
