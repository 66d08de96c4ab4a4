/*
 * Flips gravity on a fixed timer: every time seconds it toggles up, rotates each "Player"-tagged
 * object 180° about z and y and sets its gravityScale to -1 or 1, and gives every "Item"-tagged
 * object the same scale. The effect object is shown at each flip and hidden once half the period
 * has passed. Items are also set every frame, so ones created between flips follow the current
 * direction.
 */
using UnityEngine;

public class GravityWatch : MonoBehaviour
{
    public float time;
    public GameObject effect;

    bool up;
    float remain_time;

    // Start is called before the first frame update
    void Start()
    {
        // Start seeds the first countdown; up starts false, so the first flip turns gravity upside
        // down.
        remain_time = time;
        up = false;
    }

    // Update is called once per frame
    void Update()
    {
        
        remain_time -= Time.deltaTime;
        // remain_time is reset to time, not topped up, so frame overshoot is dropped.
        if (remain_time <= 0)
        {
            if (up)
            {
                up = false;
                {
                    // Each tagged object needs a Rigidbody2D, or setting gravityScale throws.
                    GameObject[] player_gameobj = GameObject.FindGameObjectsWithTag("Player");
                    foreach (var gameobj in player_gameobj)
                    {
                        
                        Transform trans = gameobj.GetComponent<Transform>();
                        // The 180° turn about z puts the sprite upside down and the 180° turn
                        // about y mirrors it back, so it keeps its left-right facing while
                        // inverted.
                        trans.Rotate(Vector3.forward, 180);
                        trans.Rotate(Vector3.up, 180);
                        gameobj.GetComponent<Rigidbody2D>().gravityScale = 1;
                    }
                    
                    GameObject[] item_gameobj = GameObject.FindGameObjectsWithTag("Item");
                    foreach(var gameobj in item_gameobj)
                    {
                        gameobj.GetComponent<Rigidbody2D>().gravityScale = 1;
                    }
                }
                effect.SetActive(true);
            }
            else
            {
                up = true;
                {
                    GameObject[] player_gameobj = GameObject.FindGameObjectsWithTag("Player");
                    foreach (var gameobj in player_gameobj)
                    {
                        gameobj.GetComponent<Transform>().Rotate(Vector3.forward, 180);
                        gameobj.GetComponent<Transform>().Rotate(Vector3.up, 180);
                        gameobj.GetComponent<Rigidbody2D>().gravityScale = -1;
                    }
                    GameObject[] item_gameobj = GameObject.FindGameObjectsWithTag("Item");
                    foreach (var gameobj in item_gameobj)
                    {
                        gameobj.GetComponent<Rigidbody2D>().gravityScale = -1;
                    }
                }
                effect.SetActive(true);
            }

            remain_time = time;
        }
        else
        {
            // With time = 4, the effect stays on for the first 2 seconds after a flip, then is
            // hidden until the next one.
            if(remain_time <= time / 2)
            {
                effect.SetActive(false);
            }
        }

        // Runs every frame whatever the timer does, so items spawned after a flip get the current
        // gravity at once.
        if (up)
        {
            GameObject[] item_gameobj = GameObject.FindGameObjectsWithTag("Item");
            foreach (var gameobj in item_gameobj)
            {
                gameobj.GetComponent<Rigidbody2D>().gravityScale = -1;
            }
        }
        else
        {
            GameObject[] item_gameobj = GameObject.FindGameObjectsWithTag("Item");
            foreach (var gameobj in item_gameobj)
            {
                gameobj.GetComponent<Rigidbody2D>().gravityScale = 1;
            }
        }
    }
}
