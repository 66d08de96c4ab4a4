/*
 * Within radius of to_transform, shows home_effect; pressing Space there moves to_transform to
 * position and the camera to camera_position in the same frame.
 */
using UnityEngine;

public class Home : MonoBehaviour
{
    public float radius;
    public Transform to_transform;
    public Vector3 position;
    public Transform camera_transform;
    public Vector3 camera_position;

    public GameObject home_effect;
	// Start is called before the first frame update
	void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Vector2.Distance(to_transform.position, transform.position) < radius)
        {
            home_effect.SetActive(true);
            // Outside the radius Space does nothing, and the effect is hidden in the else branch.
            if (Input.GetKeyDown(KeyCode.Space))
            {
                to_transform.position = position;
                camera_transform.position = camera_position;
            }
        }
        else
        {
            home_effect.SetActive(false);
        }
    }
}
