/*
 * Mirrors to_transform across x=0 every frame, copying its sprite's horizontal flip, and
 * CastLightStone spawns a stone at the mirror of a given position.
 */
using UnityEngine;

public class DarkTO : MonoBehaviour
{
    public float speed_move;
    public int light_stone;
    public GameObject light_stone_prefab;
    public GameObject death_prefab;
    public Transform to_transform;

    public SpriteRenderer to_renderer;
    public SpriteRenderer dark_to_renderer;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        Vector3 pos = to_transform.position;
        // Only x is negated; y and z are shared. Example: (3, 1, 0) becomes (-3, 1, 0).
        pos.x = -pos.x;
        transform.position = pos;
        dark_to_renderer.flipX = to_renderer.flipX;
    }

    public void CastLightStone(Vector3 position)
    {
        GameObject stone = Object.Instantiate(light_stone_prefab);
        Vector3 pos = position;
        // Uses the same reflection as Update, so a stone cast at (2, 5, 0) appears at (-2, 5, 0).
        pos.x = -position.x;
        stone.transform.position = pos;
        

    }
}
