/*
 * A single-use stone resolved on collision: it turns a WHITE block BLACK, vanishes on an object
 * tagged "DarkTO", or feeds one stone to a Piston that is not yet full. In those cases it destroys
 * itself; other contacts leave it in play.
 */
using UnityEngine;

public class DarkLightStone : MonoBehaviour
{
    

    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.tag == "Block")
        {
            BlockLogic blockLogic = collision.gameObject.GetComponent<BlockLogic>();
            // A block that is already BLACK leaves the stone intact.
            if(blockLogic.blocktype == BLOCKTYPE.WHITE)
            {
                blockLogic.ChangeTag(BLOCKTYPE.BLACK);
                Destroy(this.gameObject);
            }
        }
        else if(collision.gameObject.tag == "DarkTO")
        {
            Destroy(this.gameObject);
        }
        else if(collision.gameObject.tag == "Piston")
        {
            Piston piston_logic = collision.gameObject.GetComponent<Piston>();
            // Checked before Cast so a full piston does not consume the stone.
            if(piston_logic.cur_stone < piston_logic.need_lightstone)
            {
                piston_logic.Cast();
                Destroy(this.gameObject);
            }
        }
    }
}
