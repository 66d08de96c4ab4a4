/*
 * Drives one scene entry point on a map. When the tracked transform comes within radius, it shows
 * a finished or unlocked effect and lets Space or Cast start entry. Entry is shared through
 * to_select_logic's enter_scene and scene_id, which Update then watches to count down
 * change_scene_time and load the matching scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Assets.Scripts.Logic;
public class SceneLogic : MonoBehaviour
{
    public int sceneid;
    public float radius;

    public Transform to_transform;
    public TOSelect to_select_logic;
    public GameObject scene_effect_unlock;
    public GameObject scene_effect_finish;
    public GameObject scene_change;
    public float change_scene_time;

    public GameObject button;
    public static bool active = false;

    public MainGuideLogic main_guide_logic;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Once entry targets this scene, the timer counts down each frame and then loads the scene
        // named from the id, so sceneid 11 loads Scene11; returning here skips the proximity
        // checks in the meantime.
        if (to_select_logic.enter_scene && to_select_logic.scene_id == sceneid)
        {
            if(change_scene_time > 0) change_scene_time -= Time.deltaTime; else
            {
                SceneManager.LoadScene("Scene" + sceneid.ToString());
            }
            return;
        }
        // Distance uses only x and y, so differences in depth are ignored.
        if (Vector2.Distance(to_transform.position, this.transform.position) < radius)
        {
            if (RoleMgr.Instance.CheckSceneFinished(sceneid))
            {
                scene_effect_finish.SetActive(true);

                if(Input.GetKeyDown(KeyCode.Space))
                {
                    to_select_logic.enter_scene = true;
                    to_select_logic.scene_id = sceneid;
                    scene_change.SetActive(true);
                }
            } 
            else if(RoleMgr.Instance.CheckSceneUnlock(sceneid))
            {
                scene_effect_unlock.SetActive(true);
                
                if(Input.GetKeyDown(KeyCode.Space))
                {
                    to_select_logic.enter_scene = true;
                    to_select_logic.scene_id = sceneid;
                    scene_change.SetActive(true);
                }
            }
        }
        else
        {
            scene_effect_unlock.SetActive(false);
            scene_effect_finish.SetActive(false);
        }
    }
    public void Cast()
    {
        if (Vector2.Distance(to_transform.position, this.transform.position) < radius)
        {
            if (RoleMgr.Instance.CheckSceneFinished(sceneid) || RoleMgr.Instance.CheckSceneUnlock(sceneid))
            {
                to_select_logic.enter_scene = true;
                to_select_logic.scene_id = sceneid;
                scene_change.SetActive(true);

                // The Unity null check lets scenes without a guide skip this step; entering ends
                // the guide's enter step only while it is active.
                if(main_guide_logic && main_guide_logic.enter_active)
                {
                    main_guide_logic.EndEnterGuide();
                }
            }
        }
    }
}
