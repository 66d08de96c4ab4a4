using UnityEngine;

public class GuideEnter : MonoBehaviour
{
    public Transform to_transform;
    public MainGuideLogic main_guide_logic;
    public float radius;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Enter hint shows only after EndRightGuide and before EndEnterGuide.
        if (!main_guide_logic.enter_active)
            return;
        if (Vector2.Distance(to_transform.position, transform.position) < radius)
        {
            main_guide_logic.enter_guide.SetActive(true);
        }

    }
}
