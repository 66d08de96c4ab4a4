using UnityEngine;

public class Mirror : MonoBehaviour
{
    public TO to_logic;
    public GameObject dark_to;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnT(Collision2D collision)
    {

    }

    /// <summary>
    /// dark_to is active only while a Player-tagged collider is inside this trigger; leaving hides
    /// it.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            dark_to.SetActive(true);
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            dark_to.SetActive(false);
        }
    }
}
