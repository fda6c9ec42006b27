/*
 * Runs the item room. The chest opens after three clicks; clicking the revealed card then picks a
 * random card, applies its effect to the stats in Game and leaves after two seconds. HP is checked
 * every frame because a card can bring it to zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CardPicker : MonoBehaviour
{
    [SerializeField]
    private GameObject chest;
    [SerializeField]
    private GameObject card;
    [SerializeField]
    private Sprite[] cardSprites;

    private int clickIndex;

    private ColorBlock specialChestColors;

    private void Start()
    {
        card.SetActive(false);
    }



    public void OnChestClick()
    {
        clickIndex += 1;
        // The first two clicks each darken the chest image and its highlighted and pressed colors
        // by 0.25 in green and blue. The third click disables the button, sets the image back to
        // white and shows the card.
        if(clickIndex < 3)
        {
            specialChestColors = chest.GetComponent<Button>().colors;
            Color newColor = chest.GetComponent<Image>().color;
            newColor = new Vector4(newColor.r, newColor.g - .25f, newColor.b - .25f, newColor.a);
            specialChestColors.highlightedColor = new Vector4(specialChestColors.highlightedColor.r, specialChestColors.highlightedColor.g - .25f, specialChestColors.highlightedColor.b - .25f, specialChestColors.highlightedColor.a);
            specialChestColors.pressedColor = new Vector4(specialChestColors.pressedColor.r, specialChestColors.pressedColor.g -.25f, specialChestColors.pressedColor.b - .25f, specialChestColors.pressedColor.a);
            chest.GetComponent<Image>().color = newColor;
            chest.GetComponent<Button>().colors = specialChestColors;
        }
        else
        {
            chest.GetComponent<Button>().enabled = false;
            chest.GetComponent<Image>().color = new Vector4(1, 1, 1, 1);
            card.SetActive(true);
        }
    }
    public void OnCardClick()
    {
        card.GetComponent<Button>().enabled = false;
        // The sprite index is also the effect index, so the order of cardSprites has to match the
        // cases in CardEffects; an index with no case changes nothing.
        int whichCard = Random.Range(0, cardSprites.Length);
        card.GetComponent<Image>().sprite = cardSprites[whichCard];
        CardEffects(whichCard);
        StartCoroutine(WaitForScene());
    }
    IEnumerator WaitForScene()
    {
        yield return new WaitForSeconds(2f);
        Game.LoadThatScene(0);
    }

    private void CardEffects(int chosenCard)
    {
        switch (chosenCard)
        {
            case 0:
                Game.playerDMG += Game.swordCardDamageIncrease;
                break;
            case 1:
                Game.playerRES += Game.shieldCardResIncrease/100;
                break;
            case 2:
                // This is a percent of current HP: 80 HP with fireCardHarm 20 loses 16.
                Game.playerHP -= (Game.playerHP * Game.fireCardHarm) / 100;
                break;
            case 3:
                Game.playerHP = Mathf.Clamp(Game.playerHP + (Game.playerMaxHP * Game.potionCardHealthRegain)/100, 0, Game.playerMaxHP);
                break;
            case 4:
                // Max HP rises first, so the heal uses the new maximum: 100 max with a 10 increase
                // and 20 regain becomes 110 max and heals 22, clamped to 110.
                Game.playerMaxHP += (Game.playerMaxHP * Game.heartCardMaxHealthIncrease) / 100;
                Game.playerHP = Mathf.Clamp(Game.playerHP + (Game.playerMaxHP * Game.heartCardHealthRegain)/100, 0, Game.playerMaxHP);
                break;
        }
    }

    private void Update()
    {
        if (Game.playerHP <= 0)
            Game.LoadThatScene(5);
    }
}
