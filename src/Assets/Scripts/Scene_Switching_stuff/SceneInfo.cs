/*
 * Asset data that maps a LoadTargetScene entry to a build index and loading screen text.
 */
using UnityEngine;


[CreateAssetMenu(fileName="Scene", menuName = "Scene Info")]
public class SceneInfo : ScriptableObject
{
    public int relatedSceneIndex;
    public string sceneName;
    public string sceneDescription;
}
