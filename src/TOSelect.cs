using UnityEngine;

/// <summary>
/// The player on the level-select map; records the level chosen by a SceneLogic marker.
/// </summary>
public class TOSelect : MonoBehaviour
{
    public bool enter_scene;
    public int scene_id;
}
