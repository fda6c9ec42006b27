/*
 * Asset data for one player attack, read by BattlePlayer.DealDamage for damage and crits.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "attack", menuName = "Player Attack")]
public class PlayerAttacks : ScriptableObject
{
    public string attackName;
    public float baseDamage;
    public int critChance;
    public string attackType;
    public float critDamage;
}
