using UnityEngine;

public class TLight : MonoBehaviour
{
    public int light_stone_contain;

    public Transform to_transform;
    public TO to_logic;
    public GameObject light_effect;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Within 0.1 units, adds five stones, shows the effect and destroys itself, so this fires
        // only once.
        if (Vector2.Distance(to_transform.position, transform.position) < 0.1)
        {
            to_logic.AddLightStone(5);
            light_effect.SetActive(true);
            Destroy(this.gameObject);
        }
    }
}
