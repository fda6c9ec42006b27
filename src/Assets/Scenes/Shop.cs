// Build 6: the shop, four cards with their prices.
using System;
using UnityEngine;
using UnityEngine.UI;
using static SceneBuilder;

public static class Shop
{
    public static void Build()
    {
        // The order of these names must match the four listeners below: index 0 is the sword card,
        // 1 the shield, 2 the heart and 3 the potion.
        string[] names = { "SwordCard", "ShieldCard", "HeartCard", "PotionCard" };
        var cards = new Button[4];
        var priceTexts = new Text[4];
        for (int i = 0; i < 4; i++)
        {
            cards[i] = MakeButton(names[i], null);
            cards[i].GetComponent<Image>().sprite = Placeholder(names[i]);
            priceTexts[i] = MakeText(names[i] + "Price");
        }
        // The shop receives each card as its Image and each price both as a Text and as its
        // GameObject. The red flash is half-transparent red and starts inactive.
        var shop = Make("Shop").Add<Shoppingspree>(
            ("cards", Array.ConvertAll(cards, card => card.GetComponent<Image>())), ("priceTexts", priceTexts), ("wallet", MakeText("Wallet")),
            ("emptyCard", Placeholder("empty card")), ("redFlash", Make("RedFlash", null, false).Add<Image>(("color", new Color(1, 0, 0, 0.5f))).gameObject),
            ("priceNotation", Array.ConvertAll(priceTexts, price => price.gameObject)));
        cards[0].onClick.AddListener(shop.OnSwordCardPress);
        cards[1].onClick.AddListener(shop.OnShieldCardPress);
        cards[2].onClick.AddListener(shop.OnHeartCardPress);
        cards[3].onClick.AddListener(shop.OnPotionCardPress);
        // The Return button is made after the cards, so it is listed last on the screen.
        MakeButton("Return", null, shop.Return);
    }
}
