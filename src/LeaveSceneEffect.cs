/*
 * A two-phase exit animation: for time_camera seconds the camera pans toward to_transform and its
 * orthographic size shrinks by one unit per second, then for life_time seconds the sprite fades
 * and shrinks.
 */
using UnityEngine;

public class LeaveSceneEffect : MonoBehaviour
{
    public float time_camera;
    public float life_time;
    public float time_internal;

    public GameObject main_camera;
    public Transform to_transform;
    public SpriteRenderer to_sprie_renderer;

    Vector3 camera_speed;
    // Start is called before the first frame update
    void Start()
    {
        // A per-frame step sized from the first frame's deltaTime and not recomputed. Example:
        // life_time 2 and deltaTime 0.02 give 0.01 per frame, so alpha drops by 1 over 100 frames.
        time_internal = 1 / life_time * Time.deltaTime;
        camera_speed = (to_transform.position - main_camera.transform.position) / time_camera;
        // z is zeroed so the camera keeps its depth while panning.
        camera_speed.z = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (time_camera > 0)
        {
            time_camera -= Time.deltaTime;
            main_camera.GetComponent<Camera>().orthographicSize -= Time.deltaTime;
            main_camera.transform.position += camera_speed * Time.deltaTime;
            return;
        }
        if (life_time > 0)
        {
            life_time -= Time.deltaTime;
            to_sprie_renderer.color -= new Color(0, 0, 0, time_internal);
            to_transform.localScale -= new Vector3(0.5f * time_internal,
                0.5f * time_internal, 0.5f * time_internal);

        }
    }
}
