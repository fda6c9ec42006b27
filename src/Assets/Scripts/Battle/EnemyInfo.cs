/*
 * Asset data for one enemy type, which Enemy.InitialiseStats scales into health and damage.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "enemy", menuName = "Enemy")]
public class EnemyInfo : ScriptableObject
{
    public string enemyName;
    public string enemyDescription;
    public int enemyHp;
    public int enemyDmg;
    public Sprite enemySprite;
    public string enemyType;
    public EnemyAttacks[] attacks;

}
