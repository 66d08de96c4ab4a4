/*
 * Shows effect and canvas while to_transform is within 0.1 units. Left and Right shift this
 * object's parent by distance along x, and Move teleports to_transform to goal_transform.
 */
using UnityEngine;

public class Trans : MonoBehaviour
{
    public float distance;
    public Transform to_transform;
    public GameObject effect;
    public GameObject canvas;
    public Transform goal_transform;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Vector2.Distance(to_transform.position, transform.position) < 0.1)
        {
            
            effect.SetActive(true);
            canvas.SetActive(true);
        }
        else
        {
            canvas.SetActive(false);
            effect.SetActive(false);
        }
    }

    public void Left()
    {
        // Moves the parent, so everything under it, this object included, shifts together.
        // Example: distance 3 moves the parent from x=0 to x=-3.
        transform.parent.position -= new Vector3(distance, 0, 0);
    }

    public void Right()
    {
        transform.parent.position += new Vector3(distance, 0, 0);
    }

    /// <summary>
    /// Move, Left and Right do not check range, so they act whenever they are called.
    /// </summary>
    public void Move()
    {
        to_transform.position = goal_transform.position;
    }
}
