/*
 * Keeps the first tile container alive across scene loads and publishes it to
 * Game.interactiveTileParent; any later copy destroys itself.
 */
using UnityEngine;

public class KeepTiles : MonoBehaviour
{
    private void Awake()
    {
        int numOfObjs = FindObjectsOfType<KeepTiles>().Length;
        if(numOfObjs > 1)
        {
            Destroy(gameObject);
            return;
        }
        Game.interactiveTileParent = gameObject;
        DontDestroyOnLoad(gameObject);
    }
}
