/*
 * Asset data for one enemy attack; ArenaController reads its attackName and baseDamage.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "attack", menuName = "Enemy Attack")]
public class EnemyAttacks : ScriptableObject
{
    public string ofWhichEnemy;
    public string attackName;
    public float baseDamage;
    public int critChance;
    public string attackType;
}
