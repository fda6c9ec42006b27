// Build 4: the item room, a chest and a card.
using static SceneBuilder;

public static class ItemRoom
{
    /// <summary>
    /// The chest and card buttons get no listener when made, because their handlers belong to the
    /// CardPicker made next. The picker's five card sprites are placeholders that carry only their
    /// names.
    /// </summary>
    public static void Build()
    {
        var chest = MakeButton("Chest", null);
        var card = MakeButton("Card", null);
        var cardPicker = Make("CardPicker").Add<CardPicker>(("chest", chest.gameObject), ("card", card.gameObject),
            ("cardSprites", new[] { Placeholder("sword card"), Placeholder("shield card"), Placeholder("fire card"), Placeholder("potion card"), Placeholder("heart card") }));
        chest.onClick.AddListener(cardPicker.OnChestClick);
        card.onClick.AddListener(cardPicker.OnCardClick);
        Make("Header").Add<SetupItemRoomHeader>(("hpText", MakeText("Hp")), ("dmgText", MakeText("Damage")));
    }
}
