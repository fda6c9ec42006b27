/*
 * Takes a snapshot of the Game progress and player stats when constructed; JsonUtility serializes
 * these public fields into a save file.
 */
using UnityEngine;
[System.Serializable]
public class PlayerSave   
{
   public int level;
   public int world;
   public float maxHp;
   public float hp;
   public float dmg;
   public float res;

   public PlayerSave()
   {
        level = Game.levelIndex;
        world = Game.worldIndex;
        maxHp = Game.playerMaxHP;
        hp = Game.playerHP;
        dmg = Game.playerDMG;
        res = Game.playerRES;
   }

}
