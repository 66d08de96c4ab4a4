/*
 * Within 0.1 units of to_transform, shows a dialog and reset button and resets through RoleMgr on
 * Space. Cast resets, hides both, plays effect, and sets prompt_hidden so the prompt stays hidden
 * until to_transform leaves the range.
 */
using UnityEngine;

public class Reset : MonoBehaviour
{
    public bool active;
    public GameObject dialog_object;
    public GameObject reset_button;
    public Transform to_transform;
    public GameObject effect;
    bool prompt_hidden;

    // Update is called once per frame

    void Update()
    {
        if (Vector2.Distance(to_transform.position, transform.position) < 0.1)
        {
            // The early return also skips the Space check, so after Cast no further reset comes
            // from the keyboard while still in range.
            if (prompt_hidden)
                return;
            dialog_object.SetActive(true);
            reset_button.SetActive(true);
            if (Input.GetKeyDown(KeyCode.Space))
            {
                Assets.Scripts.Logic.RoleMgr.Instance.Reset();
            }
        }
        else
        {
            dialog_object.SetActive(false);
            reset_button.SetActive(false);
            // Leaving the range clears prompt_hidden, so the prompt shows again on the next
            // approach.
            prompt_hidden = false;
        }
    }

    public void Cast()
    {
        Assets.Scripts.Logic.RoleMgr.Instance.Reset();
        dialog_object.SetActive(false);
        reset_button.SetActive(false);
        prompt_hidden = true;
        effect.SetActive(true);
        effect.GetComponent<ParticleSystem>().Play();
    }
}
