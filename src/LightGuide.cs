using UnityEngine;

public class LightGuide : MonoBehaviour
{
    public Transform to_transform;
    public Level1GuideLogic level_guide_logic;
    public float radius;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Vector2.Distance(to_transform.position, transform.position) < radius)
        {
            level_guide_logic.ActiveLightGuide2();
        }

    }
}
