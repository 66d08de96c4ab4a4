using UnityEngine;

public class FlashButton : MonoBehaviour
{
    bool active;
    public GameObject prefab_flash;
    GameObject goal_object;
    public Transform to_transform;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// First call drops a marker at to_transform; the second moves to_transform back there and
    /// removes the marker.
    /// </summary>
    public void Cast()
    {
        if (active)
        {
            active = false;
            to_transform.position = goal_object.transform.position;
            Destroy(goal_object);
            return;
        }
        active = true;
        goal_object = Instantiate(prefab_flash);
        goal_object.transform.position = to_transform.position;
    }

   
}
