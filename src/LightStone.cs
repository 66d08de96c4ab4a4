/*
 * A single-use stone resolved on contact: a trigger with a non-full Piston feeds it, and
 * collisions turn a BLACK block WHITE, add one stone to the hit "Player" object's TO component, or
 * activate a Mill that still needs stones. Each of these destroys the stone; other contacts leave
 * it in place.
 */
using UnityEngine;

public class LightStone : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Piston")
        {
            Piston piston_logic = collision.gameObject.GetComponent<Piston>();
            // Checked before Cast so a full piston does not consume the stone.
            if (piston_logic.cur_stone < piston_logic.need_lightstone)
            {
                piston_logic.Cast();
                Destroy(this.gameObject);
            }
        }
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.tag == "Block")
        {
            //改变方块颜色
            BlockLogic block_logic = collision.gameObject.GetComponent<BlockLogic>();
            // Only BLACK blocks change; hitting a WHITE block leaves the stone alive.
            if(block_logic.blocktype == BLOCKTYPE.BLACK)
            {
               block_logic.ChangeTag(BLOCKTYPE.WHITE);
               Destroy(this.gameObject);
            }
        }
        else if(collision.gameObject.tag == "Player")
        {
            //添加光体
            collision.gameObject.GetComponent<TO>().AddLightStone(1);
            // Contact with a "Player"-tagged object always consumes the stone.
            Destroy(this.gameObject);

        }
        else if(collision.gameObject.tag == "WindMill")
        {
            Mill mill_logic = collision.gameObject.GetComponent<Mill>();
            // A Mill whose need_lightstone_num is zero or below leaves the stone untouched.
            if(mill_logic.need_lightstone_num > 0)
            {
                mill_logic.Activate();
                Destroy(this.gameObject);
            }

        }
        else
        {
            return;
        }
    }
}
