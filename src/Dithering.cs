using UnityEngine;

public class Dithering : MonoBehaviour
{
    public float max_scale;
    public float min_scale;
    public float interval_scale;
    public float speed;

    public BlockLogic block_logic;

    public GameObject[] objects;

    public float delay;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        //减少延迟
        if(delay > 0)
        {
            delay -= Time.deltaTime;
            // Each frame returns while counting down; once delay reaches zero, Update does nothing
            // further.
            return;
        }
    }

 
}
