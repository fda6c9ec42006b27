/*
 * Shows short-lived number popups over the player and the enemy. Each public method starts a
 * coroutine that sets the text, shows the popup and hides it again after 1.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Hits : MonoBehaviour
{
    [SerializeField]
    private GameObject playerHitText;
    [SerializeField]
    private GameObject playerInfectText;
    [SerializeField]
    private GameObject enemyHitText;

    void Start()
    {
        
    }

    public void ChangePlayerHitText(int playerHitNumber)
    {
        StartCoroutine(ChangeHitText(playerHitText, playerHitText.GetComponent<Text>(), playerHitNumber.ToString()));
    }
    public void ChangePlayerInfectText(int playerInfectNumber)
    {
        StartCoroutine(ChangeHitText(playerInfectText, playerInfectText.GetComponent<Text>(), playerInfectNumber.ToString()));
    }
    public void ChangeEnemyHitText(int enemyHitNumber)
    {
        StartCoroutine(ChangeHitText(enemyHitText, enemyHitText.GetComponent<Text>(), enemyHitNumber.ToString()));
    }

    /// <summary>
    /// Each call runs on its own, so a popup set again within 1.5 seconds is still hidden when the
    /// earlier coroutine ends.
    /// </summary>
    IEnumerator ChangeHitText(GameObject toActivate, Text toChange, string textInput)
    {
        toActivate.SetActive(true);
        toChange.text = textInput;
        yield return new WaitForSeconds(1.5f);
        toActivate.SetActive(false);
    }
}
