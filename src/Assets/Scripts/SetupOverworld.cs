/*
 * Builds the overworld tile grid once per level and parents the tiles to the persistent container,
 * so they survive later visits. The static setupIsDone flag blocks rebuilding, and the player
 * script checks it to restore its position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SetupOverworld : MonoBehaviour
{
    private int amountOfTilesX;
    private int amountOfTilesY;
    [SerializeField] private GameObject interactiveTile;
    [SerializeField] private GameObject keepTiles;

 
    private void Start()
    {
        if(!Game.setupIsDone)
        {
            amountOfTilesX = 9 + Game.levelIndex;
            amountOfTilesY = 4;
            StartCoroutine(SummonTiles());
            Game.setupIsDone = true;
        }
    }

    /// <summary>
    /// Spawns one column per frame, at x = 8 + 3i and y = 0, 3, 6, 9. For level 1, that makes 10
    /// columns spanning x 8 to 35.
    /// </summary>
    private IEnumerator SummonTiles()
    {
        for (int i = 0; i < amountOfTilesX; i++)
        {
            for (int j = 0; j < amountOfTilesY; j++)
            {
            
            var x = 8 + (3 * i);
            var y = 3 * j;
            var setUpPos = new Vector3(x,y,0);
            Instantiate(interactiveTile, setUpPos, Quaternion.identity, keepTiles.transform);
            }
            yield return null;
        }
    }

}
