/*
 * Drives the level-one hints from the RoleMgr singleton: Start shows the first hint when that
 * guide is pending and hides all three otherwise. LightGuide and CastGuide call in as to_transform
 * nears them, and EndCastGuide hides the cast hint, clears active and records the guide as
 * finished.
 */
using UnityEngine;

public class Level1GuideLogic : MonoBehaviour
{
    public GameObject light_guide;
    public GameObject light_guide2;
    public GameObject cast_guide;
    public bool active;
    // Start is called before the first frame update
    void Start()
    {
        if (Assets.Scripts.Logic.RoleMgr.Instance.IsLevel1GuideActive())
        {
            light_guide.SetActive(true);
            active = true;
        }
        else
        {
            light_guide.SetActive(false);
            light_guide2.SetActive(false);
            cast_guide.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ActiveLightGuide2()
    {
        // Once active is false these calls do nothing, so hints cannot reappear after the guide
        // ends or when it was never pending.
        if (!active)
            return;
        light_guide2.SetActive(true);
    }

    public void ActiveCastGuide()
    {
        if (!active)
            return;
        cast_guide.SetActive(true);
    }

    public void EndCastGuide()
    {
        // Unlike the Active methods, EndCastGuide does not check active.
        cast_guide.SetActive(false);
        active = false;
        Assets.Scripts.Logic.RoleMgr.Instance.FinishLevel1Guide();
    }
}
