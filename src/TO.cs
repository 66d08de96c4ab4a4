using UnityEngine;

/// <summary>
/// The player in a level; holds the count of light stones.
/// </summary>
public class TO : MonoBehaviour
{
    public int light_stone;

    public void AddLightStone(int num)
    {
        light_stone += num;
    }
}
