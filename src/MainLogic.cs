/*
 * Awake initialises the RoleMgr singleton once, skipping Init when it reports it is already done.
 */
using UnityEngine;

public class MainLogic : MonoBehaviour
{
    void Awake()
    {
        if (!Assets.Scripts.Logic.RoleMgr.Instance.init)
        {
            Assets.Scripts.Logic.RoleMgr.Instance.Init();
        }    
    }

}
