/*
 * When to_transform comes within 0.1 units, enables flash_object and destroys this object, so it
 * fires once.
 */
using UnityEngine;

public class Flash : MonoBehaviour
{
    public Transform to_transform;
    public GameObject flash_object;
    // Update is called once per frame
    void Update()
    {
        if (Vector2.Distance(to_transform.position, transform.position) < 0.1)
        {
            flash_object.SetActive(true);
            Destroy(gameObject);
        }
    }
}
