using UnityEngine;

public class BackgroundTile : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Red drops 0.05 per world, and green and blue drop 0.05 per level and per world. For
        // example, world 2, level 3 gives 0.95, 0.85, 0.85.
        Color backgroundColor = new Color(1 - (Game.worldIndex - 1) * .05f, 1 - (Game.levelIndex - 1) * .05f - (Game.worldIndex - 1) * 0.05f, 1 - (Game.levelIndex - 1) * .05f - (Game.worldIndex - 1) * 0.05f, 1);
        GetComponent<SpriteRenderer>().color = backgroundColor;
    }
}
