using UnityEngine;

public class Piston : MonoBehaviour
{
    public GameObject[] alist = new GameObject[5];
    public int need_lightstone;
    public int cur_stone;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Activates the next alist entry per stone; alist needs at least need_lightstone entries, or
    /// the index goes out of range.
    /// </summary>
    public void Cast()
    {
        if (cur_stone >= need_lightstone)
        {
            return;
        }
        alist[cur_stone].SetActive(true);
        cur_stone++;
    }
}
