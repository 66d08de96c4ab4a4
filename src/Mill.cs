using UnityEngine;

/// <summary>
/// Windmill; each light stone it takes lowers the number it still needs.
/// </summary>
public class Mill : MonoBehaviour
{
    public int need_lightstone_num;

    public void Activate()
    {
        need_lightstone_num--;
    }
}
