/*
 * Answers point queries against every GameObject tagged "Block": whether this object's position
 * lies inside any block's BoxCollider2D, inside a BLACK block, or inside none. Each call searches
 * the scene again, so results follow blocks that move or change type.
 */
using UnityEngine;

public class BlockCheck : MonoBehaviour
{
    public BlockLogic block_logic;
    public TO to_logic;


    public int index;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public bool CheckIsBlocked()
    {
        // Every "Block"-tagged object is expected to carry a BoxCollider2D; one without it makes
        // the GetComponent result unusable and the call throws.
        GameObject[] blocks = GameObject.FindGameObjectsWithTag("Block");
        for(int i = 0; i < blocks.Length; i++)
        {
            if (blocks[i].GetComponent<BoxCollider2D>().OverlapPoint(transform.position))
                return true;
        }
        return false;
    }

    public bool CheckOnBlackBlock()
    {
        GameObject[] blocks = GameObject.FindGameObjectsWithTag("Block");
        for (int i = 0; i < blocks.Length; i++)
        {
            
            // The type is tested before the overlap, so only BLACK blocks reach the collider
            // check.
            if (blocks[i].GetComponent<BlockLogic>().blocktype == BLOCKTYPE.BLACK )
            {
  
                if( blocks[i].GetComponent<BoxCollider2D>().OverlapPoint(transform.position))
                    return true;
            }
        }
        return false;
    }

    public bool CheckDangling()
    {
        GameObject[] blocks = GameObject.FindGameObjectsWithTag("Block");
        for (int i = 0; i < blocks.Length; i++)
        {
            if (blocks[i].GetComponent<BoxCollider2D>().OverlapPoint(transform.position))
                return false;
        }
        // With no blocks tagged, this returns true; it is always the negation of CheckIsBlocked.
        return true;
    }


}
