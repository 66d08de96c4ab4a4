/*
 * Within 0.2 units of to_transform, shows effect and canvas and turns maze about z at angle
 * degrees per second while an arrow key is held. Left and Right apply the same per-frame step for
 * the on-screen buttons.
 */
using UnityEngine;

public class MazeLogic : MonoBehaviour
{
    public Transform to_transform;

    public Transform maze;
    public int angle;
    public GameObject effect;
    public GameObject canvas;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Vector2.Distance(to_transform.position, transform.position) < 0.2)
        {
            effect.SetActive(true);
            canvas.SetActive(true);
            // GetKey already covers the press frame, and the OR still rotates only once per frame.
            if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKey(KeyCode.LeftArrow))
                maze.Rotate(Vector3.forward, Time.deltaTime * angle);
            if (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKey(KeyCode.RightArrow))
                maze.Rotate(Vector3.forward, -Time.deltaTime * angle);
        }
        else
        {
            effect.SetActive(false);
            canvas.SetActive(false);
        }
    }

    public void Left()
    {
        // Called once per frame by MazeLeft, so the deltaTime scaling gives degrees per second.
        // Example: angle 90 at 60 fps turns 1.5° per call.
        maze.Rotate(Vector3.forward, Time.deltaTime * angle);
    }

    /// <summary>
    /// Left and Right do not check distance, so they rotate the maze whenever they are called.
    /// </summary>
    public void Right()
    {
        maze.Rotate(Vector3.forward, -Time.deltaTime * angle);
    }
}
