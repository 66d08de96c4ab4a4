using UnityEngine;

public class MoveEffect : MonoBehaviour
{
    public float time;
    public Vector3 position;
    Vector3 speed;
    // Start is called before the first frame update
    void Start()
    {
        // Constant velocity reaching position after time seconds; time must be non-zero.
        speed = (position - transform.position) / time;
    }

    // Update is called once per frame
    void Update()
    {
        if (time > 0)
        {
            time -= Time.deltaTime;
            transform.position += speed * Time.deltaTime;
        }
    }
}
