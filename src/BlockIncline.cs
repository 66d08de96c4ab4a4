/*
 * Each frame, notes which side of this object to_transform last stood on and, once it comes within
 * 0.1 units, moves it to left_position or right_position.
 */
using UnityEngine;

public class BlockIncline : MonoBehaviour
{
    public Vector3 left_position;
    public Vector3 right_position;
    public Transform to_transform;

    bool left;

    // Update is called once per frame
    void Update()
    {
        // The ±0.05 band keeps the previous side while to_transform is near the centre. Example:
        // self at x=2 and to_transform at x=2.03 leave left unchanged.
        if(to_transform.position.x < transform.position.x - 0.05f)
        {
            left = false;
        }
        else if(to_transform.position.x > transform.position.x + 0.05f)
        {
            left = true;
        }

        if(Vector2.Distance(to_transform.position, transform.position) < 0.1)
        {
            // Arriving from the right sets left, so the object is sent to left_position, the far
            // side.
            if(left)
            {
                to_transform.position = left_position;
            }
            else
            {
                to_transform.position = right_position;
            }
        }
    }

   

}
