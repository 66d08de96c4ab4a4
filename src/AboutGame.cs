using UnityEngine;

public class AboutGame : MonoBehaviour
{
    public GameObject dialog_object;
    public Transform to_transform;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Dialog shows only while to_transform is within 0.1 units and hides once it leaves.
        if (Vector2.Distance(to_transform.position, transform.position) < 0.1)
        {
            dialog_object.SetActive(true);
        }
        else
        {
            dialog_object.SetActive(false);
        }
    }
}
