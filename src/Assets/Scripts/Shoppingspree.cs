/*
 * Runs the shop screen. It rolls four random prices and lets each card be bought once, as long as
 * the static coin balance covers its price. A bought card shows the empty sprite, which later
 * presses check to refuse a second purchase. Failed purchases turn that price red and flash a
 * warning.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Shoppingspree : MonoBehaviour
{
    [SerializeField] private Image[] cards;
    [SerializeField] private Text[] priceTexts;
    [SerializeField] private Text wallet;
    [SerializeField] private Sprite emptyCard;
    [SerializeField] private GameObject redFlash;
    [SerializeField] private GameObject[] priceNotation;

    public static int coinIndex;
    private int[] prices = new int[4];

    void Start()
    {
        wallet.text = coinIndex.ToString();
        for (int i = 0; i < 4; i++)
        {
            // Prices fall in 5..9, since the integer upper bound is excluded.
            prices[i] = Random.Range(5, 10);
            priceTexts[i].text = prices[i].ToString();
        }
    }

    public void OnSwordCardPress()
    {
        OnCardPress(0);   
    }

    public void OnShieldCardPress()
    {
        OnCardPress(1);   
    }

    public void OnHeartCardPress()
    {
        OnCardPress(2);
    }
    
    public void OnPotionCardPress()
    {
        OnCardPress(3);
    }

    public void Return()
    {
        Game.LoadThatScene(0);
    }

    private void OnCardPress(int whichCard)
    {
        if(cards[whichCard].sprite == emptyCard)
        {
            return;
        }
        // The price text stays red after a failure, even if a later purchase succeeds.
        if(coinIndex >= prices[whichCard])
        {
            coinIndex -= prices[whichCard];
            Debug.Log(coinIndex);
            wallet.text = coinIndex.ToString();
            cards[whichCard].sprite = emptyCard;
            CardEffects(whichCard);
            priceNotation[whichCard].SetActive(false);
        }
        else
        {
            priceTexts[whichCard].color = new Color(1,0,0,1);
            StartCoroutine(RedFlash());
        }
    }

    private IEnumerator RedFlash()
    {
        redFlash.SetActive(true);
        // WaitForSeconds uses scaled time, so the flash holds while time is stopped.
        yield return new WaitForSeconds(0.67f);
        redFlash.SetActive(false);
    }
    
    private void CardEffects(int whichCard)
    {
        switch(whichCard)
        {
            case 0:
            Game.playerDMG += Game.swordCardDamageIncrease;
            break;

            case 1:
            // The card value is a percentage, so 10 adds 0.1 to resistance.
            Game.playerRES += Game.shieldCardResIncrease / 100f;
            break;

            case 2:
            // Max HP grows first, and healing uses the new max. With 100 max, +20% and 10% regain,
            // max becomes 120 and HP gains 12, capped at 120.
            Game.playerMaxHP += Game.playerMaxHP * Game.heartCardMaxHealthIncrease / 100f; //Also gain X% Health
            Game.playerHP = Mathf.Clamp(Game.playerHP + Game.playerMaxHP * Game.heartCardHealthRegain/100f, 0, Game.playerMaxHP);
            break;
            
            case 3:
            Game.playerHP = Mathf.Clamp(Game.playerHP + Game.playerMaxHP * Game.potionCardHealthRegain/100f, 0, Game.playerMaxHP);
            break;
        }
    }
}
