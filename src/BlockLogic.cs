using UnityEngine;

public class BlockLogic : MonoBehaviour
{
    public SpriteRenderer sprie_renderer;
    public BLOCKTYPE blocktype;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Returns early when the type is unchanged; only BLACK and WHITE recolour the sprite, any
    /// other value just updates blocktype.
    /// </summary>
    public void ChangeTag(BLOCKTYPE new_type)
    {
        if (blocktype == new_type)
            return;

        blocktype = new_type;
        switch (new_type)
        {
            case BLOCKTYPE.BLACK:
                sprie_renderer.color = new Color32(20, 20, 20, 255);
                break;
            case BLOCKTYPE.WHITE:
                sprie_renderer.color = new Color32(240, 240, 240, 255);
                break;
        }
    }
}
