/*
 * Within 0.1 units of to_transform, shows the effect and button objects and teleports to_transform
 * to position when K is pressed; Cast performs the same teleport with no distance check.
 */
using UnityEngine;

public class Door : MonoBehaviour
{
    public Vector3 position;
    public Transform to_transform;
    public GameObject button;
    public GameObject effect;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Vector2.Distance ignores z, so only x and y must match.
        if (Vector2.Distance(to_transform.position, transform.position) < 0.1)
        {
            effect.SetActive(true);
            button.SetActive(true);
            if (Input.GetKeyDown(KeyCode.K))
            {
                to_transform.position = position;
            }
        }
        else
        {
            effect.SetActive(false);
            button.SetActive(false);
        }
    }

    public void Cast()
    {
        to_transform.position = position;
    }
}
