/*
 * A three-stage tutorial: left, then right, then enter. Start enters the left stage only if
 * RoleMgr reports the main guide pending. Each End method hides its hint and arms the next stage,
 * and EndEnterGuide records completion.
 */
using UnityEngine;

public class MainGuideLogic : MonoBehaviour
{
    public GameObject left_guide;
    public GameObject right_guide;
    public GameObject enter_guide;

    public bool left_active;
    public bool right_active;
    public bool enter_active;
    // Start is called before the first frame update
    void Start()
    {
        if (Assets.Scripts.Logic.RoleMgr.Instance.IsMainGuideActive())
        {
            left_active = true;
            right_active = false;
            enter_active = false;
            left_guide.SetActive(true);
        }
        else 
        {
            left_active = false;
            right_active = false;
            enter_active = false;

        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// The End methods do not check their stage flag, so calling them out of order skips stages.
    /// </summary>
    public void EndLeftGuide()
    {
        left_guide.SetActive(false);
        right_guide.SetActive(true);
        left_active = false;
        right_active = true;
    }

    public void EndRightGuide()
    {
        right_guide.SetActive(false);
        right_active = false;
        // The enter hint is not shown here; GuideEnter shows it when to_transform reaches its
        // radius while enter_active is true.
        enter_active = true;
    }

    public void EndEnterGuide()
    {
        enter_guide.SetActive(false);
        enter_active = false;
        Assets.Scripts.Logic.RoleMgr.Instance.FinishMainGuide();
    }
}
