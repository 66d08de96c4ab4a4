using UnityEngine;
using UnityEngine.SceneManagement;

public class FailLogic : MonoBehaviour
{
    public float delay;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Counts delay down, then loads the Main scene; a zero or negative delay loads at once.
        if (delay <= 0)
        {
            SceneManager.LoadScene("Main");
            return;
        }
        delay -= Time.deltaTime;
    }
}
