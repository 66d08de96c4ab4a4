using UnityEngine;

public class CastGuide : MonoBehaviour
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
        // Fires every frame in range; ActiveCastGuide ignores calls while the level guide is
        // inactive.
        if (Vector2.Distance(to_transform.position, transform.position) < radius)
        {
            level_guide_logic.ActiveCastGuide();
        }
    }
}
